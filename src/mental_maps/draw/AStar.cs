using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using geometery.AlphaHull.Geometry;
using mental_maps;
using mental_maps.geometry;
using mental_maps.libs;

namespace mental_maps.draw
{
    /// <summary>
    /// A* search on a pixel grid. The found route is kept in the path field, which each search
    /// clears and refills, so one instance runs one search at a time.
    /// </summary>
    class AStar : DrawInterface
    {
        Stack<Point> path = new Stack<Point>();
        Stack<Point> polygon = new Stack<Point>();
        /// <summary>
        /// Passed to neighbor generation. Twice this value is the goal tolerance on each axis, so
        /// 15 gives end ±30.
        /// </summary>
        public int granul = 15;
        /// <summary>
        /// Assigns the caller's stack by reference for the neighbor lookup, then clears it. The
        /// caller's stack comes back empty, and later draw calls run with no polygon.
        /// </summary>
        public Stack<Point> drawIntoPolygon(Graphics g, Graph graf, Point start, Point end, Stack<Point> Polygon)
        {
            polygon = Polygon;
            path = draw(g, graf, start, end, 600);
            polygon.Clear();
            return path;
        }
        public Stack<Point> draw(Graphics g, Graph graf, Point start, Point end, int fieldSize)
        {
            // reconstruct_path pushes into this field, so points from the previous search must go
            // first.
            path.Clear();
            fieldSize = 1000;
            List<Point> closeSet = new List<Point>();  //The set of nodes already evaluated.
            List<Point> openSet = new List<Point>();   //The set of tentative nodes to be evaluated.

            openSet.Add(start);                //Add the starting point to the open set of nodes to be evaluated.
            // Grids are 1000x1000, so start, end and every neighbor must lie in 0..999 on both
            // axes or indexing throws. [..,0] holds the predecessor's X and [..,1] its Y. An unset
            // cell reads (0,0).
            int[,,] cameFrom = new int[fieldSize, fieldSize, 2];   //The map of navigated nodes
            int[,] g_score = new int[fieldSize, fieldSize];       //Cost from start along best known path.
            int[,] h_score = new int[fieldSize, fieldSize];       //Estimated cost from a node to end
            int[,] f_score = new int[fieldSize, fieldSize];      //Estimated total cost from start to finish through node n: f_score=g_score+h_score

            g_score[start.X, start.Y] = 0;              //Cost from start along best known path.
            h_score[start.X, start.Y] = TwoPoints.manhatan_distance(start, end);
            f_score[start.X, start.Y] = g_score[start.X, start.Y] + h_score[start.X, start.Y];

            while (openSet.Count() != 0)
            {
                Point current = findInOpenSetWithLowestFScore(openSet, f_score);
                if (current.X == -1 || current.Y == -1)
                {
                    continue;
                }
                // Any node inside the square end ±2*granul counts as arrival. The exact end point
                // need not be reached.
                if (current.X >= end.X - granul * 2 && current.X <= end.X + granul * 2 && current.Y >= end.Y - granul * 2 && current.Y <= end.Y + granul * 2)
                {
                    Console.WriteLine(cameFrom[end.X, end.Y, 0] + " || " + cameFrom[end.X, end.Y, 1]);
                    // Resets the depth counter that caps reconstruct_path.
                    t = 0;
                    // (0,0) means no predecessor was stored for end. A real predecessor at (0,0)
                    // looks the same. The path then stays empty and the result is just start and
                    // end.
                    if (cameFrom[end.X, end.Y, 0] == 0 && cameFrom[end.X, end.Y, 1] == 0)
                    {
                    }
                    else
                    {
                        // The walk starts from end's predecessor. Start itself is never pushed, so
                        // the top of the stack is the node next to end.
                        reconstruct_path(cameFrom, new Point(cameFrom[end.X, end.Y, 0], cameFrom[end.X, end.Y, 1]), start);
                    }
                    path = compactPath(g, path, end);
                    // Pushed last so it pops first. The stack then pops in order from start
                    // towards end.
                    path.Push(start);
                    Console.WriteLine(start.X + "|" + start.Y);
                    return path;
                }
                ListHelper.removePointFromList(openSet, current);           //Remove the current node from the open set of nodes to be evaluated.
                closeSet.Add(current);                                      //Add the current node to the set of evaluated nodes.
                int[,] neighbor_nodes = AStarNeighbor.getNeighborNodes(g, graf, start, end, current, fieldSize, granul, polygon);

                for (var i = 0; i < 8; ++i)                   //For each neighbor node repeat the search until no neighbors left.
                {
                    // -1 marks an unused neighbor slot. The loop expects exactly 8 rows.
                    if (neighbor_nodes[i,0]!= -1 && neighbor_nodes[i,1] != -1)                           //Make sure that the node is valid
                    {
                        if (ListHelper.isPointInList(closeSet, new Point(neighbor_nodes[i, 0], neighbor_nodes[i, 1])))      //Ignore this node if we have already processed it.
                        {
                            continue;
                        }

                        // Manhattan step cost. A diagonal offset of (15,15) costs 30, the same as
                        // two straight steps.
                        int distance = Math.Abs(current.X - neighbor_nodes[i, 0]) + Math.Abs(current.Y - neighbor_nodes[i, 1]);  //The tentative g_score of this node/ neighbour.
                        int tentative_g_score = g_score[current.X, current.Y] + distance;                  //The tentative g_score of this node/ neighbour.
                        bool isBetter;                                                          //1 if the neighbor is a better path than the current path

                        if (!ListHelper.isPointInList(openSet, new Point(neighbor_nodes[i, 0], neighbor_nodes[i, 1])))             //Process the node
                        {
                            openSet.Add(new Point(neighbor_nodes[i, 0], neighbor_nodes[i, 1]));                                           //Find any new nodes to process.
                            isBetter = true;                                                     //If we haven't at this node before it must be the best path so far.
                        }
                        else if (tentative_g_score < g_score[neighbor_nodes[i, 0], neighbor_nodes[i, 1]])
                        {
                            isBetter = true;                                                     //This path is the best until now. Record it!
                        }
                        else
                        {
                            isBetter = false;
                        }

                        if (isBetter)
                        {
                            // Neighbors inside the goal square store their predecessor on the end
                            // cell, not their own. The last such improvement decides where the
                            // rebuilt path enters the goal.
                            if (neighbor_nodes[i, 0] >= end.X - granul * 2 && neighbor_nodes[i, 0] <= end.X + granul * 2 && neighbor_nodes[i, 1] >= end.Y - granul * 2 && neighbor_nodes[i, 1] <= end.Y + granul * 2)
                            {
                                cameFrom[end.X, end.Y, 0] = current.X;
                                cameFrom[end.X, end.Y, 1] = current.Y;
                            }
                            else
                            {
                                cameFrom[neighbor_nodes[i, 0], neighbor_nodes[i, 1], 0] = current.X;
                                cameFrom[neighbor_nodes[i, 0], neighbor_nodes[i, 1], 1] = current.Y;
                            }
                            g_score[neighbor_nodes[i, 0], neighbor_nodes[i, 1]] = tentative_g_score;        //G score is the movement cost to move from the starting point to a given square on the grid
                            h_score[neighbor_nodes[i, 0], neighbor_nodes[i, 1]] = TwoPoints.manhatan_distance(new Point(neighbor_nodes[i, 0], neighbor_nodes[i, 1]), end);    //H score is the estimated movement cost to move from that given square on the grid to the final destination, point B.
                            f_score[neighbor_nodes[i, 0], neighbor_nodes[i, 1]] = g_score[neighbor_nodes[i, 0], neighbor_nodes[i, 1]] + h_score[neighbor_nodes[i, 0], neighbor_nodes[i, 1]];    //F score is the sum of G and H.
                            //It decides if we should take a certain path or keep looking
                        }
                    }
                }
            }


            // The open set ran out before any node entered the goal square.
            return new Stack<Point>();
        }

        bool allowCompact = true;
        int t = 0;
        /// <summary>
        /// Recursive walk back to start. After 1000 calls the deepest frames push nothing, so only
        /// the 1000 nodes nearest the goal are kept. This also ends the walk if the chain never
        /// reaches start.
        /// </summary>
        void reconstruct_path(int[,,] came_from, Point current_node, Point start)
        {
            t++;
            if (t > 1000)
            {
            }
            else
            {
                if (start.X == current_node.X && start.Y == current_node.Y)
                {
                    return;
                }
                reconstruct_path(came_from, new Point(came_from[current_node.X, current_node.Y, 0], came_from[current_node.X, current_node.Y, 1]), start);
                path.Push(current_node);
            }
        }

        /// <summary>
        /// Keeps only points where direction changes. way 1..8 encodes the signs of dy and dx from
        /// first to second. Example: (100,100),(85,100),(70,100),(70,85) gives ways 5,5,7, so
        /// (100,100) and (70,100) are kept. An empty path yields just end. The bottom element only
        /// acts as second and is never pushed.
        /// </summary>
        Stack<Point> compactPath(Graphics g, Stack<Point> path, Point end)
        {
            Stack<Point> newpath = new Stack<Point>();
            newpath.Push(end);
            int oldWay = -1;
            int way = -1;
            for (int i = 1; i < path.Count; i++)
            {
                Point first = path.ElementAt(i - 1);
                Point second = path.ElementAt(i);
                if (first.Y < second.Y)
                {
                    if (first.X < second.X)
                    {
                        way = 1;
                    }
                    else if (first.X == second.X)
                    {
                        way = 2;
                    }
                    else
                    {
                        way = 3;
                    }
                }
                else if (first.Y == second.Y)
                {
                    if (first.X < second.X)
                    {
                        way = 4;
                    }
                    else
                    {
                        way = 5;
                    }
                }
                else
                {
                    if (first.X < second.X)
                    {
                        way = 6;
                    }
                    else if (first.X == second.X)
                    {
                        way = 7;
                    }
                    else
                    {
                        way = 8;
                    }
                }
                // With allowCompact false, every point is kept.
                if (oldWay != way || !allowCompact)
                {
                    newpath.Push(new Point(first.X, first.Y));
                }
                oldWay = way;
            }
            return newpath;
        }

        /// <summary>
        /// Linear scan. Strict &lt; means the earliest entry wins a tie. Scores of 99999999 or more
        /// are never picked. An empty set gives (-1,-1).
        /// </summary>
        Point findInOpenSetWithLowestFScore(List<Point> openset, int[,] f_score)
        {
            int point = -1;
            int min = 99999999;
            for (int i = 0; i < openset.Count; i++)
            {
                if (f_score[openset.ElementAt(i).X, openset.ElementAt(i).Y] < min)
                {
                    point = i;
                    min = f_score[openset.ElementAt(i).X, openset.ElementAt(i).Y];
                }
            }
            if (point != -1)
            {
                return openset.ElementAt(point);
            }
            else
                return new Point(-1, -1);
        }
    }
}
