/*
 * Computes a convex hull by gift wrapping. It starts at the point with the smallest X. It then
 * repeatedly scans all input points, replacing the candidate end whenever a point lies left of the
 * segment from the current hull point to that candidate, and pushes each chosen point onto a
 * stack. The walk stops when the candidate equals the first pushed point. The result holds hull
 * points from the start at the bottom to the last one found at the top.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Vellelio.Libs.Drawing;

namespace Vellelio.Libs.Geometry
{
    class ConvexHull
    {
        /// <summary>
        /// This should holld Gift Algorithm for ConvexHull
        /// </summary>
        public static Stack<Point> computeConvexHull(Graphics g, Stack<Point> points)
        {
            //first let put standard first point to convex-hull.. this would be most left point

            //find most left point.

            int minX = 9999999;
            // The strict comparison keeps the first point met when X values tie; an empty stack
            // leaves minID at -1, so the ElementAt below throws.
            int minID = -1; 
            for (int i = 0; i < points.Count; i++)
            {
                if (minX > points.ElementAt(i).X)
                {
                    minX = points.ElementAt(i).X;
                    minID = i;
                }
            }
          
            Point pointOnHull = new Point();
            pointOnHull.X = points.ElementAt(minID).X;
            pointOnHull.Y = points.ElementAt(minID).Y;
     

            Point endpoint = new Point();
            Stack<Point> qHull = new Stack<Point>();

            bool run = true;
            while (run)
            {
                qHull.Push(pointOnHull);
                // Each pass starts the candidate at the first enumerated point; the equality test
                // below replaces a candidate equal to the current hull point with the next point
                // scanned, so a hull point is not linked to itself.
                endpoint.X = points.ElementAt(0).X;
                endpoint.Y = points.ElementAt(0).Y;
               
                for (int i = 0; i < points.Count; i++)
                {
                    if ((endpoint.X == pointOnHull.X && pointOnHull.Y == endpoint.Y) ||
                    (PointPosition.isOnTheLeft(points.ElementAt(i).X, points.ElementAt(i).Y, qHull.ElementAt(0), endpoint)))
                    {
                        endpoint.X = points.ElementAt(i).X;
                        endpoint.Y = points.ElementAt(i).Y;
                    }
                }
                pointOnHull.X = endpoint.X;
                pointOnHull.Y = endpoint.Y;

                
                // ElementAt(Count - 1) is the stack bottom, the leftmost starting point; reaching
                // it again ends the walk without pushing it a second time.
                if (endpoint.X == qHull.ElementAt(qHull.Count - 1).X &&
                    endpoint.Y == qHull.ElementAt(qHull.Count - 1).Y)
                {
                    //Loop around..
                    run = false;
                }
            }

            return qHull;

        }
    }
}
