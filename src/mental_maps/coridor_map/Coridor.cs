/*
 * Holds a corridor's data: a point stack, two endpoints, a resized flag and a size.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace mental_maps.coridor_map
{
    class Coridor
    {
        public Stack<Point> points;
        public Point P1;
        public Point P2;
        public Boolean isResised =false;
        public int size = 30;
    }
}
