/*
 * Adjusts an edge's routed polyline so that its points stay near the route stored on the edge from
 * an earlier call. maxConstraints walks the incoming route; for each point, movePointB finds the
 * nearest segment of the stored route. movePoint then greedily steps the point toward that
 * segment's endpoint in 2-pixel axis moves, staying inside a 50-pixel box around its start and out
 * of padded vertex boxes taken from algo.graf. The moved points then replace the route stored in
 * edge.path, which persists between calls. When the edge has no stored route yet, the incoming
 * path is stored and returned unchanged. The route and movement boxes are drawn on the supplied
 * Graphics as the work proceeds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using mental_maps.geometry;

namespace mental_maps.LeeMM1
{
    class LeeMMCM
    {
        /// <summary>
        /// Used twice in movePoint: as the maximum number of greedy steps and as the half-width of
        /// the square a point may move within, measured from its starting position.
        /// </summary>
        private int movementArea = 50;
        /// <summary>
        /// Step length in pixels for each of the four axis neighbours.
        /// </summary>
        private int granularityOfNeigb = 2;
        private Stack<Point> oldPath = new Stack<Point>(); 


        /// <summary>
        /// function that make a local improvement of old path
        /// </summary>
        /// <param name="g"></param>
        /// <param name="algo"></param>
        /// <param name="edge"></param>
        /// <param name="path"></param>
        /// <returns>improved local path</returns>
        public Stack<Point> maxConstraints(Graphics g, MainDraw algo, Edge edge, Stack<Point> path)
        {
            //check if we got old path if the size of old path is 0, we dont have a edge
            if (edge.path.Count()==0)
            {
                // copyStackToStack reverses order, so the first stored route enumerates the
                // incoming path back to front.
                copyStackToStack(path, edge.path);
                return path;
            }

            drawPath(g, path);
            Console.WriteLine("pocet vrcholov starej : "+edge.path.Count);

            // k counts enumerated points; only points with 0 < k < edge.path.Count − 2 get their
            // box drawn, a bound taken from the stored route's length rather than this path's.
            int k = 0;
            Stack<Point> newPath = new Stack<Point>();
            
            // Enumeration runs top-first and each moved point is pushed onto newPath, so path
            // p0,p1,p2 yields newPath enumerating q2,q1,q0.
            foreach (Point p in path)
            {
               
                if (k > 0 && k < edge.path.Count - 2)
                {
                    drawMovemenetAreaForPoint(g, p);
                }

                // edge.path is not replaced until after the loop, so every point is steered by the
                // same old route.
                int[] newCoords = movePointB(algo, path,edge, p);
               
                newPath.Push(new Point(newCoords[0],newCoords[1]));
                k++;
            }
            
            // The copy reverses again, so edge.path enumerates q0,q1,q2 in the input's order,
            // while the returned newPath is in the opposite order.
            edge.path.Clear();
            copyStackToStack(newPath, edge.path);
            return newPath;
        }

        /// <summary>
        /// Steers p toward the later point (index i) of the nearest stored segment; a stored route
        /// of a single point leaves min2DIndex at −1, and ElementAt then throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private int[] movePointB(MainDraw algo, Stack<Point> path, Edge edge, Point p)
        {
            // najdem najblizsiuciu usecku tahu
            // tu budem tahat
            double min2D = -1;
            int min2DIndex = -1;
            for (int i = 1; i < edge.path.Count(); i++)
            {
                double[] A = new double[2];
                A[0] = edge.path.ElementAt(i-1).X;
                A[1] = edge.path.ElementAt(i-1).Y;

                double[] B = new double[2];
                B[0] = edge.path.ElementAt(i).X;
                B[1] = edge.path.ElementAt(i).Y;

                double[] C = new double[2];
                C[0] = p.X;
                C[1] = p.Y;

                double min = PointLine.LineToPointDistance2D(A, B, C, true);
                // if first or shoretst
                if (min2D == -1 || min < min2D)
                {
                    // The minimum is stored floored while later raw distances are compared with
                    // it, so after 3.7 (kept as 3) a later segment at 3.5 is not chosen and the
                    // earlier one wins.
                    min2D = Math.Floor(min);
                    min2DIndex = i;
                }
            }

            return movePoint(algo, p, edge.path.ElementAt(min2DIndex));
        }

        /// <summary>
        /// Goal, function make a local path improvment within movement area
        /// </summary>
        /// <param name="algo"></param>
        /// <param name="point"></param>
        /// <param name="dest"></param>
        /// <returns></returns>
        private int[] movePoint(MainDraw algo, Point point, Point dest)
        {
            // Starts at the original coordinates, so a point with no improving neighbour is
            // returned unmoved; Point is a struct, so changes to point below stay local to this
            // call.
            int[] newPoint = new int[2];
            newPoint[0] = point.X;
            newPoint[1] = point.Y;

            // Fixes the centre of the movement box at the starting position while point moves each
            // step.
            int oldX = point.X;
            int oldY = point.Y;

            int count = 0;
            bool selected = false;
            // From (10,10) toward (15,10): (12,10) at distance 3, then (14,10) at 1; no neighbour
            // is closer than 1, so the result is (14,10). With 2-pixel steps an odd offset cannot
            // be closed exactly.
            while (count < movementArea && !selected)
            {
                int[,] neighb = getNeigh(point);

                for (int i = 0; i < 4; i++)
                {
                    // −1 marks a rejected neighbour, since a real Manhattan distance is never
                    // negative.
                    neighb[i, 2] = manhatanDist(neighb[i, 0], neighb[i, 1], dest);
                }

                int actDist = manhatanDist(point.X, point.Y, dest);

                // ALG : vyhodim bolesti movement area z pola
                // for each neigbours
                for (int i = 0; i < 4; i++)
                {
                    // vyhodim tie co su mimo movemnet area
                    if (neighb[i, 0] < oldX - movementArea || neighb[i, 0] > oldX + movementArea)
                    {
                        neighb[i, 2] = -1;
                    }

                    if (neighb[i, 1] < oldY - movementArea || neighb[i, 1] > oldY + movementArea)
                    {
                        neighb[i, 2] = -1;
                    }
                }//cyklus for - vyhodim movement area

                // vyhodim vrcholi
                // for each neigbours
                for (int i = 0; i < 4 ; i++)
                {
                    // A neighbour is rejected when it lies strictly inside any vertex's box, which
                    // runs from the rounded position widened by algo.vertexArea on every side to
                    // that position plus v.size.
                    foreach (Vertex v in algo.graf.vertices)
                    {
                        int xVertex = (int)Math.Round(v.pos[0]);
                        int yVertex = (int)Math.Round(v.pos[1]);

                        // A neighbour exactly on a vertex's rounded position skips that vertex's
                        // test, so it is not rejected by that vertex.
                        if (neighb[i, 0] == xVertex && neighb[i, 1] == yVertex)
                        {
                            continue;
                        }

                        int xStart, yStart, xStop, yStop;

                        xStart = (xVertex - algo.vertexArea);
                        yStart = (yVertex - algo.vertexArea);
                        xStop = (xVertex + v.size + algo.vertexArea);
                        yStop = (yVertex + v.size + algo.vertexArea);

                        //kriterium : musi to bit v podmienkach
                        if (xStart < neighb[i, 0] && xStop > neighb[i, 0] && yStart < neighb[i, 1] && yStop > neighb[i, 1])
                        {
                            neighb[i, 2] = -1;
                        }
                    }
                }

                // teraz vyberam najblizsi bod
                int indexBod = -1;
                // Only a strictly shorter distance than the current one is accepted, and ties keep
                // the earlier row in getNeigh's +x, −x, +y, −y order.
                int minDist = actDist;
                for (int i = 0; i < 4; i++)
                {
                    if (minDist > neighb[i, 2] && neighb[i, 2] != -1)
                    {
                        indexBod = i;
                        minDist = neighb[i, 2];
                    }
                }

                if (indexBod != -1)
                {
                    newPoint[0] = neighb[indexBod, 0];
                    newPoint[1] = neighb[indexBod, 1];

                    point.X = neighb[indexBod, 0];
                    point.Y = neighb[indexBod, 1];
                }
                else
                {
                    // No neighbour improves, so the descent stops; otherwise it stops after
                    // movementArea steps.
                    selected = true;
                }
                count++;
            }

            return newPoint;
        }


        /// <summary>
        /// Compute manhatan distance
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="dest"></param>
        /// <returns></returns>
        private int manhatanDist(int x, int y, Point dest)
        {
            return Math.Abs(dest.X - x) + Math.Abs(dest.Y - y);
        }

        /// <summary>
        /// Get neigb
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        private int[,] getNeigh(Point point)
        {
            // Rows are +x, −x, +y, −y; column 2 holds a distance and starts at −1 until movePoint
            // fills it.
            int[,] neighb = new int[4, 3];

            neighb[0, 0] = point.X + granularityOfNeigb;
            neighb[0, 1] = point.Y;
            neighb[0, 2] = -1;

            neighb[1, 0] = point.X - granularityOfNeigb;
            neighb[1, 1] = point.Y;
            neighb[1, 2] = -1;

            neighb[2, 0] = point.X;
            neighb[2, 1] = point.Y + granularityOfNeigb;
            neighb[2, 2] = -1;

            neighb[3, 0] = point.X;
            neighb[3, 1] = point.Y - granularityOfNeigb;
            neighb[3, 2] = -1;

            return neighb;
        }

        /// <summary>
        /// DISPLAY : Draw a movement area
        /// </summary>
        /// <param name="g"></param>
        /// <param name="p"></param>
        private void drawMovemenetAreaForPoint(Graphics g, Point p)
        {
            // lines around point
            g.DrawLine(Pens.Blue, p.X - movementArea, p.Y - movementArea, p.X + movementArea, p.Y - movementArea);
            // The four lines outline a square of side 2·movementArea centred on p: two start at
            // the top-left corner and two at the bottom-right.
            g.DrawLine(Pens.Blue, p.X - movementArea, p.Y - movementArea, p.X - movementArea, p.Y + movementArea);

            g.DrawLine(Pens.Blue, p.X + movementArea, p.Y + movementArea, p.X + movementArea, p.Y - movementArea);
            g.DrawLine(Pens.Blue, p.X + movementArea, p.Y + movementArea, p.X - movementArea, p.Y + movementArea);
        }

        /// <summary>
        /// DISPLAY : draw path
        /// </summary>
        /// <param name="g"></param>
        /// <param name="path"></param>
        private void drawPath(Graphics g, Stack<Point> path)
        {
            Point lastPoint = new Point(0, 0);
            // The first enumerated point only seeds lastPoint; each later point gets a green
            // segment from its predecessor and a 6-pixel dot centred on it, so the first point
            // gets no dot.
            int i = 0;
            foreach (Point p in path)
            {
                if (i == 0 || i - 1 == path.Count)
                {
                    lastPoint = new Point(p.X, p.Y);
                }
                else
                {
                    g.DrawLine(Pens.Green, lastPoint.X, lastPoint.Y, p.X, p.Y);
                    lastPoint = new Point(p.X, p.Y);

                    Brush brush = Brushes.Green;
                    g.FillEllipse(brush, p.X - 3, p.Y - 3, 6, 6);
                }
                i++;
            }
        }
        /// <summary>
        /// Enumerates source top-first and pushes each point onto dest, so dest receives the points
        /// in reversed order on top of what it already holds; source is left as it was.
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
