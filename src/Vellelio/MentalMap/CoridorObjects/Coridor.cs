/*
 * Holds a corridor's data: a stack of points, two points P1 and P2, a resize flag, and a size that
 * defaults to 30.
 */
using System.Collections.Generic;

using System.Drawing;

using System.Windows.Forms;

using System.Drawing.Imaging;


using Vellelio.MentalMap;

using Vellelio.GraphObjects;
using Vellelio.Libs.Drawing;

namespace Vellelio.MentalMap.CoridorObjects
{
    class Coridor
    {

        public Stack<Point> points;

        public Point P1;
        public Point P2;

        public bool isResised = false;

        public int size = 30;
    
    }
}
