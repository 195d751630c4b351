/*
 * Mutable point with double X and Y, separate from the integer System.Drawing.Point.
 */
namespace Vellelio.Libs.Geometry.AlphaHull.Geometry
{
    class Point
    {
        public double X;
        public double Y;

        public Point(double x, double y)
        {
            this.X = x;
            this.Y = y;
        }
    }
}
