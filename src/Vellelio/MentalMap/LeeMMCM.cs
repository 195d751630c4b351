/*
 * Pulls the points of a freshly routed edge path toward the path already stored on the edge, so a
 * redrawn edge stays close to its earlier shape. maxConstraints either stores the first path it
 * sees or sends each new point through movePointB, which picks the nearest stored segment.
 * movePoint then hill-climbs toward that segment's end in Manhattan steps. The moves stay inside a
 * square around the start point and outside padded vertex boxes. The stored edge.path is both read
 * as the reference and overwritten with the result, so each call's output becomes the next call's
 * reference.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

using Vellelio.GraphObjects;
using Vellelio.DrawAlgorithms;
using Vellelio.Debug;

using Vellelio.Measurements;
using Vellelio.Configs;
using Vellelio.Libs;
using Vellelio.Libs.Geometry;



namespace Vellelio.MentalMap
{
    class LeeMMCM
    {
        /// <summary>
        /// Used twice in movePoint: as the cap on climbing steps and as the half-width of the
        /// square a point may move within.
        /// </summary>
        private int movementArea = 50;
        /// <summary>
        /// Step length in pixels between a point and each of its four neighbours.
        /// </summary>
        private int granularityOfNeigb = 2;
        Stack<Point> oldPath = new Stack<Point>();
        public LeeMMCM()
        {

            
        }

        /// <summary>
        /// On the first call it only records the path. On later calls every point is moved, the
        /// results are collected in retPath, and retPath becomes the edge's new stored path.
        /// </summary>
        public Stack<Point> maxConstraints(Graphics g, MainDraw algo, Edge edge, Stack<Point> path)
        {
           
        if(edge.path.Count()==0)
            {
                // copyStackToStack pushes in enumeration order, so edge.path ends up holding the
                // points in reverse order of path.
                copyStackToStack(path, edge.path);
                return path;
            }
            else
            {

                drawPath(g, path);

                Console.WriteLine("pocet vrcholov starej : "+edge.path.Count);
                int index = 0;
                Stack<Point> retPath = new Stack<Point>();
                foreach (Point p in path)
                {
                    // Interior points also get their allowed movement square drawn; both branches
                    // move the point the same way.
                    if (index > 0 && index < edge.path.Count - 2)
                    {
                        drawMovemenetAreaForPoint(g, p);
                        int[] newCoords = movePointB(algo, path, edge, p);
                        retPath.Push(new Point(newCoords[0], newCoords[1]));
                    }
                    else
                    {
                        int[] newCoords = movePointB(algo, path, edge, p);
                        retPath.Push(new Point(newCoords[0], newCoords[1]));
                    }
                    index++;
                }
                // Cleared only after the loop, because movePointB still reads the old edge.path
                // for every point.
                edge.path.Clear();
                copyStackToStack(retPath, edge.path);

                return retPath;
            }
        }

        /// <summary>
        /// Scans each stored segment (i-1, i) for the one closest to p and targets its later
        /// endpoint. The stored path needs at least two points, or selected stays -1 and
        /// ElementAt(-1) throws.
        /// </summary>
        private int [] movePointB(MainDraw algo, Stack<Point> path , Edge edge, Point p)
        {
            double minDist = -1;
            int selected = -1;

            for (int i = 1; i < edge.path.Count(); i++)
            {

                double[] V0 = new double[2];
                double[] V1 = new double[2];
                double[] VP = new double[2];

                V0[0] = edge.path.ElementAt(i - 1).X;
                V0[1] = edge.path.ElementAt(i - 1).Y;

                V1[0] = edge.path.ElementAt(i).X;
                V1[1] = edge.path.ElementAt(i).Y;

                VP[0] = p.X;
                VP[1] = p.Y;

                double distance2D = PointLine.LineToPointDistance2D(V0, V1, VP, true);
                // The kept minimum is floored but new distances are compared unfloored. For
                // example, a first segment at 3.7 stores 3, so a later one at 3.5 does not replace
                // it.
                if (minDist == -1)
                {
                    minDist = Math.Floor(distance2D);
                    selected = i;
                }
                else
                {
                    if (distance2D < minDist)
                    {
                        minDist = Math.Floor(distance2D);
                        selected = i;
                    }
                }
            }

            return movePoint(algo, p, edge.path.ElementAt(selected));
        }

        /**
         *  dest == destination where the point should go
         */
        private int [] movePoint(MainDraw algo, Point point, Point dest)
        {

                //vrat hodnoty prvej bodu aj pri nepohnutia
            int[] ret = new int[2];
            ret[0] = point.X;
            ret[1] = point.Y;

            // The start position fixes the centre of the allowed square for the whole climb, even
            // as point moves.
            int originX = point.X;
            int originY = point.Y;
            int movements = 0;
            bool didnmoved = false;
            // Each pass takes one step of granularityOfNeigb pixels to the neighbour with the
            // smallest Manhattan distance, if that is strictly better than the current one. For
            // example, from (100,100) toward (105,100) with distance 5 it goes to (102,100) at 3,
            // then (104,100) at 1. There (106,100) also gives 1, so it stops one pixel short.
            while (movements < this.movementArea && !didnmoved)
            {
                int[,] neigh = getNeigh(point);

                for (int i = 0; i < 4; i++)
                {
                    neigh[i, 2] = manhatanDist(neigh[i, 0], neigh[i, 1], dest);
                }


                int actualManh = manhatanDist(point.X, point.Y, dest);

                /**
                 *  silentMM constraints
                 */

                for (int i = 0; i < 4; i++)
                {
                    // A neighbour leaving the ±movementArea square around the origin is vetoed
                    // with -1. Real distances are never negative, so -1 cannot clash with one.
                    if (neigh[i, 0] < (originX - movementArea) || neigh[i, 0] > (originX + movementArea))
                    {
                        neigh[i, 2] = -1;
                    }

                    if (neigh[i, 1] < (originY - movementArea) || neigh[i, 1] > (originY + movementArea))
                    {
                        neigh[i, 2] = -1;
                    }


                    //preveriť či nie je vrchol
                    foreach (Vertex vertice in algo.graf.vertices)
                    {
                        int centerY = (int)Math.Round(vertice.pos[1]);
                        int centerX = (int)Math.Round(vertice.pos[0]);

                        // A neighbour landing exactly on a vertex's rounded position is not vetoed
                        // by that vertex's box.
                        if (neigh[i, 0] == centerX && neigh[i, 1] == centerY)
                        {   /*prvykrat bol problém v tom, že sa snažíme 
                             * niektoré vrcholy stále pohybovali o 1 
                             pixel a stále ho posúvali preto sme
                             zamedzili tomu že sa nemôže reálne pohnúť*/
                        }
                        else
                        {
                            // The blocked box spans from pos minus vertexArea to pos plus size
                            // plus vertexArea, with strict bounds, so its edge pixels stay usable.
                            int startXV = centerX - algo.vertexArea;
                            int startYV = centerY - algo.vertexArea;
                            int endXV = centerX + vertice.size + algo.vertexArea;
                            int endYV = centerY + vertice.size + algo.vertexArea;

                            if (startXV < neigh[i, 0] && endXV > neigh[i, 0] && startYV < neigh[i, 1] && endYV > neigh[i, 1])
                            {
                                neigh[i, 2] = -1;
                            }
                        }
                    }

                }

                // Starting minim at the current distance means only a strict improvement moves the
                // point. On ties the lower neighbour index wins, in the order right, left, down,
                // up.
                int selectedMin = -1;
                int minim = actualManh;

                for (int i = 0; i < 4; i++)
                {
                    if (minim > neigh[i, 2] && neigh[i, 2] != -1)
                    {
                        selectedMin = i;
                        minim = neigh[i, 2];
                    }
                }


                if (selectedMin != -1)
                {
                    ret[0] = neigh[selectedMin, 0];
                    ret[1] = neigh[selectedMin, 1];
                    
                    // Point is a struct passed by value, so this only advances the local copy used
                    // to build the next neighbours.
                    point.X = neigh[selectedMin, 0];
                    point.Y = neigh[selectedMin, 1];
                }
                else
                {
                    didnmoved = true;
                }
                movements++;
            }

            return ret;
        }
               //Manhatam
        private int manhatanDist (int x, int y , Point dest)
        {
            return Math.Abs(dest.X - x) + Math.Abs(dest.Y - y);
        }

        /// <summary>
        /// Rows hold the right, left, +Y and -Y neighbours as x, y and a distance slot preset to
        /// -1.
        /// </summary>
        private int[,] getNeigh(Point point)
        {

            int[,] neigh = new int[4, 3];
            neigh[0, 0] = (point.X) + granularityOfNeigb;
            neigh[0, 1] = (point.Y);
            neigh[0, 2] = -1;

            neigh[1, 0] = point.X - granularityOfNeigb;
            neigh[1, 1] = (point.Y);
            neigh[1, 2] = -1;

            neigh[2, 0] = (point.X);
            neigh[2, 1] = point.Y + granularityOfNeigb;
            neigh[2, 2] = -1;

            neigh[3, 0] = (point.X);
            neigh[3, 1] = point.Y - granularityOfNeigb;
            neigh[3, 2] = -1;




            return neigh;
        }

        /// <summary>
        /// Outlines the square movePoint confines this point to, of side 2 × movementArea centred
        /// on p.
        /// </summary>
        private void drawMovemenetAreaForPoint (Graphics g, Point p)
        {
            g.DrawLine(Pens.Blue, p.X - movementArea, p.Y - movementArea, p.X + movementArea, p.Y - movementArea);
            g.DrawLine(Pens.Blue, p.X - movementArea, p.Y - movementArea, p.X - movementArea, p.Y + movementArea);
            g.DrawLine(Pens.Blue, p.X + movementArea, p.Y + movementArea, p.X + movementArea, p.Y - movementArea);
            g.DrawLine(Pens.Blue, p.X + movementArea, p.Y + movementArea, p.X - movementArea, p.Y + movementArea);
        }

        /// <summary>
        /// Draws green segments between consecutive points with a 6-pixel dot on every point except
        /// the first, which only seeds last.
        /// </summary>
        private void drawPath (Graphics g, Stack<Point> path)
        {
            Point last = new Point(0, 0);
            int i = 0;
            foreach (Point p in path)
            {
                if (i == 0 || i-1 == path.Count)
                {

                    last = new Point(p.X, p.Y);
                }
                else
                {
                    g.DrawLine(Pens.Green, last.X, last.Y, p.X, p.Y);
                    last = new Point(p.X, p.Y);
                    g.FillEllipse(Brushes.Green, p.X - 3, p.Y - 3, 6, 6);
                }
                i++;
            }
        }

        /// <summary>
        /// Enumerating a Stack yields its top first, so pushing each item reverses the order in
        /// dest.
        /// </summary>
        private void copyStackToStack(Stack<Point> source, Stack<Point> dest)
        {
            foreach (Point p in source)
            {
                dest.Push(p);
            }
        }
    }
}
