/*
 * Finds which of the eight grid neighbours of a point, one granul step away, can be entered. A
 * candidate must lie inside the polygon when one is given, within 0 to fieldSize on both axes, and
 * outside the padded box of every vertex except the start and end vertices. The result is an 8x2
 * array of coordinates with -1 marking each blocked direction.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using mental_maps.geometry;

namespace mental_maps.draw
{
    class AStarNeighbor
    {
        /// <summary>
        /// Padding added on every side of a vertex's box when nodeDetected tests for collisions.
        /// </summary>
        public static int vertexArea = 5;

        /// <summary>
        /// Rows hold offsets (-g,+g), (0,+g), (+g,+g), (-g,0), (+g,0), (-g,-g), (0,-g), (+g,-g)
        /// with g = granul; negative coordinates are rejected, so -1 can never be a real neighbour.
        /// </summary>
        public static int[,] getNeighborNodes(Graphics g, Graph graf, Point start, Point end, Point p, int fieldSize, int granul,Stack<Point> polygon)
        {
            int[,] neighb = new int[8, 2];

            for (int i = 0; i < 8; i++)
            {
                for (int j = 0; j < 2; j++)
                {
                    neighb[i, j] = -1;
                }
            }

            if (isPointAvailible(g, graf, start, end, (p.X - granul), (p.Y + granul), fieldSize, polygon))
            {
                neighb[0, 0] = (p.X - granul);
                neighb[0, 1] = (p.Y + granul);
            }

            if (isPointAvailible(g, graf, start, end, (p.X), (p.Y + granul), fieldSize, polygon))
            {
                neighb[1, 0] = (p.X);
                neighb[1, 1] = (p.Y + granul);
            }

            if (isPointAvailible(g, graf, start, end, (p.X + granul), (p.Y + granul), fieldSize,polygon))
            {
                neighb[2, 0] = (p.X + granul);
                neighb[2, 1] = (p.Y + granul);
            }

            if (isPointAvailible(g, graf, start, end, (p.X - granul), (p.Y), fieldSize, polygon))
            {
                neighb[3, 0] = (p.X - granul);
                neighb[3, 1] = (p.Y);
            }

            if (isPointAvailible(g, graf, start, end, (p.X + granul), p.Y, fieldSize,polygon))
            {
                neighb[4, 0] = (p.X + granul);
                neighb[4, 1] = (p.Y);
            }

            if (isPointAvailible(g, graf, start, end, (p.X - granul), (p.Y - granul), fieldSize, polygon))
            {
                neighb[5, 0] = (p.X - granul);
                neighb[5, 1] = (p.Y - granul);
            }

            if (isPointAvailible(g, graf, start, end, (p.X), (p.Y - granul), fieldSize, polygon))
            {
                neighb[6, 0] = (p.X);
                neighb[6, 1] = (p.Y - granul);
            }

            if (isPointAvailible(g, graf, start, end, (p.X + granul), (p.Y - granul), fieldSize,polygon))
            {
                neighb[7, 0] = (p.X + granul);
                neighb[7, 1] = (p.Y - granul);
            }

            return neighb;
        }

        /// <summary>
        /// Only the polygon test returns early; the bounds and vertex checks each run and any one
        /// of them can clear the flag.
        /// </summary>
        private static bool isPointAvailible(Graphics g, Graph graf, Point start, Point end, int x, int y, int fieldSize, Stack<Point> polygon)
        {
            bool availible = true;

            //disable poly if we dont have polygon set
            if (polygon.Count > 0)
            {
                // An empty stack disables this test; otherwise a point outside the polygon is
                // rejected before any other check.
                if (!PointInPolygon.isPointInPolygon(g,polygon,new Point(x,y)))
                {
                    return false;
                }
            }

            // Both ends are inclusive: with fieldSize 500, x = 500 passes and x = 501 fails.
            if (x < 0 || x > fieldSize)
            {
                availible = false;
            }
            if (y < 0 || y > fieldSize)
            {
                availible = false;
            }
            if (nodeDetected(g, graf, start, end, x, y))
            {
                availible = false;
            }

            return availible;
        }



        private static bool isInPolygon(int x, int y, Stack<Point> polygon)
        {

            return false;
        }

        /// <summary>
        /// Reports whether (x, y) lies strictly inside any vertex's box widened by vertexArea,
        /// using the vertex position rounded to integers as its top-left corner.
        /// </summary>
        private static bool nodeDetected(Graphics g, Graph graf, Point start, Point end, int x, int y)
        {
            foreach (Vertex v in graf.vertices)
            {
                int xVertex = (int)Math.Round(v.pos[0]);
                int yVertex = (int)Math.Round(v.pos[1]);

                // A vertex whose centre (top-left plus size/2, integer division) equals start or
                // end is skipped, so points near the endpoint vertices are never blocked by them.
                if (((xVertex + (v.size / 2) == start.X) && (yVertex + (v.size / 2) == start.Y)) || ((xVertex + (v.size / 2) == end.X) && (yVertex + (v.size / 2) == end.Y)))
                {
                    continue;
                }

                // A point exactly on a vertex's top-left corner is not blocked by that vertex.
                if (x == xVertex && y == yVertex)
                {
                    continue;
                }

                int xStart, yStart, xStop, yStop;

                // Example: a vertex at (100, 100) with size 20 gives the open range 95 < x < 125
                // and 95 < y < 125, so points on 95 or 125 pass.
                xStart = (xVertex - vertexArea);
                yStart = (yVertex - vertexArea);
                xStop = (xVertex + v.size + vertexArea);
                yStop = (yVertex + v.size + vertexArea);

                //kriterium : musi to bit v podmienkach
                if (xStart < x && xStop > x && yStart < y && yStop > y)
                {
                    return true;
                }

            }
            return false;
        }
    }
}
