/*
 * Even-odd ray test: it counts how many polygon edges a horizontal ray going right from p crosses,
 * and an odd count means inside.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Vellelio.Libs.Geometry
{
    class PointInPolygon
    {
        /// <summary>
        /// Ci bod lezi vo vnutri polygonu (aj nekonvexneho), metoda luca
        /// </summary>
        public static bool isPointInPolygon(Graphics g, Stack<Point> polygon, Point p)
        {
            bool inside = false;
            Point[] corners = polygon.ToArray();
            for (int i = 0, j = corners.Length - 1; i < corners.Length; j = i++)
            {
                // An edge counts only if exactly one endpoint is strictly above p, and p lies left
                // of the crossing computed in double. Horizontal edges fail the first test, so the
                // division never sees zero.
                if ((corners[i].Y > p.Y) != (corners[j].Y > p.Y)
                    && p.X < (double)(corners[j].X - corners[i].X) * (p.Y - corners[i].Y) / (corners[j].Y - corners[i].Y) + corners[i].X)
                {
                    inside = !inside;
                }
            }
            return inside;
        }
    }
}
