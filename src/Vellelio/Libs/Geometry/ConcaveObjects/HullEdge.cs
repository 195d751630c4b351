/*
 * Stores one hull edge as two System.Drawing points, x and y, copied coordinate by coordinate.
 */
using System.Drawing;

namespace Vellelio.Libs.Geometry.ConcaveObjects
{
    class HullEdge
    {
        public Point x;
        public Point y;
        public HullEdge(Point x, Point y){
            this.x.X = x.X;
            this.x.Y = x.Y;
            this.y.X = y.X;
            this.y.Y = y.Y;
        }
    }
}
