/*
 * Widens the corridor boxes along one edge wherever another vertex's margin box overlaps them.
 * extendCoridors walks the inner boxes of the edge's box stack. For each box it uses
 * computeWhichVertexAreColiding to find overlapping vertices other than the edge's two endpoints,
 * using boxes from getBoxForVertice, and confirms each one again with checkEdgeBox. For each hit
 * it computes a larger size and asks the symmetric or directed extender, chosen by extenderToUser,
 * for four new corner points, which replace the box's points and size in place. checkEdgeBox reads
 * corners by Stack position, so it depends on the push order in getBoxForVertice.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using mental_maps.draw;
using mental_maps.libs;

namespace mental_maps.coridor_map
{
    static class CoridorExtender
    {
        /// <summary>
        /// Picks the widening strategy: 1 is symmetric and 2 is directed. Any other value leaves
        /// extendedPoints null, so no box is changed.
        /// </summary>
        static int extenderToUser = 1;
        /// <summary>
        /// Margin in pixels added on every side of a vertex's square when building its box, and
        /// also part of the widening amount.
        /// </summary>
        static internal int vertexArea = 10;

        internal static void extendCoridors(Graphics g, CoridorMap CoridorMap, Graph graf, DrawInterface algo, Edge edge, Stack<Coridor> edgeBoxes)
        {
            // Starts at 1 and stops before the last box, so the first and last corridor boxes are
            // never widened. With fewer than three boxes nothing happens.
            for (int i = 1; i < (edgeBoxes.Count - 1); i++)
            {
                List<int> indexes = computeWhichVertexAreColiding(g, algo, graf, edge, edgeBoxes, i);
                
                foreach (int index in indexes)
                {
                    Stack<Point> verticeBox = getBoxForVertice(algo, graf.vertices.ElementAt(index));

                    // Checked again for each vertex because an earlier vertex in this loop may
                    // already have replaced this box's points with wider ones.
                    int whichSideIsIntercetion = checkEdgeBox(g, verticeBox, edgeBoxes.ElementAt(i).points);

                    if(whichSideIsIntercetion != 0 && !edgeBoxes.ElementAt(i).isResised)
                    {
                        Console.WriteLine("pomer : " + edgeBoxes.ElementAt(i).size + "|" + (graf.vertices.ElementAt(index).size + vertexArea));
                        Console.WriteLine("nafukujem" + edgeBoxes.ElementAt(i).isResised);
                        // Index of the box corner nearest the vertex. It is drawn green and passed
                        // only to the directed extender.
                        int whichPointIsClose = CoridorExtenderHelper.findClosesPointFromEdgeBoxToVertice(graf, edgeBoxes, index, i);
                        
                        DrawPoint.drawPoint(g, edgeBoxes.ElementAt(i).points.ElementAt(whichPointIsClose), "Green");

                        // Diagonal of the vertex's square with margin, (size + vertexArea) * sqrt
                        // 2. Example: size 20 and vertexArea 10 give about 42.43, rounded to 42,
                        // so a box of size 10 gets q = 10 + 42 + 5 = 57.
                        double t = Math.Sqrt(Math.Pow(graf.vertices.ElementAt(index).size + vertexArea, 2) * 2);
                        int q = edgeBoxes.ElementAt(i).size + Convert.ToInt32(Math.Round(t)) + 5;

                        Stack<Point> extendedPoints = null;
                       
                        // vypocet rozsirenia

                        if (extenderToUser == 1)
                        {
                            extendedPoints = CoridorExtenderSymetric.extend(g, edgeBoxes.ElementAt(i), q);
                        }
                        else if (extenderToUser == 2)
                        {
                            extendedPoints = CoridorExtenderDirected.extend(g, edgeBoxes.ElementAt(i), q, whichPointIsClose);
                        }

                        // znovu preratanie šírky chodby
                        if (extendedPoints != null && extendedPoints.Count == 4)
                        {
                            // Only a four-point result is accepted. The flag stays false, so later
                            // colliding vertices in this same loop can widen the box again from
                            // the new size.
                            edgeBoxes.ElementAt(i).points = extendedPoints;
                            edgeBoxes.ElementAt(i).size = q;
                            edgeBoxes.ElementAt(i).isResised = false;

                            //kreslenie rohov rozsirenej chodby
                           if(CoridorMap.drawExtendedCorridors) { CoridorMap.drawEdgeBoxRed(g, extendedPoints); }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// vrati indexy bodov ktore su s edgeBoxom v kolizi
        /// </summary>
        internal static List<int> computeWhichVertexAreColiding(Graphics g, DrawInterface algo, Graph graf, Edge edge, Stack<Coridor> edgeBoxes, int currentEdgeBoxIndex)
        {
            List<int> indexes = new List<int>();

            for (int i = 0; i < graf.vertices.Count; i++)
            {
                // The edge's own two endpoints are never reported as collisions.
                if (i != edge.node1Index && i != edge.node2Index)
                {
                    Stack<Point> verticeBox = getBoxForVertice(algo, graf.vertices.ElementAt(i));

                    int returnValue = checkEdgeBox(g, verticeBox, edgeBoxes.ElementAt(currentEdgeBoxIndex).points);

                    // If the box is already flagged isResised, no index is added, so the result is
                    // empty.
                    if (returnValue != 0 && !edgeBoxes.ElementAt(currentEdgeBoxIndex).isResised)
                    {
                        indexes.Add(i);
                    }
                }
            }
            return indexes;
        }

        /// <summary>
        /// kontroluje body okraja vrcholovej obdlznikovej plochy ci sa nenachadzaju v obdlzniku koridoru
        /// 1 - hornu platnetnu
        /// 2 - pravu platnetnu
        /// 3 - dolnu platnetnu
        /// 4 - lavu platnetnu
        /// </summary>
        internal static int checkEdgeBox(Graphics g,Stack<Point> verticeBox, Stack<Point> edgeBox)
        {
            // Stack enumeration returns the last pushed item first, so ElementAt(0..3) are the
            // bottom-left, bottom-right, top-right and top-left corners. This loop samples the top
            // side left to right every 5 pixels, and the strict comparison leaves out the end
            // corner. Example: a vertex at (100,100) with size 20 spans 90..130, giving samples x
            // = 90, 95, ..., 125 at y = 90.
            for (int i = verticeBox.ElementAt(3).X; i < verticeBox.ElementAt(2).X; i += 5)
            {
                if (CoridorExtenderHelper.isPointInEdgeBox(new Point(i, verticeBox.ElementAt(3).Y), edgeBox))
                {
                    return 1;
                }
            }

            // Right side, sampled top to bottom.
            for (int i = verticeBox.ElementAt(2).Y; i < verticeBox.ElementAt(1).Y; i += 5)
            {
                if (CoridorExtenderHelper.isPointInEdgeBox(new Point(verticeBox.ElementAt(2).X, i), edgeBox))
                {
                    return 2;
                }
            }

            // Bottom side, sampled right to left.
            for (int i = verticeBox.ElementAt(1).X; i > verticeBox.ElementAt(0).X; i -= 5)
            {
                if (CoridorExtenderHelper.isPointInEdgeBox(new Point(i, verticeBox.ElementAt(1).Y), edgeBox))
                {
                    return 3;
                }
            }

            // Left side, sampled bottom to top.
            for (int i = verticeBox.ElementAt(0).Y; i > verticeBox.ElementAt(3).Y; i -= 5)
            {
                if (CoridorExtenderHelper.isPointInEdgeBox(new Point(verticeBox.ElementAt(0).X, i), edgeBox))
                {
                    return 4;
                }
            }
            // Only the first side with a sampled hit is reported. A result of 0 means no sample of
            // the border lies in the corridor box.
            return 0;
        }

        /// <summary>
        /// vrati stack s rohovymi bodmi rektanlu v ktorom sa nachadza vrchol
        /// </summary>
        internal static Stack<Point> getBoxForVertice(DrawInterface algo, Vertex v)
        {
            Stack<Point> verticeBox = new Stack<Point>();

            Point p1 = new Point();
            // pos is rounded to whole pixels and used as the top-left of a size-by-size square,
            // grown by vertexArea on each side.
            p1.X = Convert.ToInt32(Math.Round(v.pos[0])) - vertexArea;
            p1.Y = Convert.ToInt32(Math.Round(v.pos[1])) - vertexArea;

            Point p2 = new Point();
            p2.X = Convert.ToInt32(Math.Round(v.pos[0])) + v.size + vertexArea;
            p2.Y = Convert.ToInt32(Math.Round(v.pos[1])) - vertexArea;

            Point p3 = new Point();
            p3.X = Convert.ToInt32(Math.Round(v.pos[0])) + v.size + vertexArea;
            p3.Y = Convert.ToInt32(Math.Round(v.pos[1])) + v.size + vertexArea;

            Point p4 = new Point();
            p4.X = Convert.ToInt32(Math.Round(v.pos[0])) - vertexArea;
            p4.Y = Convert.ToInt32(Math.Round(v.pos[1])) + v.size + vertexArea;

            // checkEdgeBox's ElementAt indexes depend on this push order: top-left, top-right,
            // bottom-right, bottom-left.
            verticeBox.Push(p1);
            verticeBox.Push(p2);
            verticeBox.Push(p3);
            verticeBox.Push(p4);

            return verticeBox;
        }


    }
}
