using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Vellelio.GraphObjects;

namespace Vellelio.DrawAlgorithms
{
    /// <summary>
    /// Greedy walk on a lattice of step radius. Each step goes to the free neighbor nearest the
    /// finish by Manhattan distance, with no backtracking, until some neighbor lands near the
    /// finish.
    /// </summary>
    class Lee : DrawInterface
    {
        Random r = new Random();
        Graphics g = null;
        List<Vertex> visited = new List<Vertex>();
        public Stack<Point> path = new Stack<Point>();
        Graph graf = new Graph();
        int startXOriginal = -1;
        int startYOriginal = -1;
        int finishXOriginal = -1;
        int finishYOriginal = -1;
        //Number of the current direction
        int smer = -1;
        int novySmer = -1;

        /// <summary>
        /// counter caps the walk at 1000 steps, radius is the step length and vertexArea the
        /// clearance kept around vertices.
        /// </summary>
        int counter = 0; //pocet krokov
        int radius = 10; //krokovacia lista
        int vertexArea = 10; //blizkost k bodu


        /// <summary>
        /// fieldSize is not used. end goes in first and start last, so popping yields start, the
        /// turning points, then end.
        /// </summary>
        public Stack<Point> draw(Graphics g, Graph graf, Point start, Point end, int fieldSize)
        {
            path.Clear(); //vymaze celu cestu
            visited.Clear();//vymaze navstivene vrcholy na zaciatku hladania cesty
            this.graf = graf;

            counter = 0;
            smer = -1;

            startXOriginal = start.X;
            startYOriginal = start.Y;
            finishXOriginal = end.X;
            finishYOriginal = end.Y;
            path.Push(end);

            // Turning points are pushed as the recursion unwinds, so they land between end and
            // start in walk order.
            constructPath(start.X, start.Y, end.X, end.Y, r);
            path.Push(start);

            return path;
        }


        /// <summary>
        /// Each step is one recursive call, so stack depth grows with the walk, up to about 1000.
        /// </summary>
        public void constructPath(int x, int y, int finishX, int finishY, Random r)
        {

            counter++;

            bool checkForNode = true;
            if (x == finishX && y == finishY)
            {
                checkForNode = false;
            }

            //check if the cost of 8 neiborests and find the best heurestic cost
            int[,] valuedNeightboors = this.getValuedNeightboors(g, visited, x, y, checkForNode);

            //if we are approaching to the end, then exit from this recursion function, because we found the path
            bool check = false;

            for (int i = 0; i < 8; i++)
            {
                // With radius 10 and vertexArea 10, the box reaches 29 on each side of the finish
                // (strict bounds). The walk stops as soon as any neighbor gets that close.
                if (this.checkForFinishInRadius(valuedNeightboors[i, 0], valuedNeightboors[i, 1], finishX,
                    finishY))
                {
                    check = true;
                }
            }

            if (!check)
            {
                //calculate each heuristic cost
                int[] heuristic = new int[8];
                for (int i = 0; i < 8; i++)
                {
                    if (valuedNeightboors[i, 0] != -1 && valuedNeightboors[i, 1] != -1)
                    {
                        heuristic[i] = this.heuresticManhattan(valuedNeightboors[i, 0], valuedNeightboors[i, 1], finishX, finishY);
                    }
                    else
                    {
                        // -1 marks a rejected neighbor.
                        heuristic[i] = -1;
                    }
                }

                //find the lowest heuristic cost and its index
                int minIndex = -1;
                int minHeuristic = heuristic[0];
                // The first usable neighbor seeds the minimum, and only a strictly lower value
                // replaces it, so ties go to the lower index. Index order from the current point
                // is (-r,-r), (-r,0), (-r,+r), (0,-r), (0,+r), (+r,-r), (+r,0), (+r,+r), so the
                // index also names the direction.
                for (int i = 0; i < 8; i++)
                {

                    if (valuedNeightboors[i, 0] != -1 && valuedNeightboors[i, 1] != -1)
                    {
                        if (minIndex == -1)
                        {
                            minHeuristic = heuristic[i];
                            minIndex = i;
                        }
                        if (heuristic[i] < minHeuristic && heuristic[i] != -1)
                        {
                            minHeuristic = heuristic[i];
                            minIndex = i;
                        }

                    }
                }

                //using the lower heuristic value to designate the one node where it will build edge
                if (minIndex != -1 && counter < 1000)
                {
                    if (valuedNeightboors[minIndex, 0] != -1 && valuedNeightboors[minIndex, 1] != -1)
                    {
                        // Marking the target visited before recursing stops later steps from
                        // landing on it again.
                        visited.Add(new Vertex(counter, valuedNeightboors[minIndex, 0], valuedNeightboors[minIndex, 1], r));

                        constructPath(valuedNeightboors[minIndex, 0], valuedNeightboors[minIndex, 1], finishX,
                         finishY, r);
                        //fill the path Stack, filter the path references
                        novySmer = minIndex;
                        // Frames unwind deepest first, so only the last point of each straight
                        // run, the corner, is pushed. smer carries the direction between frames
                        // and must be reset before each search.
                        if (smer != novySmer)
                        {
                            smer = novySmer;
                            path.Push(new Point(valuedNeightboors[minIndex, 0], valuedNeightboors[minIndex, 1]));
                        }
                    }
                }
                else
                {

                    Console.WriteLine("HRANA SA NENASLA!!!");
                }

            }
        }


        /// <summary>
        /// Detect the vertex in point x,y. If we are in the area where located some vertex it will return true, otherwise false.
        /// </summary>
        /// <param name="g">reference to graphics</param>
        /// <param name="x">point position in x</param>
        /// <param name="y">point position in y</param>
        /// <returns>status of node detection, it true we detect some node</returns>
        public bool nodeDetected(Graphics g, int x, int y)
        {

            foreach (Vertex v in graf.vertices)
            {
                int x1 = (int)Math.Round(v.pos[0]);
                int y1 = (int)Math.Round(v.pos[1]);
                bool isStart = false;
                if (x1 == startXOriginal && y1 == startYOriginal)
                {
                    isStart = true;
                }
                bool isFinish = false;
                if (x1 == finishXOriginal && y1 == finishYOriginal)
                {
                    isFinish = true;
                }

                // The vertex sitting exactly on (x, y) is skipped, so standing on a vertex does
                // not count as blocked by it.
                if (x == x1 && y == y1)
                {
                    continue;
                }


                //zisti ci je v blizkosti uzla
                int startX = x1 - vertexArea;
                int startY = y1 - vertexArea;

                int finishX = x1 + v.size + vertexArea;
                int finishY = y1 + v.size + vertexArea;

                // if go on the start or end point then continue

                if (startX < x && finishX > x && startY < y && finishY > y && !isStart && !isFinish)
                {
                    return true;
                }
            }
            return false;
        }



        /// <summary>
        /// Check the area of neightboors, if we are aproaching to the finish point then return true, otherwise false.
        /// </summary>
        /// <param name="x">point position in x</param>
        /// <param name="y">point position in y</param>
        /// <param name="finishX">finish point in x</param>
        /// <param name="finishY">finish point in y</param>
        /// <returns>true if we are near to end, otherwise false</returns>
        private bool checkForFinishInRadius(int x, int y, int finishX, int finishY)
        {

            if (x > finishX - this.radius - this.vertexArea * 2 && x < finishX + this.radius + this.vertexArea * 2
&& (y > finishY - this.radius - this.vertexArea * 2 && y < finishY + this.radius + this.vertexArea * 2))
            {
                return true;
            }

            //reduce number of vertex visiting
            //calculate manhattan distance to look that we are very near
            else if (Math.Abs(x - finishX) + Math.Abs(y - finishY) < (vertexArea * 2))
            {
                return true;
            }


            return false;
        }

        /// <summary>
        /// Calculate the distance between [x1,y1] and [x2,y2] points using Manhattan style method. 
        /// </summary>
        /// <param name="x1">first point position in x</param>
        /// <param name="y1">first point position in y</param>
        /// <param name="x2">second point position in x</param>
        /// <param name="y2">second point position in y</param>
        /// <returns>status of Manhattan distance calculation</returns>
        private int heuresticManhattan(int x1, int y1, int x2, int y2)
        {
            //Manhattan metrik
            int heuristic = 0;
            heuristic = Math.Abs(x1 - x2);
            heuristic += Math.Abs(y1 - y2);

            return heuristic;
        }



        /// <summary>
        /// Select the not visited and empty nodes in radius field around x,y position 
        /// </summary>
        /// <param name="visited">List of visited nodesNodes</param>
        /// <param name="x">point position in x</param>
        /// <param name="y">point position in y</param>
        /// <returns>list of neighbor nodes</returns>
        private int[,] getValuedNeightboors(Graphics g, List<Vertex> visited, int x, int y, bool checkForNode)
        {
            //array for saving the distance
            int[,] neightboors = new int[8, 2];
            int j = 0;
            for (int i = x - radius; i <= x + radius;
                i = i + radius)
            {
                for (int o = y - radius; o <= y + radius;
                    o = o + radius)
                {
                    //if we are in the middle, then skip this loop
                    if (i == x && o == y)
                    {
                        continue;
                    }


                    // detect node
                    bool nodeStatus = false;
                    if (checkForNode)
                    {
                        nodeStatus = this.nodeDetected(g, i, o);
                    }

                    // recorrection of j
                    if (!this.containsListVertex(visited, i, o) && nodeStatus == false
                        && i > 0 && o > 0)
                    {
                        neightboors[j, 0] = i;
                        neightboors[j, 1] = o;

                    }
                    else
                    {
                        neightboors[j, 0] = -1;
                        neightboors[j, 1] = -1;
                    }
                    j++;

                }
            }
            return neightboors;
        }

        /// <summary>
        /// Check for every vertex in the visited List that if the vertex with position [x,y] was visited. Return true if vertex was visited.
        /// </summary>
        /// <param name="visited">List of all visited nodes</param>
        /// <param name="x">point position in x</param>
        /// <param name="y">point position in y</param>
        /// <returns>state of node vertex</returns>
        private bool containsListVertex(List<Vertex> visited, int x, int y)
        {
            //zisti ci vertex uz je v Liste, pokial ano tak vrati true
            foreach (Vertex v in visited)
            {
                // Exact equality, so only points on the same lattice as earlier steps match.
                if (v.pos[0] == x && v.pos[1] == y)
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Unlike draw, this pushes neither start nor finish and leaves graf and the original
        /// start/finish untouched. Vertex detection therefore uses those from the last draw call.
        /// </summary>
        public Stack<Point> findPath(int x, int y, int finishX, int finishY)
        {
            Random r = new Random();
            path.Clear();
            visited.Clear();
            counter = 0;
            smer = -1;
            this.constructPath(x, y, finishX, finishY, r);
            return path;
        }

        public Stack<Point> drawIntoPolygon(Graphics g, Graph graf, Point start, Point end, Stack<Point> Polygon)
        {
            return this.draw(g, graf, start, end, 600);
        }
    }
}
