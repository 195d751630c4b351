using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Vellelio.Libs.Geometry
{
    class LineSegment
    {
        /// <summary>
        /// Dlzka lomenej ciary, kazdy usek zaokruhleny nadol (tak ako ju scituje findMiddle)
        /// </summary>
        public static double pathLength(Stack<Point> path)
        {
            double length = 0;
            for (int i = 1; i < path.Count; i++)
            {
                Point p = path.ElementAt(i - 1);
                Point q = path.ElementAt(i);
                length += Math.Floor(Math.Sqrt(Math.Pow(p.X - q.X, 2) + Math.Pow(p.Y - q.Y, 2)));
            }
            return length;
        }

        /// <summary>
        /// Ci sa usecky 1-2 a 3-4 pretinaju, dotyk v koncovom bode sa neratá
        /// </summary>
        public static bool DoLineSegmentsIntersect(int x1, int y1, int x2, int y2, int x3, int y3, int x4, int y4)
        {
            long d1 = orientation(x3, y3, x4, y4, x1, y1);
            long d2 = orientation(x3, y3, x4, y4, x2, y2);
            long d3 = orientation(x1, y1, x2, y2, x3, y3);
            long d4 = orientation(x1, y1, x2, y2, x4, y4);
            return ((d1 > 0 && d2 < 0) || (d1 < 0 && d2 > 0)) && ((d3 > 0 && d4 < 0) || (d3 < 0 && d4 > 0));
        }

        private static long orientation(long ax, long ay, long bx, long by, long cx, long cy)
        {
            return (bx - ax) * (cy - ay) - (by - ay) * (cx - ax);
        }
    }
}
