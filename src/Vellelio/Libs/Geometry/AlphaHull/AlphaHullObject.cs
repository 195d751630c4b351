/*
 * Builds the alpha hull of a point set. The points are Delaunay-triangulated by Bowyer-Watson, one
 * circumcircle is computed per triangle, and each distinct triangle side is handed to an
 * AlphaShape, whose ret flag decides whether the side is kept. Edge indices refer to the stack's
 * enumeration order, so callers must read them against that same order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Vellelio.MentalMap;

namespace Vellelio.Libs.Geometry.AlphaHull
{
    static class AlphaHullObject
    {
        /// <summary>
        /// Vypocita hrany alfa obalu bodov. Indexy v hranach ukazuju do poradia bodov v zasobniku.
        /// </summary>
        internal static List<Geometry.Edge> createAlphaHull(CoridorMap coridorMap, Graphics g, Stack<System.Drawing.Point> points, double alpha)
        {
            List<Geometry.Point> vertex = points.Select(p => new Geometry.Point(p.X, p.Y)).ToList();
            List<Geometry.Triangle> triangles = triangulate(vertex);

            // circles[k] belongs to triangles[k], since both lists keep the triangle order.
            List<Geometry.CircumCircle> circles = new List<Geometry.CircumCircle>();
            foreach (Geometry.Triangle triangle in triangles)
            {
                circles.Add(Geometry.Voronoi.findCircumscribe(g, triangle, vertex));
            }

            List<Geometry.Edge> checkedEdges = new List<Geometry.Edge>();
            List<Geometry.Edge> result = new List<Geometry.Edge>();
            foreach (Geometry.Triangle triangle in triangles)
            {
                foreach (Geometry.Edge side in sides(triangle))
                {
                    // A side already judged under Edge's equality is skipped, so it is tested only
                    // with the first triangle that yields it.
                    if (checkedEdges.Contains(side))
                        continue;
                    checkedEdges.Add(side);

                    // For alpha -150 the value passed is -1 / alpha = 1/150, about 0.0067.
                    Geometry.AlphaShape shape = new Geometry.AlphaShape(g, coridorMap, -1 / alpha, vertex, circles, side.p1, side.p2, triangle);
                    if (shape.ret)
                        result.Add(side);

                    if (coridorMap.drawTriangulationNow)
                    {
                        g.DrawLine(Pens.Gray, (float)vertex[side.p1].X, (float)vertex[side.p1].Y, (float)vertex[side.p2].X, (float)vertex[side.p2].Y);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Delaunayova triangulacia (Bowyer-Watson), kazdy bod sa zucastni raz
        /// </summary>
        private static List<Geometry.Triangle> triangulate(List<Geometry.Point> vertex)
        {
            List<Geometry.Triangle> triangles = new List<Geometry.Triangle>();
            // Fewer than three points give no triangles, and so an empty hull.
            if (vertex.Count < 3)
                return triangles;

            int n = vertex.Count;
            List<Geometry.Point> all = new List<Geometry.Point>(vertex);
            double minX = vertex.Min(p => p.X), maxX = vertex.Max(p => p.X);
            double minY = vertex.Min(p => p.Y), maxY = vertex.Max(p => p.Y);
            // A super-triangle far beyond the bounding box seeds the triangulation, and size is at
            // least 1 so that coincident points still get one. Example: x in 0..100 and y in 0..50
            // give size 100, centre (50,25), and corners (-1950,-75), (50,2025) and (2050,-75).
            double size = Math.Max(Math.Max(maxX - minX, maxY - minY), 1);
            double midX = (minX + maxX) / 2, midY = (minY + maxY) / 2;
            all.Add(new Geometry.Point(midX - 20 * size, midY - size));
            all.Add(new Geometry.Point(midX, midY + 20 * size));
            all.Add(new Geometry.Point(midX + 20 * size, midY - size));
            triangles.Add(new Geometry.Triangle(n, n + 1, n + 2));

            for (int i = 0; i < n; i++)
            {
                // Repeated coordinates are skipped, so each location enters the triangulation
                // once.
                if (vertex.Take(i).Any(p => p.X == vertex[i].X && p.Y == vertex[i].Y))
                    continue;

                // Triangles whose circumcircle holds point i are removed. The sides that occur
                // once among them outline the hole, and each is joined to i.
                List<Geometry.Triangle> bad = triangles.Where(t => isInCircumcircle(all, t, all[i])).ToList();
                List<Geometry.Edge> badSides = bad.SelectMany(t => sides(t)).ToList();
                foreach (Geometry.Triangle t in bad)
                    triangles.Remove(t);
                foreach (Geometry.Edge side in badSides)
                {
                    if (badSides.Count(other => other.Equals(side)) == 1)
                        triangles.Add(new Geometry.Triangle(side.p1, side.p2, i));
                }
            }

            // Triangles with a super-triangle corner (index n or above) and zero-area triangles
            // are dropped.
            return triangles.Where(t => t.p1 < n && t.p2 < n && t.p3 < n && orientation(all, t) != 0).ToList();
        }

        private static List<Geometry.Edge> sides(Geometry.Triangle t)
        {
            return new List<Geometry.Edge> { new Geometry.Edge(t.p1, t.p2), new Geometry.Edge(t.p2, t.p3), new Geometry.Edge(t.p3, t.p1) };
        }

        private static double orientation(List<Geometry.Point> all, Geometry.Triangle t)
        {
            Geometry.Point a = all[t.p1], b = all[t.p2], c = all[t.p3];
            return (b.X - a.X) * (c.Y - a.Y) - (b.Y - a.Y) * (c.X - a.X);
        }

        private static bool isInCircumcircle(List<Geometry.Point> all, Geometry.Triangle t, Geometry.Point d)
        {
            Geometry.Point a = all[t.p1], b = all[t.p2], c = all[t.p3];
            double adx = a.X - d.X, ady = a.Y - d.Y;
            double bdx = b.X - d.X, bdy = b.Y - d.Y;
            double cdx = c.X - d.X, cdy = c.Y - d.Y;
            double det = (adx * adx + ady * ady) * (bdx * cdy - cdx * bdy)
                - (bdx * bdx + bdy * bdy) * (adx * cdy - cdx * ady)
                + (cdx * cdx + cdy * cdy) * (adx * bdy - bdx * ady);
            // The determinant's sign depends on the winding, so the test flips with orientation to
            // work for either vertex order.
            return orientation(all, t) > 0 ? det > 0 : det < 0;
        }
    }
}
