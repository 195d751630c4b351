/*
 * Decides whether one triangulation edge, given by two indices into a point list, is touched by an
 * alpha circle. The constructor finds the circumcircle centers that lie on the edge's
 * perpendicular bisector and belong to a triangle containing both endpoints, and keeps up to two
 * of them as the edge's Voronoi vertices. From these it derives an alfaMin–alfaMax interval, then
 * asks findCenterOfAlfaCircle for the two circle centers through both endpoints and filters them
 * against that interval or the neighbouring triangle. Rejected centers are marked by setting their
 * coordinates to -1, and ret becomes true when any center survives, optionally drawing its circle.
 */
using Vellelio.Libs.Geometry.AlphaHull;
using Vellelio.Libs.Geometry.AlphaHull.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Vellelio.Libs.Geometry.AlphaHull.Geometry
{
    class AlphaShape
    {
        /// <summary>
        /// Indices of the edge's endpoints in the Vertex list passed to the constructor.
        /// </summary>
        public int p1, p2;
        /// <summary>
        /// Interval computed in the constructor from the Voronoi vertices; alfaMax is positive
        /// infinity when only one Voronoi vertex was found.
        /// </summary>
        public double alfaMin, alfaMax;
        private Boolean showAlfaLines = false;
        /// <summary>
        /// Circumcircle centers of the triangles sharing this edge; the first match fills
        /// voronoiVertice1 and any later match overwrites voronoiVertice2.
        /// </summary>
        public Point voronoiVertice1 = null;
        public Point voronoiVertice2 = null;
        /// <summary>
        /// True once at least one alpha circle center has survived filtering.
        /// </summary>
        public bool ret = false;
        public AlphaShape(System.Drawing.Graphics g, Vellelio.MentalMap.CoridorMap CoridorMap, double alfa, List<Point> Vertex, List<CircumCircle> centers, int p1, int p2, Triangle triangle)
        {
            this.p1 = p1;
            this.p2 = p2;
            Point vertex1 = Vertex.ElementAt(p1);
            Point vertex2 = Vertex.ElementAt(p2);

            double xDistance, yDistance, distance1, distance2;

            // A center qualifies when it is equidistant from both endpoints within 0.001 and its
            // triangle contains both endpoints, as checked by isValid.
            for (int i = 0; i < centers.Count; i++)
            {
                xDistance = Math.Abs(centers[i].center.X - vertex1.X);
                yDistance = Math.Abs(centers[i].center.Y - vertex1.Y);
                distance1 = Math.Sqrt(xDistance * xDistance + yDistance * yDistance);

                xDistance = Math.Abs(centers[i].center.X - vertex2.X);
                yDistance = Math.Abs(centers[i].center.Y - vertex2.Y);
                distance2 = Math.Sqrt(xDistance * xDistance + yDistance * yDistance);

                if (Math.Abs(distance1 - distance2) <= 0.001)
                {
                    if (isValid(Vertex, vertex1, vertex2, centers[i]))
                    {
                        if (voronoiVertice1 == null)
                        {
                            voronoiVertice1 = new Point(centers[i].center.X, centers[i].center.Y);
                        }
                        else
                        {
                            voronoiVertice2 = new Point(centers[i].center.X, centers[i].center.Y);
                        }
                    }
                }
            }

            // With two Voronoi vertices alfaMin is the full edge length; for example, endpoints
            // (0,0) and (6,0) give 6.
            if (voronoiVertice1 != null && voronoiVertice2 != null)
            {
                xDistance = Math.Abs(vertex1.X - vertex2.X);
                yDistance = Math.Abs(vertex1.Y - vertex2.Y);
                alfaMin = Math.Sqrt(xDistance * xDistance + yDistance * yDistance);
            }

            // With a single Voronoi vertex alfaMin is the distance from that vertex to vertex1.
            if (voronoiVertice1 != null && voronoiVertice2 == null)
            {
                xDistance = Math.Abs(voronoiVertice1.X - vertex1.X);
                yDistance = Math.Abs(voronoiVertice1.Y - vertex1.Y);
                alfaMin = Math.Sqrt(xDistance * xDistance + yDistance * yDistance);
            }

            // alfaMax is the larger of the two Voronoi vertices' distances to vertex1.
            if (voronoiVertice1 != null && voronoiVertice2 != null)
            {
                xDistance = Math.Abs(voronoiVertice1.X - vertex1.X);
                yDistance = Math.Abs(voronoiVertice1.Y - vertex1.Y);
                alfaMax = Math.Sqrt(xDistance * xDistance + yDistance * yDistance);

                xDistance = Math.Abs(voronoiVertice2.X - vertex1.X);
                yDistance = Math.Abs(voronoiVertice2.Y - vertex1.Y);
                if (Math.Sqrt(yDistance * yDistance + xDistance * xDistance) > alfaMax)
                {
                    alfaMax = Math.Sqrt(yDistance * yDistance + xDistance * xDistance);
                }
            }

            // An edge with only one matching circumcircle gets an unbounded upper limit.
            if (voronoiVertice1 != null && voronoiVertice2 == null)
            {
                alfaMax = double.PositiveInfinity;
            }

            // alfa is replaced by -1/alfa here; the radius argument below and the drawn circle
            // size are both 1/alfa of this new value.
            alfa = -1 / alfa;
            List<Point> alfaCirclesCenters = findCenterOfAlfaCircle(Vertex, triangle, alfaMin, alfaMax, p1, p2, 1 / alfa, voronoiVertice1, voronoiVertice2);
            // Either coordinate equal to -1 marks a center that findCenterOfAlfaCircle rejected,
            // so it is skipped.
            foreach (Point center in alfaCirclesCenters)
            {

                if (center.X != -1 && center.Y != -1)
                {

                    if (CoridorMap.drawAlphacircles)
                    {
                        // The ellipse's bounding square has its corner at the center minus half of
                        // 1/alfa and a side of 1/alfa, so that value is drawn as the circle's
                        // diameter.
                        g.DrawEllipse(System.Drawing.Pens.Orange, Convert.ToInt32(Math.Round(center.X - 1 / alfa / 2)), Convert.ToInt32(Math.Round(center.Y - 1 / alfa / 2)), Convert.ToInt32(Math.Round(1 / alfa)), Convert.ToInt32(Math.Round(1 / alfa)));
                    }

                    if (showAlfaLines)
                    {
                        g.DrawLine(System.Drawing.Pens.Red, Convert.ToInt32(Math.Round(vertex1.X)), Convert.ToInt32(Math.Round(vertex1.Y)), Convert.ToInt32(Math.Round(vertex2.X)), Convert.ToInt32(Math.Round(vertex2.Y)));
                    }

                    ret = true;
                }
            }

        }

        /// <summary>
        /// Returns both candidate centers of circles of diameter r that pass through the edge
        /// endpoints, with rejected ones overwritten in place as (-1,-1); the list always has two
        /// entries.
        /// </summary>
        internal static List<Point> findCenterOfAlfaCircle(List<Point> Vertex, Triangle triangle, double alfaMin, double alfaMax, int pI1, int pI2, double r, Point voronoiVertice1, Point voronoiVertice2)
        {
            List<Point> centers = new List<Point>();
            Point p1 = Vertex.ElementAt(pI1);
            Point p2 = Vertex.ElementAt(pI2);

            double xDistance = Math.Abs(p1.X - p2.X);
            double yDistance = Math.Abs(p1.Y - p2.Y);
            double vzdialenost;
            // Edge length d; the perpendicular offset below divides by it.
            double vzdialenostStredu = Math.Sqrt(xDistance * xDistance + yDistance * yDistance);

            double stredX = (p1.X + p2.X) / 2;
            double stredY = (p1.Y + p2.Y) / 2;

            // Center = midpoint ± h·(p1.Y−p2.Y, p2.X−p1.X)/d with h = sqrt(|(r/2)² − (d/2)²|).
            // Example: p1 (0,0), p2 (6,0) and r 10 give d 6, h 4 and unit perpendicular (0,1), so
            // the centers are (3,4) and (3,−4).
            double X = stredX + Math.Sqrt(Math.Abs(r / 2 * r / 2 - (vzdialenostStredu / 2) * (vzdialenostStredu / 2))) * (p1.Y - p2.Y) / vzdialenostStredu;
            double Y = stredY + Math.Sqrt(Math.Abs(r / 2 * r / 2 - (vzdialenostStredu / 2) * (vzdialenostStredu / 2))) * (p2.X - p1.X) / vzdialenostStredu;
            centers.Add(new Point(X, Y));

            X = stredX - Math.Sqrt(Math.Abs(r / 2 * r / 2 - (vzdialenostStredu / 2) * (vzdialenostStredu / 2))) * (p1.Y - p2.Y) / vzdialenostStredu;
            Y = stredY - Math.Sqrt(Math.Abs(r / 2 * r / 2 - (vzdialenostStredu / 2) * (vzdialenostStredu / 2))) * (p2.X - p1.X) / vzdialenostStredu;
            centers.Add(new Point(X, Y));

            // Math.Abs keeps h real when r < d, but such centers do not lie at r/2 from p1 and are
            // rejected here; for example, r 4 with the edge above gives h √5 and a distance of √14
            // ≈ 3.74 > 2.01. Point is a reference type here, so writing through tempCenter changes
            // the list entry.
            foreach (Point center in centers)
            {
                Point tempCenter = center;
                xDistance = Math.Abs(p1.X - tempCenter.X);
                yDistance = Math.Abs(p1.Y - tempCenter.Y);
                vzdialenost = Math.Sqrt(xDistance * xDistance + yDistance * yDistance);
                if (vzdialenost > r / 2 + 0.01)
                {
                    tempCenter.X = -1;
                    tempCenter.Y = -1;
                }
            }

            // With one Voronoi vertex, centers closer to p1 than alfaMin are dropped, and then so
            // is any center whose circle strictly contains the triangle's third vertex.
            if (voronoiVertice1 != null && voronoiVertice2 == null)
            {
                foreach (Point center in centers)
                {
                    Point tempCenter = center;
                    if (tempCenter.X != -1 && tempCenter.Y != -1)
                    {
                        xDistance = Math.Abs(p1.X - tempCenter.X);
                        yDistance = Math.Abs(p1.Y - tempCenter.Y);
                        vzdialenost = Math.Sqrt(xDistance * xDistance + yDistance * yDistance);
                        if (alfaMin > vzdialenost)
                        {
                            tempCenter.X = -1;
                            tempCenter.Y = -1;
                        }
                    }

                }

                // Finds the triangle corner that equals neither endpoint by coordinate comparison,
                // trying p1, then p2, then p3.
                Point oppositeVertex = Vertex.ElementAt(triangle.p1);
                if ((oppositeVertex.X == p1.X && oppositeVertex.Y == p1.Y) || (oppositeVertex.X == p2.X && oppositeVertex.Y == p2.Y))
                {
                    oppositeVertex = Vertex.ElementAt(triangle.p2);
                    if ((oppositeVertex.X == p1.X && oppositeVertex.Y == p1.Y) || (oppositeVertex.X == p2.X && oppositeVertex.Y == p2.Y))
                    {
                        oppositeVertex = Vertex.ElementAt(triangle.p3);
                    }
                }

                foreach (Point center in centers)
                {
                    Point tempCenter = center;
                    if (tempCenter.X != -1 && tempCenter.Y != -1)
                    {
                        // Compares squared distances against (r/2)² so no square root is needed.
                        if (Math.Pow(oppositeVertex.X - tempCenter.X, 2) + Math.Pow(oppositeVertex.Y - tempCenter.Y, 2) < r / 2 * r / 2)
                        {
                            tempCenter.X = -1;
                            tempCenter.Y = -1;
                        }
                    }

                }
            }
            else
            {
                // Otherwise a center survives only if it lies between the two Voronoi vertices
                // along one axis: Y when they share an X, else X; the other coordinate is not
                // checked.
                foreach (Point center in centers)
                {
                    Point tempCenter = center;
                    if (tempCenter.X != -1 && tempCenter.Y != -1)
                    {
                        if (voronoiVertice1.X == voronoiVertice2.X)
                        {
                            if ((voronoiVertice1.Y <= tempCenter.Y && tempCenter.Y <= voronoiVertice2.Y) || (voronoiVertice2.Y <= tempCenter.Y && tempCenter.Y <= voronoiVertice1.Y))
                            {
                            }
                            else
                            {
                                tempCenter.X = -1;
                                tempCenter.Y = -1;
                            }
                        }
                        else
                        {
                            if ((voronoiVertice1.X <= tempCenter.X && tempCenter.X <= voronoiVertice2.X) || (voronoiVertice2.X <= tempCenter.X && tempCenter.X <= voronoiVertice1.X))
                            {
                            }
                            else
                            {
                                tempCenter.X = -1;
                                tempCenter.Y = -1;
                            }
                        }
                    }
                }
            }

            return centers;
        }

        /// <summary>
        /// True when both x and y coincide, by coordinates, with corners of the circumcircle's
        /// triangle; counter can reach at most 2, so &gt;= 2 means both matched.
        /// </summary>
        internal static bool isValid(List<Point> Vertex, Point x, Point y, CircumCircle center)
        {
            Point vertex1 = Vertex.ElementAt(center.p1);
            Point vertex2 = Vertex.ElementAt(center.p2);
            Point vertex3 = Vertex.ElementAt(center.p3);
            int counter = 0;
            if ((vertex1.X == x.X && vertex1.Y == x.Y) || (vertex2.X == x.X && vertex2.Y == x.Y) || (vertex3.X == x.X && vertex3.Y == x.Y)) { counter++; }
            if ((vertex1.X == y.X && vertex1.Y == y.Y) || (vertex2.X == y.X && vertex2.Y == y.Y) || (vertex3.X == y.X && vertex3.Y == y.Y)) { counter++; }

            if (counter >= 2)
            {
                return true;
            }
            return false;
        }
    }
}
