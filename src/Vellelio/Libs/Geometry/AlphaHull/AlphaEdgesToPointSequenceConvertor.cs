/*
 * Turns the boundary edges of an alpha shape into one ordered point path and draws it.
 * processAlfaEdgesToPoints runs convert on the left and right half-hull stacks. convert keeps only
 * points that are endpoints of some alpha edge and chains them by nearest Manhattan neighbour.
 * Both chains are then pushed onto one stack. Edges hold indices into the full point stack, and
 * the static flags switch the debug drawing done on the Graphics.
 */
using Edge = Vellelio.Libs.Geometry.AlphaHull.Geometry.Edge;
using Vellelio.MentalMap.CoridorObjects;
using Vellelio.Libs.Drawing;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;


namespace Vellelio.Libs.Geometry.AlphaHull
{
    static class AlphaEdgesToPointSequenceConvertor
    {
        /// <summary>
        /// When set, convert marks each ordered result point; coloredPoints then cycles red, blue
        /// and green by position instead of plain red.
        /// </summary>
        static bool showPoints = true;
        /// <summary>
        /// Marks every incoming half-hull point in pink before filtering, so dropped points stay
        /// visible.
        /// </summary>
        static bool showFiltredPoints = true;
        /// <summary>
        /// Enables the translucent pink fill of the final polygon.
        /// </summary>
        static bool showPoligon = true;
        static bool coloredPoints = false;
        internal static Stack<Point> processAlfaEdgesToPoints(Graphics g, Stack<Point> poly, List<Edge> edges, Stack<Coridor> edgeBoxes,Stack<CoridorPoint> coridorPolyLeft,  Stack<CoridorPoint> coridorPolyRight)
        {

            List<CoridorPoint> p1 = convert(g, coridorPolyLeft, poly, edges, edgeBoxes);
            List<CoridorPoint> p2 = convert(g, coridorPolyRight, poly, edges, edgeBoxes);
            // Left points are pushed before right ones, so enumerating or ToArray yields the right
            // half reversed, then the left half reversed. Example: left A,B and right C,D give
            // D,C,B,A.
            Stack<Point> result = new Stack<Point>();
            int i = 0;
            foreach (CoridorPoint p in p1)
            { 

                result.Push(new Point(p.X, p.Y));
                i++;
            }
            foreach (CoridorPoint p in p2)
            {
                result.Push(new Point(p.X, p.Y));
            }
            // A polygon needs at least three vertices; shorter results only get the path drawn.
            if (showPoligon && result.Count >= 3)
            {
                using (SolidBrush brush = new SolidBrush(ColorTransformer.Color2Transparent(Color.Pink)))
                    g.FillPolygon(brush, result.ToArray());
            }
            DrawPath.simple(g, result);
            return result;


        }
        //        конвертирует лучи - край полигона в упорядоченную последовательноть направленную на обход по часовой стрелке
        internal static List<CoridorPoint> convert(Graphics g,Stack<CoridorPoint> pointsOfHalfHull, Stack<Point> pointsAll, List<Edge> edges, Stack<Coridor> edgeBoxes)
        {
            List<CoridorPoint> srcPointList = new List<CoridorPoint>();
            List<CoridorPoint> result = new List<CoridorPoint>();
            // Stack enumeration starts at the top, so srcPointList keeps that order and its first
            // element starts the chain.
            foreach (CoridorPoint p in pointsOfHalfHull)
            {
                
                if (showFiltredPoints)
                {
                    DrawPoint.drawPoint(g, p, "Pink");
                }
                if (isPointInSomeEdge(p, pointsAll, edges))
                {
                    srcPointList.Add(p);
                }
            }
            if (srcPointList.Count == 0)
                return result;
            result.Add(srcPointList.ElementAt(0));
            CoridorPoint lastPointToMatch = srcPointList.ElementAt(0);
            Console.WriteLine("x");

            // Greedy nearest-neighbour walk: each pass adds the unused point closest to the last
            // added one, so at most Count-1 points follow the start. Example: kept A(0,0), B(5,0),
            // C(1,1) are at distances 5 and 2 from A, so C comes next, then B.
            for (int i = 1; i < srcPointList.Count; i++)
            {
                int indexWithMinimalDistance = -1;
                double distanceTemp = 9999999; 
                // Index 0 is skipped because it is already the start point; points already in
                // result are rejected by the membership check.
                for(int j =1; j < srcPointList.Count; j++)
                { 
                    CoridorPoint current = srcPointList.ElementAt(j);
                    
                   double d =  TwoPoints.manhatan_distance(lastPointToMatch, current);
                   if (d < distanceTemp && !ListHelper.isPointInList(result, current))
                    {
                        distanceTemp = d;
                        indexWithMinimalDistance = j;
                    }
                }
                // If no candidate remains, this pass and every later one add nothing.
                if (indexWithMinimalDistance != -1)
                {
                    result.Add(srcPointList.ElementAt(indexWithMinimalDistance));
                    lastPointToMatch = srcPointList.ElementAt(indexWithMinimalDistance);
                    // The chain stops early once it reaches the point at position 1 or 2 of the
                    // top corridor box; First throws if edgeBoxes is empty here.
                    if (edgeBoxes.First().points.ElementAt(2).X == lastPointToMatch.X &&
                      edgeBoxes.First().points.ElementAt(2).Y == lastPointToMatch.Y
                      ||
                      edgeBoxes.First().points.ElementAt(1).X == lastPointToMatch.X &&
                        edgeBoxes.First().points.ElementAt(1).Y == lastPointToMatch.Y
                        )
                        break; // если значина точки совпадает с одной из крайних точек первой коробки (которая расположена относительно второй) 
                }
            }
            if (showPoints)
            {
                int i = 0;
                for (int j = 0; j < result.Count; j++)
                {
                    CoridorPoint p = result.ElementAt(j);
                    if (coloredPoints)
                    {
                        // Colour follows position in the ordered result, repeating every three
                        // points.
                        if (i % 3 == 0)
                            DrawPoint.drawPoint(g, new Point(p.X, p.Y), "Red");
                        if (i % 3 == 1)
                            DrawPoint.drawPoint(g, new Point(p.X, p.Y), "Blue");
                        if (i % 3 == 2)
                            DrawPoint.drawPoint(g, new Point(p.X, p.Y), "Green");
                    }
                    else
                        DrawPoint.drawPoint(g, new Point(p.X, p.Y), "Red");
                    i++;
                }
            }
            return result;
        }
        /// <summary>
        /// True when some edge joins p1 and p2 in either direction, compared by coordinates rather
        /// than by index.
        /// </summary>
        internal static bool isPointInEdgeWithPoint(Stack<Point> pointsAll, List<Edge> edges, CoridorPoint p1, CoridorPoint p2)
        {
            foreach (Edge ed in edges)
            {
                // Edge endpoints are indices into pointsAll in stack enumeration order, top first;
                // each ElementAt walks the stack linearly.
                Point point1 = pointsAll.ElementAt(ed.p1);
                Point point2 = pointsAll.ElementAt(ed.p2);
                if (point1.X == p1.X && point1.Y == p1.Y && point2.X == p2.X && point2.Y == p2.Y
                    ||
                    point2.X == p1.X && point2.Y == p1.Y && point1.X == p2.X && point1.Y== p2.Y )
                    return  true;

            }
            return false;
        }  
        /// <summary>
        /// True when p coincides with either endpoint of any edge; convert uses it to keep only
        /// hull points touched by an alpha edge.
        /// </summary>
        internal static bool isPointInSomeEdge(CoridorPoint p, Stack<Point> pointsAll, List<Edge> edges)
        {
            foreach (Edge ed in edges)
            {
                Point point1 = pointsAll.ElementAt(ed.p1);
                Point point2 = pointsAll.ElementAt(ed.p2);
                if (point1.X == p.X && point1.Y == p.Y)              
                    return true;              
                if (point2.X == p.X && point2.Y == p.Y)              
                    return true;
            }
            return false;
        }
     

    }
}
