/*
 * Computes point-to-line, point-to-segment and point-to-polyline distances, and a point at a given
 * distance along one path segment. Paths are Stack<Point> values read with ElementAt, so index 0
 * is the top and segment i joins elements i-1 and i.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Vellelio.Libs.Geometry
{
    class PointLine
    {
        /// <summary>
        /// Vzdialenost bodu C od priamky AB, alebo od usecky AB ak isSegment
        /// </summary>
        public static double LineToPointDistance2D(double[] pointA, double[] pointB, double[] pointC, bool isSegment)
        {
            double abX = pointB[0] - pointA[0];
            double abY = pointB[1] - pointA[1];
            double length = Math.Sqrt(abX * abX + abY * abY);
            // A zero-length AB has no direction, so the distance to A is used.
            if (length == 0)
            {
                return distance(pointA, pointC);
            }

            // A positive BC·AB puts C past B, and a negative AC·AB puts it before A; the nearer
            // end is then used. Example: A(0,0), B(10,0), C(15,3) gives 50 > 0 and |BC| ≈ 5.83.
            if (isSegment)
            {
                // pata kolmice lezi mimo usecky, rozhoduje blizsi koniec
                if ((pointC[0] - pointB[0]) * abX + (pointC[1] - pointB[1]) * abY > 0)
                {
                    return distance(pointB, pointC);
                }
                if ((pointC[0] - pointA[0]) * abX + (pointC[1] - pointA[1]) * abY < 0)
                {
                    return distance(pointA, pointC);
                }
            }

            // Otherwise |cross| / |AB| is the perpendicular distance: C(4,3) gives 30 / 10 = 3.
            double cross = abX * (pointC[1] - pointA[1]) - abY * (pointC[0] - pointA[0]);
            return Math.Abs(cross) / length;
        }

        /// <summary>
        /// Bod na usecke path[index - 1], path[index] vo vzdialenosti distance od path[index - 1]
        /// </summary>
        public static Point computePointOnLineSegmentInDistance(Graphics g, Stack<Point> path, int index, double distance)
        {
            Point p = path.ElementAt(index - 1);
            Point q = path.ElementAt(index);
            double length = Math.Sqrt(Math.Pow(q.X - p.X, 2) + Math.Pow(q.Y - p.Y, 2));
            if (length == 0)
            {
                return p;
            }
            // distance is not clamped, so values above the length land past q. Math.Round rounds
            // halves to even, so p(0,0), q(3,4) and distance 2.5 give (1.5, 2), which becomes (2,
            // 2).
            return new Point(
                Convert.ToInt32(Math.Round(p.X + (q.X - p.X) * distance / length)),
                Convert.ToInt32(Math.Round(p.Y + (q.Y - p.Y) * distance / length)));
        }

        /// <summary>
        /// Najkratsia vzdialenost bodu p od lomenej ciary path
        /// </summary>
        public static int computePointToPathDistance(Graphics g, Point p, Stack<Point> path)
        {
            double[] c = new double[] { p.X, p.Y };
            // Seeding with the first point keeps one-point paths valid, while an empty path makes
            // First throw.
            double min = distance(new double[] { path.First().X, path.First().Y }, c);
            for (int i = 1; i < path.Count; i++)
            {
                Point a = path.ElementAt(i - 1);
                Point b = path.ElementAt(i);
                min = Math.Min(min, LineToPointDistance2D(new double[] { a.X, a.Y }, new double[] { b.X, b.Y }, c, true));
            }
            return Convert.ToInt32(Math.Round(min));
        }

        private static double distance(double[] a, double[] b)
        {
            return Math.Sqrt(Math.Pow(a[0] - b[0], 2) + Math.Pow(a[1] - b[1], 2));
        }
    }
}
