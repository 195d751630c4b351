/*
 * Computes the grid neighbours of a point for a path search, stepping granul pixels in eight
 * directions. The result is an 8x2 array of x,y pairs in which a blocked direction stays -1. A
 * candidate is checked against an optional bounding polygon, then the square field, then the
 * padded box around each vertex except those centred on start or end.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Vellelio.GraphObjects;
using Vellelio.Configs;
using Vellelio.Libs.Geometry;
using Vellelio.Debug;

namespace Vellelio.DrawAlgorithms.Lib
{
    class AStarNeighbor
    {
        /// <summary>
        /// Slot order: 0-2 are the row at y+granul with x-granul, x, x+granul; 3-4 are left and
        /// right on the same row; 5-7 are the row at y-granul. Example: p=(100,100), granul=10
        /// gives slot 0 (90,110), slot 4 (110,100) and slot 7 (110,90).
        /// </summary>
        public static int[,] getNeighborNodes(Graphics g, Graph graf, Point start, Point end, Point p,
                                        int fieldSize, int granul, Stack<Point> polygon)
        {
            // Every slot starts at -1, so callers must read -1 as no neighbour in that direction.
            int[,] points = new int[8, 2];

            for (int i = 0; i < 8; i++)
            {
                for (int j = 0; j < 2; j++)
                {
                    points[i, j] = -1;
                }
            }


            //On the left(1), right(2), top(4), bottom(3), diagonals(5,6,7,8)
            if (isPointAvailible(g, graf, start, end, p.X - granul, p.Y + granul, fieldSize, polygon))
            {
                points[0, 0] = p.X - granul;
                points[0, 1] = p.Y + granul;

            }
            if (isPointAvailible(g, graf, start, end, p.X, p.Y + granul, fieldSize, polygon))
            {
                points[1, 0] = p.X;
                points[1, 1] = p.Y + granul;
            }
            if (isPointAvailible(g, graf, start, end, p.X + granul, p.Y + granul, fieldSize, polygon))
            {
                points[2, 0] = p.X + granul;
                points[2, 1] = p.Y + granul;
            }
            if (isPointAvailible(g, graf, start, end, p.X - granul, p.Y, fieldSize, polygon))
            {
                points[3, 0] = p.X - granul;
                points[3, 1] = p.Y;
            }
            if (isPointAvailible(g, graf, start, end, p.X + granul, p.Y, fieldSize, polygon))
            {
                points[4, 0] = p.X + granul;
                points[4, 1] = p.Y;
            }
            if (isPointAvailible(g, graf, start, end, p.X - granul, p.Y - granul, fieldSize, polygon))
            {
                points[5, 0] = p.X - granul;
                points[5, 1] = p.Y - granul;
            }
            if (isPointAvailible(g, graf, start, end, p.X, p.Y - granul, fieldSize, polygon))
            {
                points[6, 0] = p.X;
                points[6, 1] = p.Y - granul;
            }
            if (isPointAvailible(g, graf, start, end, p.X + granul, p.Y - granul, fieldSize, polygon))
            {
                points[7, 0] = p.X + granul;
                points[7, 1] = p.Y - granul;
            }

            return points;


        }

        /// <summary>
        /// Returns early only from the polygon branch; otherwise the bounds and vertex checks run
        /// in full and each can clear the flag.
        /// </summary>
        private static bool isPointAvailible(Graphics g, Graph graf, Point start, Point end, int x, int y, int fieldSize, Stack<Point> polygon)
        {
            bool isAvailible = true;

            if (polygon.Count > 0)
            {
                if (!PointInPolygon.isPointInPolygon(g, polygon, new Point(x, y)))
                {
                    // A point outside a non-empty polygon is still accepted when its Manhattan
                    // distance to start is under 25, and then skips the field bounds and vertex
                    // checks.
                    int manhatan_distance = TwoPoints.manhatan_distance(start, new Point(x, y));
                    if (manhatan_distance < 25)
                        return true;
                    else
                        return false;
                }
            }

            // Coordinates from 0 up to fieldSize inclusive are in range on both axes.
            if (x < 0 || x > fieldSize)
                isAvailible = false;
            if (y < 0 || y > fieldSize)
                isAvailible = false;

            if (nodeDetected(g, graf, start, end, x, y))
            {
                isAvailible = false;
            }
            return isAvailible;
        }




        /// <summary>
        /// Treats each vertex position, rounded to whole pixels, as its top-left corner; its centre
        /// is that corner plus size/2 with integer division.
        /// </summary>
        private static bool nodeDetected(Graphics g, Graph graf, Point start, Point end, int x, int y)
        {

            foreach (Vertex v in graf.vertices)
            {
                int x1 = (int)Math.Round(v.pos[0]);
                int y1 = (int)Math.Round(v.pos[1]);

                //pre zaciatok a koniec nastavit out of bound policko
                if ((x1 + v.size / 2 == start.X && y1 + v.size / 2 == start.Y) 
                    || (x1 + v.size / 2 == end.X && y1 + v.size / 2 == end.Y))
                {
                    continue;
                }

                // A point exactly on a vertex's rounded corner is not blocked by that vertex,
                // though another vertex may still block it.
                if (x == x1 && y == y1)
                {
                    continue;
                }


                //zisti ci je v blizkosti uzla
                int startX = x1 - Config.vertexArea;
                int startY = y1 - Config.vertexArea;

                int finishX = x1 + v.size + Config.vertexArea;
                int finishY = y1 + v.size + Config.vertexArea;

                // Strict comparisons leave the box edges open. Example: x1=50, size=20,
                // vertexArea=5 gives startX=45 and finishX=75, so x from 46 to 74 is blocked.
                if (startX < x && finishX > x && startY < y && finishY > y)
                {
                    return true;
                }
            }
            return false;
        }

    }
}
