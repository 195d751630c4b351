using System.Drawing;

namespace Vellelio.Libs.Geometry.Smart
{
    class SmartLineSegment
    {
        private Point p1;
        private Point p2;

        public SmartLineSegment(Point p1, Point p2)
        {
            this.p1 = p1;
            this.p2 = p2;
        }

        /// <summary>
        /// Bod na priamke p1 p2 vo vzdialenosti distance za koncom endpoint (1 = p1, 2 = p2)
        /// </summary>
        public Point getPointOutOfLine(Graphics g, int endpoint, int distance)
        {
            if (endpoint == 1)
            {
                return LineExtender.extendLineSegment(g, p2, p1, distance);
            }
            return LineExtender.extendLineSegment(g, p1, p2, distance);
        }
    }
}
