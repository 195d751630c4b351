/*
 * Builds a route between two points by a greedy walk on a square grid whose step is radius.
 * constructPath recursively moves to the unvisited 8-neighbour with the smallest Manhattan
 * distance to the finish, avoiding cells near graph vertices other than the start and end. The
 * walk stops once a neighbour falls in the zone around the finish or after 1000 calls. While the
 * recursion unwinds it pushes only the cells where the walk changes direction, so popping the
 * stack from draw gives the start, then the turning points in walk order, then the end. The
 * visited list, path stack, direction and call counter are fields, so draw and findPath reset them
 * before each run.
 */
using geometery;
using mental_maps.libs;
using mental_maps.vertex;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace mental_maps.draw
{
    class Lee : DrawInterface
    {
        /// <summary>
        /// Passed to each visited Vertex built during draw; findPath creates its own.
        /// </summary>
        Random r = new Random();
        List<Vertex> visited = new List<Vertex>();
        public Stack<Point> path = new Stack<Point>();
        Graph graf = new Graph();

        int startXOriginal = -1;
        int startYOriginal = -1;
        int finishXOriginal = -1;
        int finishYOriginal = -1;
        /// <summary>
        /// Direction indices 0–7 from getValuedNeightboors; smer holds the direction last compared
        /// at a turn, -1 before any.
        /// </summary>
        int smer = -1;
        int novySmer = -1;
        /// <summary>
        /// Counts constructPath calls in one run; it caps the walk at 1000 calls and numbers the
        /// visited vertices.
        /// </summary>
        int counter = 0;

        /// <summary>
        /// radius is the grid step; vertexArea pads vertex boxes and, doubled, widens the finish
        /// zone.
        /// </summary>
        int radius = 10;
        int vertexArea = 10;
        int vertexSize = 10;

        private Graphics g;

        /// <summary>
        /// end is pushed before the walk and start after it, so start ends up on top of the stack.
        /// </summary>
        public Stack<Point> draw(Graphics g, Graph graf, Point start, Point end, int fieldSize)
        {
            path.Clear();
            visited.Clear();

            this.graf = graf;
            counter = 0;
            smer = -1;
            startXOriginal = start.X;
            startYOriginal = start.Y;

            finishXOriginal = end.X;
            finishYOriginal = end.Y;

            path.Push(end);
            constructPath(start.X, start.Y, end.X, end.Y, r);
            path.Push(start);
            return path;
        }

        public void constructPath(int x, int y, int finishX, int finishY, Random r)
        {
            counter++;
            bool checkForNode = true;
            // Node avoidance is switched off when the current cell already is the finish.
            if (x == finishX && y == finishY)
            {
                checkForNode = false;
            }
            int[,] valuedNeightboors = getValuedNeightboors(g, visited, x, y, checkForNode);

            bool contains = false;
            // The walk ends at this level, pushing nothing, once any neighbour is in the finish
            // zone.
            for (int i = 0; i < 8; i++)
            {
                if (checkForFinishInRadius(valuedNeightboors[i, 0], valuedNeightboors[i, 1], finishX, finishY))
                {
                    contains = true;
                }
            }

            if (!contains)
            {

                int[] values = new int[8];

                for (int i = 0; i < 8; i++)
                {
                    if (valuedNeightboors[i, 0] != -1 && valuedNeightboors[i, 1] != -1)
                    {
                        values[i] = heuresticManhattan(valuedNeightboors[i, 0], valuedNeightboors[i, 1], finishX, finishY);
                    }
                    else
                    {
                        values[i] = -1;
                    }
                }

                int index = -1;
                int smallestValue = values[0];

                // The first usable neighbour seeds the minimum and only a strictly smaller value
                // replaces it, so ties go to the lower index; for example, equal values at indices
                // 1 and 6 pick 1.
                for (int i = 0; i < 8; i++)
                {
                    if (valuedNeightboors[i, 0] != -1 && valuedNeightboors[i, 1] != -1)
                    {
                        if (index == -1)
                        {
                            smallestValue = values[i];
                            index = i;
                        }
                        if (values[i] < smallestValue && values[i] != -1)
                        {
                            smallestValue = values[i];
                            index = i;
                        }

                    }
                }

                // The cell is recorded as visited before recursing, so deeper steps cannot step
                // back onto it.
                if (index != -1 && counter < 1000)
                {
                    if (valuedNeightboors[index, 0] != -1 && valuedNeightboors[index, 1] != -1)
                    {
                        visited.Add(new Vertex(counter, valuedNeightboors[index, 0], valuedNeightboors[index, 1], r));
                        constructPath(valuedNeightboors[index, 0], valuedNeightboors[index, 1], finishX, finishY, r);

                        novySmer = index;

                        // After the recursion smer holds the direction of the next step (or -1
                        // after the deepest level), so this cell is pushed only where the
                        // direction changes; pushes happen deepest first, leaving earlier turns
                        // nearer the top.
                        if (smer != novySmer)
                        {
                            smer = novySmer;
                            path.Push(new Point(valuedNeightboors[index, 0], valuedNeightboors[index, 1]));
                        }
                    }
                }
                else
                {
                    // Reached when no neighbour is usable or 1000 calls have been made; the walk
                    // ends here without pushing.
                    Console.WriteLine("HRANA SA NENASLA!!!");
                }
            }

        }

        /// <summary>
        /// True when (x,y) lies strictly inside the padded box of any graph vertex other than those
        /// at the start or finish coordinates; a point exactly on a vertex's rounded position is
        /// not counted for that vertex. Example: a vertex at (100,100) with size 10 blocks 90 &lt;
        /// x &lt; 120 and 90 &lt; y &lt; 120.
        /// </summary>
        public bool nodeDetected(Graphics g, int x, int y)
        {
            foreach (Vertex vertex in graf.vertices)
            {
                int vertexX = (int)Math.Round(vertex.pos[0]);
                int vertexY = (int)Math.Round(vertex.pos[1]);
                bool isStartNode = false;
                if ((vertexX == startXOriginal && vertexY == startYOriginal))
                {
                    isStartNode = true;
                }

                bool isEndNode = false;
                if ((vertexX == finishXOriginal && vertexY == finishYOriginal))
                {
                    isEndNode = true;
                }

                if (x != vertexX || y != vertexY)
                {
                    int left = vertexX - vertexArea;
                    int top = vertexY - vertexArea;
                    int right = vertexX + (vertex.size + vertexArea);
                    int bottom = vertexY + (vertex.size + vertexArea);

                    if (left < x && right > x && top < y && bottom > y && !isStartNode && !isEndNode)
                    {
                        return true;
                    }
                }
            }
            return false;
        }


        /// <summary>
        /// The finish zone is a box of half-width radius + 2·vertexArea (30 with the defaults) with
        /// strict bounds, or a Manhattan distance under 2·vertexArea.
        /// </summary>
        private bool checkForFinishInRadius(int x, int y, int finishX, int finishY)
        {
            if ((x > finishX - radius - (vertexArea * 2) && x < finishX + radius + (vertexArea * 2)) && (y > finishY - radius - (vertexArea * 2) && y < finishY + radius + (vertexArea * 2)))
            {
                return true;
            }
            if (Math.Abs(x - finishX) + Math.Abs(y - finishY) < (vertexArea * 2))
            {
                return true;
            }

            return false;
        }

        private int heuresticManhattan(int x1, int y1, int x2, int y2)
        {
            int value = 0;
            value = Math.Abs(x1 - x2);
            value += Math.Abs(y1 - y2);
            return value;
        }

        /// <summary>
        /// Neighbours are ordered column by column: 0 (x−r,y−r), 1 (x−r,y), 2 (x−r,y+r), 3 (x,y−r),
        /// 4 (x,y+r), 5 (x+r,y−r), 6 (x+r,y), 7 (x+r,y+r). Visited, blocked or non-positive cells
        /// become (-1,-1).
        /// </summary>
        private int[,] getValuedNeightboors(Graphics g, List<Vertex> visited, int x, int y, bool checkForNode)
        {
            int[,] arr = new int[8, 2];
            int i = 0;
            for (int j = x - radius; j <= x + radius; j += radius)
            {
                for (int k = y - radius; k <= y + radius; k += radius)
                {
                    if (!(j == x && k == y))
                    {
                        bool isNode = false;
                        if (checkForNode)
                        {
                            isNode = nodeDetected(g, j, k);
                        }
                        if (!(containsListVertex(visited, j, k)) && !isNode && j > 0 && k > 0)
                        {
                            arr[i, 0] = j;
                            arr[i, 1] = k;
                        }
                        else
                        {
                            arr[i, 0] = -1;
                            arr[i, 1] = -1;
                        }
                        i++;
                    }
                }
            }
            return arr;
        }

        /// <summary>
        /// Matches visited vertices by their exact pos coordinates.
        /// </summary>
        private bool containsListVertex(List<Vertex> visited, int x, int y)
        {
            foreach (Vertex var in visited)
            {
                if (var.pos[0] == x && var.pos[1] == y)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Runs the walk without pushing start and end, so the stack holds only the turning cells.
        /// </summary>
        public Stack<Point> findPath(int x, int y, int finishX, int finishY)
        {
            Random r = new Random();
            path.Clear();
            visited.Clear();
            counter = 0;
            smer = -1;

            constructPath(x, y, finishX, finishY, r);

            return path;

        }

        /// <summary>
        /// Delegates to draw with a fixed fieldSize of 600.
        /// </summary>
        public Stack<Point> drawIntoPolygon(Graphics g, Graph graf, Point start, Point end, Stack<Point> Polygon)
        {
            return draw(g, graf, start, end, 600);
        }
    }
}
