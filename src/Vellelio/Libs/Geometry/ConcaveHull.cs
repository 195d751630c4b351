/*
 * Builds a concave hull of a point set by refining its convex hull with nearby interior points. An
 * edge is split at its nearest unused point when the edge's length divided by that point's
 * distance to the nearer endpoint exceeds a threshold. The first variant inserts points straight
 * into a stack copy of the hull. The second keeps a list of edges, restarts its scan after every
 * split, and finally chains the edges back into a point stack. Small helpers supply the
 * nearest-distance measures from TwoPoints.manhatan_distance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Vellelio.Libs.Geometry.ConcaveObjects;

namespace Vellelio.Libs.Geometry
{
    class ConcaveHull
    {
        public static Stack<Point> computeConcaveHull(Graphics g, Stack<Point> points)
        {
            // Paints a fixed pink marker at (213,213), whatever the input points are.
            g.FillEllipse(Brushes.Pink, 213, 213, 14, 14);
            // This first hull is never changed, so it serves as the set of points that are never
            // candidates for insertion.
            Stack<Point> qConvexHull = ConvexHull.computeConvexHull(g, points);

            int threshold = 3;

            Stack<Point> qConvexHull2 = ConvexHull.computeConvexHull(g, points);
            // Count is re-read on each pass, so an inserted point lengthens the walk over the
            // edges.
            for (int i = 0; i < qConvexHull2.Count();i++ )
            {
                Console.WriteLine(i);
                Point vi = qConvexHull2.ElementAt(i);
                Point vj = qConvexHull2.ElementAt((i + 1) % qConvexHull2.Count());
               
                // Both act as sentinels: 999999 as the starting minimum, and -1 as "no candidate
                // found".
                int minDE = 999999; //Min distance
                int MAXV = -1; //Min point
                for (int j = 0; j < points.Count(); j++)
                {

                    // A candidate must lie on neither the original hull nor the hull as refined so
                    // far, so each point is inserted at most once.
                    if (!StackHelper.isPointInStack(points.ElementAt(j), qConvexHull))
                    {
                        if (!StackHelper.isPointInStack(points.ElementAt(j), qConvexHull2))
                        {
                            int DEtmp = DE(points.ElementAt(j), vi, vj);
                            if (DEtmp < minDE)
                            {
                                MAXV = j;
                                minDE = DEtmp;
                            }
                        }
                    }
                }

                if (MAXV > -1)
                {
                    Point MAX = new Point();
                    MAX.X = points.ElementAt(MAXV).X;
                    MAX.Y = points.ElementAt(MAXV).Y;
                    // The length of edge vi–vj compared with how close MAX sits to its nearer
                    // endpoint; for example, a length of 20 and a distance of 5 give 4 > 3, so MAX
                    // is inserted, while a distance of 8 gives 2.5 and it is not.
                    int d1D2 = TwoPoints.manhatan_distance(vi, vj);
                    Stack<Point> pit = new Stack<Point>();
                    pit.Push(vi);
                    pit.Push(vj);
                    int DE2 = DD(MAX, pit);
                 
                   
                    // This guard stops a division by zero when MAX shares coordinates with an
                    // endpoint.
                    if (DE2 > 0)
                    {
                       
                        if ((double)d1D2 / DE2 > threshold)
                        {
                            Stack<Point> t1 = new Stack<Point>();

                            // Pushes from the last index down to the first and adds MAX right
                            // after vj, so t1, read from the top, lists the hull with MAX between
                            // vi and vj.
                            for (int j = qConvexHull2.Count() - 1; j >= 0; j--)
                            {
                                t1.Push(qConvexHull2.ElementAt(j));
                                if (j == (i + 1) % qConvexHull2.Count())
                                    t1.Push(MAX);
                            }
                            qConvexHull2.Clear();
                            StackHelper.copyStackToStack(t1,qConvexHull2);
                        }
                    }
                }
            }
            return qConvexHull2;
        
        }



        public static Stack<Point> computeConcaveHull2(Graphics g, Stack<Point> points)
        {
            Stack<Point> qConvexHull = ConvexHull.computeConvexHull(g, points);
            // A lower threshold than the first variant, so more edges are split.
            double threshold = 1.5;

            List<HullEdge> t = new List<HullEdge>();
            for (int i = 0; i < qConvexHull.Count(); i++)
            {
                t.Add(new HullEdge(qConvexHull.ElementAt(i), qConvexHull.ElementAt((i + 1) % qConvexHull.Count())));
            }

            // Setting i to -1 after a split restarts this scan at edge 0. It ends once no edge
            // yields a split, and each split uses up one point, because that point then becomes an
            // endpoint of an edge.
            for (int i = 0; i < t.Count(); i++)
            {
                HullEdge currentEdge = t.ElementAt(i);
                int minDE = 999999; //Min distance
                int MAXV = -1; //Min point
                for (int j = 0; j < points.Count(); j++)
                {

                    if (!StackHelper.isPointInStack(points.ElementAt(j), qConvexHull))
                    {
                        // Skips any point already used as an endpoint of some edge in t.
                        if (!isPointInEdgeStack(points.ElementAt(j), t))
                        {
                            int DEtmp = DE(points.ElementAt(j), currentEdge.x, currentEdge.y);
                            if (DEtmp < minDE)
                            {
                                MAXV = j;
                                minDE = DEtmp;
                            }
                        }
                    }
                }

                if (MAXV > -1)
                {
                    Point MAX = new Point();
                    MAX.X = points.ElementAt(MAXV).X;
                    MAX.Y = points.ElementAt(MAXV).Y;
                    int d1D2 = TwoPoints.manhatan_distance(currentEdge.x, currentEdge.y);
                    Stack<Point> pit = new Stack<Point>();
                    pit.Push(currentEdge.x);
                    pit.Push(currentEdge.y);
                    int DE2 = DD(MAX, pit);


                    if (DE2 > 0)
                    {

                        if ((double)d1D2 / DE2 > threshold)
                        {
                            // Replaces edge x–y with x–MAX and MAX–y, then removes the entries
                            // that match the old edge.
                            t.Add(new HullEdge(currentEdge.x, MAX));
                            t.Add(new HullEdge(MAX, currentEdge.y));
                            for (int j = 0; j < t.Count(); j++)
                            {
                                HullEdge t3 = t.ElementAt(j);
                                if (t3.x.X == currentEdge.x.X && t3.x.Y == currentEdge.x.Y &&
                                    t3.y.X == currentEdge.y.X && t3.y.Y == currentEdge.y.Y)
                                {
                                    t.RemoveAt(j);
                                }
                            }
                            i = -1;
                        }
                    }
                }
            }


            for (int i = 0; i < t.Count(); i++)
            {
                g.DrawLine(Pens.Blue, t.ElementAt(i).x.X, t.ElementAt(i).x.Y, t.ElementAt(i).y.X, t.ElementAt(i).y.Y);
                g.FillEllipse(Brushes.Blue, t.ElementAt(i).x.X - 3, t.ElementAt(i).x.Y - 3, 6, 6);
            }
            Stack<Point> qConcaveHull = new Stack<Point>();
            // Chains the edges starting from t[0], following each edge's end to the edge that
            // starts there and pushing t.Count start points. First throws
            // InvalidOperationException if no edge starts at that point.
            HullEdge next = t.ElementAt(0);
            for (int i = 0; i < t.Count(); i++)
            {
                qConcaveHull.Push(next.x);
                next = t.First(e => e.x == next.y);
            }
            return qConcaveHull;

        }


        /// <summary>
        /// True if p matches either endpoint of any edge; an empty list gives false.
        /// </summary>
        public static bool isPointInEdgeStack(Point p, List<HullEdge> s)
        {
            foreach (HullEdge tmp in s)
            {
                if (tmp.x.X == p.X && tmp.x.Y == p.Y)
                    return true;
                if (tmp.y.X == p.X && tmp.y.Y == p.Y)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The smallest distance from p to any point in q; an empty q returns the sentinel 999999.
        /// </summary>
        public static int DD(Point p, Stack<Point> q)
        {
            int MDistance = 999999;
            foreach (Point end1 in q)
            {
                int tmpManhattanDistance = TwoPoints.manhatan_distance(p, end1);
                if (tmpManhattanDistance < MDistance)
                {
                    MDistance = tmpManhattanDistance;
                }
            }
            return MDistance;
        }

        /// <summary>
        /// The distance to the nearer of the two points; for example, distances of 7 and 2 return
        /// 2.
        /// </summary>
        public static int DE(Point p, Point e1, Point e2)
        {
            int d1 = TwoPoints.manhatan_distance(p, e1);
            int d2 = TwoPoints.manhatan_distance(p, e2);
            if(d1<d2)
                return d1;
            return d2;
        }


        /// <summary>
        /// The same nearest-distance rule, applied across three points.
        /// </summary>
        public static int DT(Point p, Point t1, Point t2, Point t3)
        {
            int dt1 = TwoPoints.manhatan_distance(p, t1);
            int dt2 = TwoPoints.manhatan_distance(p, t2);
            int dt3 = TwoPoints.manhatan_distance(p, t3);
            int min = dt1;
            if (dt2 < min)
                min = dt2;
            if (dt3 < min)
                min = dt3;
            return min;
        }
    }
}
