/*
 * Tests whether a point lies inside a convex polygon whose vertices are held in a stack: it takes
 * each edge from one vertex to the next, plus the closing edge from the last vertex back to the
 * first, and requires the point to fall strictly on the same side of every edge, using a
 * line-equation sign test.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;

namespace Vellelio.Libs.Geometry
{
    static class PointPosition
    {
        /// <summary>
        /// Metoda zisťuje či bod je v polygone
        /// </summary>
        internal static bool isPointInPoligon(Graphics g, Point P, Stack<Point> edgeBox)
        {
            // Starts true and is only ever cleared, so an empty stack yields true, and a point
            // exactly on an edge yields false.
            bool result = true;
            for (int j = 0; j < edgeBox.Count - 1; j++)
            {
                if (!isOnTheLeft(P.X, P.Y, edgeBox.ElementAt(j), edgeBox.ElementAt(j + 1)))
                {
                    result = false;
                }
            }

            if (edgeBox.Count > 0)
            {
                // Closing edge from the last vertex back to the first; without it the polygon
                // would be left open.
                if (!isOnTheLeft(P.X, P.Y, edgeBox.ElementAt(edgeBox.Count - 1), edgeBox.ElementAt(0)))
                {
                    result = false;
                }
            }

            return result;
        }


        internal static bool isOnTheLeft(int xp, int yp, Point p1, Point p2)
        {
            // A and B form the edge's normal and C places the line through p1, so D works out to
            // (p2-p1) cross (P-p1). For example, p1=(0,0), p2=(10,0) and P=(5,-2) give A=0, B=10,
            // C=0 and D=-20, so the result is true.
            float A = -(p2.Y - p1.Y);
            float B = p2.X - p1.X;
            float C = -(A * p1.X + B * p1.Y);
            float D = A * xp + B * yp + C;

            // Only a strictly negative D counts, so collinear points (D=0) fail.
            if (D < 0)
            {
                return true;
            }
            else return false;
        }
    }
}
