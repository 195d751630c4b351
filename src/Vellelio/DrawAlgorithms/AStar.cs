/*
 * Finds a grid route between two points with an A* search and turns it into a short list of corner
 * points for drawing. draw runs the search over arrays sized by Config.fieldSize and asks
 * AStarNeighbor for eight candidate cells around each node. Once a node lands within twice granul
 * of the goal, reconstruct_path follows the came_from parent links back to start, pushing into the
 * shared path field, and compactPath keeps only the points where the direction changes.
 * drawIntoPolygon loads the polygon field for one search and clears it afterwards, so plain draw
 * calls pass an empty polygon to the neighbour lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Vellelio.GraphObjects;
using Vellelio.Configs;
using Vellelio.Libs.Geometry;
using Vellelio.Debug;
using Vellelio.Libs;
using Vellelio.DrawAlgorithms.Lib;

namespace Vellelio.DrawAlgorithms
{
    class AStar : DrawInterface
    {
        /// <summary>
        /// Shared by draw, reconstruct_path (which pushes into it) and the caller: draw returns
        /// this same object, so the next draw call clears the stack a caller may still hold.
        /// </summary>
        private Stack<Point> path = new Stack<Point>();
        private Stack<Point> polygon = new Stack<Point>();
        /// <summary>
        /// Sets the goal box: any node within granul * 2 (10 with the default 5) of end on both
        /// axes counts as reaching it; also passed to the neighbour lookup.
        /// </summary>
        public int granul = 5;
        private bool allowCompact = true;


        public Stack<Point> drawIntoPolygon(Graphics g, Graph graf, Point start, Point end, Stack<Point> Polygon)
        {
            // The polygon stays set only for the draw call below and is cleared afterwards.
            StackHelper.copyStackToStack(Polygon, polygon);
            // The 600 has no effect because draw replaces fieldSize with Config.fieldSize.
            path = this.draw(g, graf, start, end, 600);
            polygon.Clear();
            return path;
        }


        /// <summary>
        /// t counts reconstruct_path calls so its recursion can stop past 1000; r counts search
        /// iterations.
        /// </summary>
        private int t = 0;
        private int r = 0;
        /// <summary>
        /// ----------------- Š T A R T -----------------
        /// Pseudokod pre algoritmus A Hviezde    - algoritmus A Hviezde nájde najkratšiu 
        /// cestu dvojicou uzlov, ktoré sú zadané ako vstup algoritmu.
        ///  P(a,b) → m     - m je najkratšia cesta z uzla a do uzla b
        ///         cestaPridaj(a, 0, null)
        ///         cestyDošlé <- Ø
        ///         while prázdny(zoznamCiest) = NEPRAVDA and r < r_max
        ///             r <- r + 1
        ///             s <- najlepšaCesta(zoznamCiest)
        ///             while súbor(uzly(s).koniec) < p
        ///                 c <- uzly(s)
        ///                 if c = b then   - vráti cestu do cieľového bodu
        ///                     return (s,e)
        ///                 end if
        ///                 zmažCestu(zoznamCiest,s)
        ///                 for každé y in súbor({susedné_uzly(c) - already_in_Path(s)}) do
        ///                     if y ∈ cestyDošlé then
        ///                         key ← cestaPridaj(cestaPridajUzol(s,y),step(s) + 1)
        ///                         zoznamCiest <- zoznamCiest ∪{key}
        ///                     end if
        ///                 end for
        ///             end while
        ///         end while
        ///  return Ø                  - ak žiadna cesta neexituje tak vráti prázdnu množinu
        /// ----------------- Š T O P -----------------
        /// </summary>
        public Stack<Point> draw(Graphics g, Graph graf, Point start, Point end, int fieldSize)
        {
            path.Clear();
            // The argument is discarded; all arrays and bounds checks use Config.fieldSize, so
            // start and end must lie below it on both axes or the array indexing throws.
            fieldSize = Config.fieldSize;
            List<Point> closedset = new List<Point>();
            List<Point> openset = new List<Point>();
            openset.Add(start);

            // came_from[x, y, 0..1] holds the X and Y of the node a cell was reached from; a pair
            // of zeros is read as no parent, so a parent at (0,0) cannot be told apart from none.
            int[, ,] came_from = new int[fieldSize, fieldSize, 2];

            int[,] g_score = new int[fieldSize, fieldSize];
            int[,] h_score = new int[fieldSize, fieldSize];
            int[,] f_score = new int[fieldSize, fieldSize];

            // Cost from start along best known path.
            g_score[start.X, start.Y] = 0;

            // Estimated distance between two nodes
            h_score[start.X, start.Y] = TwoPoints.manhatan_distance(start, end);

            // Estimated total cost from start to goal through y.
            f_score[start.X, start.Y] = g_score[start.X, start.Y] + h_score[start.X, start.Y];
            r = 0;
            // Ends when the open set is empty or after 3001 iterations (r is checked before it is
            // incremented), returning an empty stack in both cases.
            while (openset.Count() != 0 && r <= 3000)
            {
                r++;
                Point current = findInOpenSetWithLowestFScore(openset, f_score, end);

                // (-1,-1) means no open node lies inside the field; the open set is then left
                // unchanged, so the loop runs on until the iteration cap.
                if (current.X != -1 && current.Y != -1)
                {
                    // The goal test is a square box, not equality: with granul 5 and end
                    // (100,100), any current from (90,90) to (110,110) ends the search.
                    if (current.X >= end.X - granul * 2 && current.X <= end.X + granul * 2
                        && current.Y >= end.Y - granul * 2 && current.Y <= end.Y + granul * 2)
                    {
                        t = 0;
                        // end gets a parent only when some neighbour fell inside the goal box; if
                        // start itself is in the box, the search ends on the first iteration with
                        // no parent, the path stays empty and the result is just start and end.
                        if (came_from[end.X, end.Y, 0] == 0 && came_from[end.X, end.Y, 1] == 0)
                        {

                            //ak sme nenasli cestu 
                        }
                        else
                        {
                            // Starts from the parent recorded for end, not from end itself;
                            // compactPath adds end.
                            this.reconstruct_path(g, came_from, new Point(came_from[end.X, end.Y, 0], came_from[end.X, end.Y, 1]), start);
                        }

                        // path runs from the node nearest end at the top down to the first step
                        // after start; compactPath reverses it and start is pushed last, so
                        // popping yields start first and end last.
                        this.path = this.compactPath(this.path, end);
                        this.path.Push(start);

                        return this.path;
                    }

                    ListHelper.removePointFromList(openset, current);
                    closedset.Add(current);
                    // Returns eight [x, y] rows, with -1 marking an unusable slot; the polygon
                    // field is passed along.
                    int[,] neighbor_nodes = AStarNeighbor.getNeighborNodes(g, graf, start, end, current, fieldSize, this.granul, this.polygon);
                    for (int i = 0; i < 8; i++)
                    {
                        if (neighbor_nodes[i, 0] != -1 && neighbor_nodes[i, 1] != -1 && neighbor_nodes[i, 0] < Config.fieldSize && neighbor_nodes[i, 1] < Config.fieldSize)
                        {
                            if (ListHelper.isPointInList(closedset, new Point(neighbor_nodes[i, 0], neighbor_nodes[i, 1])))
                            { // Ignore the neighbor which is already evaluated.
                                continue;
                            }

                            // Step cost is the Manhattan length of the move, so a diagonal move of
                            // d on both axes costs 2d, the same measure as the heuristic.
                            int cost = Math.Abs(current.X - neighbor_nodes[i, 0]) + Math.Abs(current.Y - neighbor_nodes[i, 1]);
                            int tentative_g_score = g_score[current.X, current.Y] + cost;

                            // Discover a new node
                            bool tentative_is_better;
                            // A cell seen for the first time is always accepted; a cell already
                            // open is updated only on a strictly lower g score.
                            if (!ListHelper.isPointInList(openset, new Point(neighbor_nodes[i, 0], neighbor_nodes[i, 1])))
                            {
                                openset.Add(new Point(neighbor_nodes[i, 0], neighbor_nodes[i, 1]));
                                tentative_is_better = true;
                            }
                            else if (tentative_g_score < g_score[neighbor_nodes[i, 0], neighbor_nodes[i, 1]])
                            {//this path is better than the previous one.
                                tentative_is_better = true;
                            }
                            else
                                tentative_is_better = false;

                            if (tentative_is_better == true)
                            {
                                // A neighbour inside the goal box stores its parent under end's
                                // cell rather than its own, which is where the reconstruction
                                // starts; a later better neighbour in the box overwrites it.
                                if (neighbor_nodes[i, 0] >= end.X - granul * 2 && neighbor_nodes[i, 0] <= end.X + granul * 2
                                    && neighbor_nodes[i, 1] >= end.Y - granul * 2 && neighbor_nodes[i, 1] <= end.Y + granul * 2)
                                {
                                    came_from[end.X, end.Y, 0] = current.X;
                                    came_from[end.X, end.Y, 1] = current.Y;
                                }
                                else
                                {
                                    came_from[neighbor_nodes[i, 0], neighbor_nodes[i, 1], 0] = current.X;
                                    came_from[neighbor_nodes[i, 0], neighbor_nodes[i, 1], 1] = current.Y;
                                }
                                // Scores still go under the neighbour's own cell, so it is ranked
                                // in the open set like any other node.
                                g_score[neighbor_nodes[i, 0], neighbor_nodes[i, 1]] = tentative_g_score;
                                h_score[neighbor_nodes[i, 0], neighbor_nodes[i, 1]] = TwoPoints.manhatan_distance(new Point(neighbor_nodes[i, 0], neighbor_nodes[i, 1]), end);
                                f_score[neighbor_nodes[i, 0], neighbor_nodes[i, 1]] = g_score[neighbor_nodes[i, 0], neighbor_nodes[i, 1]] + h_score[neighbor_nodes[i, 0], neighbor_nodes[i, 1]];
                            }
                        }
                    }
                }
            }

            return new Stack<Point>();
        }

        /// <summary>
        /// Recurses along came_from until it reaches start, then pushes each node while unwinding,
        /// so the node nearest start is pushed first and current_node last; start is not pushed.
        /// Past 1000 calls a call pushes nothing and the recursion stops, so only the nodes from
        /// the first 1000 calls, those nearest end, enter the path.
        /// </summary>
        private void reconstruct_path(Graphics g, int[, ,] came_from, Point current_node, Point start)
        {
            //Collect the path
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
                reconstruct_path(g, came_from, new Point(came_from[current_node.X, current_node.Y, 0], came_from[current_node.X, current_node.Y, 1]), start);
                path.Push(current_node);
            }
        }

        /// <summary>
        /// Codes each step's direction 1 to 8 from the signs of dX and dY and pushes p1 whenever
        /// the direction differs from the last step. Example, top to bottom
        /// (20,10),(15,10),(10,10),(10,5): steps give 5, 5, 7, so (20,10) and (10,10) are pushed;
        /// the last element is never a p1 and is dropped. The result pops as (10,10),(20,10),end.
        /// </summary>
        private Stack<Point> compactPath(Stack<Point> path, Point end)
        {
            Stack<Point> result = new Stack<Point>();
            // end is pushed first so it pops last; an input of zero or one element returns only
            // end.
            result.Push(end);
            int prev_dir = -1;
            int new_dir = -1;

            for (int i = 1; i < path.Count; i++)
            {

                // ElementAt on a Stack enumerates from the top, so index 0 is the most recently
                // pushed node, and each call walks the stack again.
                Point p1 = path.ElementAt(i - 1);
                Point p2 = path.ElementAt(i);
                //Find the next direction
                if (p1.Y < p2.Y)
                {
                    if (p1.X < p2.X)
                        new_dir = 1;
                    else
                        if (p1.X == p2.X)
                            new_dir = 2;
                        else
                            new_dir = 3;
                }
                else
                    if (p1.Y == p2.Y)
                    {
                        if (p1.X < p2.X)
                            new_dir = 4;
                        else
                            new_dir = 5;
                    }
                    else
                    { //node1->Y > node2->Y
                        if (p1.X < p2.X)
                            new_dir = 6;
                        else
                            if (p1.X == p2.X)
                                new_dir = 7;
                            else
                                new_dir = 8;
                    }

                // prev_dir starts at -1, so the first p1, the point next to end, is always kept;
                // with allowCompact false every p1 is kept.
                if (prev_dir != new_dir || allowCompact == false)
                    result.Push(new Point(p1.X, p1.Y));
                prev_dir = new_dir;
            }

            return result;
        }

        /// <summary>
        /// Two passes over the open nodes inside the field: the first finds the lowest f score, the
        /// second picks, among nodes sharing it, the one with the smallest Manhattan distance to
        /// goal, the earliest on ties. Example: f 40 at distance 20 and f 40 at distance 10 gives
        /// the second.
        /// </summary>
        private Point findInOpenSetWithLowestFScore(List<Point> openset, int[,] f_score, Point goal)
        {
            //Find the node_in_set_with_lowest_f_score
            int node_position = -1;
            // A node whose f score is at or above this starting value is never chosen.
            int lowest_f_score = 99999999;
            for (int i = 0; i < openset.Count; i++)
            {
                if (openset.ElementAt(i).X < Config.fieldSize && openset.ElementAt(i).Y < Config.fieldSize)
                {
                    if (f_score[openset.ElementAt(i).X, openset.ElementAt(i).Y] < lowest_f_score)
                    {
                        node_position = i;
                        lowest_f_score = f_score[openset.ElementAt(i).X, openset.ElementAt(i).Y];
                    }
                }
            }
            int min_h = int.MaxValue;

            //Find the closest one node to target.
            for (int i = 0; i < openset.Count; i++)
            {
                if (openset.ElementAt(i).X < Config.fieldSize && openset.ElementAt(i).Y < Config.fieldSize)
                {
                    Point node = openset.ElementAt(i);
                    if (f_score[node.X, node.Y] == lowest_f_score)
                    {
                        if (TwoPoints.manhatan_distance(new Point(node.X, node.Y), goal) < min_h)
                        {
                            node_position = i;
                            min_h = TwoPoints.manhatan_distance(new Point(node.X, node.Y), goal);
                        }
                    }
                }

            }

            // Stays -1 only when no open node lies inside the field or every f score reaches the
            // starting value.
            if (node_position != -1)
                return openset.ElementAt(node_position);
            else
                return new Point(-1, -1);
        }

    }
}
