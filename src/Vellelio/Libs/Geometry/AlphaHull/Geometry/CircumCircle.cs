/*
 * Holds a circle's center point, its radius and three integer point indices that define it, all
 * set once by the constructor.
 */
namespace Vellelio.Libs.Geometry.AlphaHull.Geometry
{
    class CircumCircle
    {
        //circle position
        public Point center;
        //points creating circle
        public int p1, p2, p3;

        private double radius;

        public CircumCircle(double x, double y, double radius, int p1, int p2, int p3)
        {
            this.center = new Point(x, y);
            this.radius = radius;
            this.p1 = p1;
            this.p2 = p2;
            this.p3 = p3;
        }
    }
}
