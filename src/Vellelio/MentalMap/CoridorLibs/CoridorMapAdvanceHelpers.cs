/*
 * Edits and draws the point stacks that describe an edge's corridor polygon. It can add an extra
 * point beyond the edge's start, drop points whose segments cross non-adjacent segments, and mark
 * the points that differ between two paths. Each routine works on a Stack<Point> passed in by the
 * caller. Stacks are read with ElementAt, where index 0 is the top, and markers are drawn on the
 * given Graphics along the way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;

using Vellelio.MentalMap;
using System.Windows.Forms;



using Vellelio.Libs;
using Vellelio.Libs.Geometry.Smart;

using Vellelio.Libs.Geometry;

using Vellelio.Libs.Drawing;

using Vellelio.Configs;

using Vellelio.GraphObjects;


namespace Vellelio.MentalMap.CoridorLibs
{
    class CoridorMapAdvanceHelpers
    {

        /// <summary>
        /// edge.path needs at least two points, or ElementAt throws. The requested distance is
        /// node1's size plus half of Config.movementArea, and the resulting point is pushed as the
        /// new top of poligon.
        /// </summary>
        internal static void addExtraPointTostart(Graphics g, Graph graf, Edge edge, Stack<Point> poligon)
        {
            Point p1 = edge.path.ElementAt(0);
            Point p2 = edge.path.ElementAt(1);
            SmartLineSegment line = new SmartLineSegment(p1, p2);

            Point pp2 = line.getPointOutOfLine(g, 1, graf.getVerticeByIndex(edge.node1Index).size + Config.movementArea / 2);
            poligon.Push(pp2);
        }

        internal static void removeCrossingLineSegments(Graphics g, Stack<Point> poligon)
        {
            for (int i = 0; i < poligon.Count - 1; i++)
            {
                Point p1 = new Point(poligon.ElementAt(i).X, poligon.ElementAt(i).Y);
                Point p2 = new Point(poligon.ElementAt(i + 1).X, poligon.ElementAt(i + 1).Y);
                for (int j = 0; j < poligon.Count - 1; j++)
                {
                    // A segment is never tested against itself or against its neighbours, which
                    // share an endpoint with it.
                    if (Math.Abs(j - i) < 2)
                    {
                        continue;
                    }

                    Point p3 = new Point(poligon.ElementAt(j).X, poligon.ElementAt(j).Y);
                    Point p4 = new Point(poligon.ElementAt(j + 1).X, poligon.ElementAt(j + 1).Y);
                    bool intersect = LineSegment.DoLineSegmentsIntersect(
                        p1.X, p1.Y,
                        p2.X, p2.Y,
                        p3.X, p3.Y,
                        p4.X, p4.Y
                        );
                    if (intersect)
                    {
                        DrawPoint.drawHighligthedPoint(g, p1, "Green", 8);
                        DrawPoint.drawHighligthedPoint(g, p2, "Green", 8);
                        DrawPoint.drawHighligthedPoint(g, p3, "Red", 8);
                        DrawPoint.drawHighligthedPoint(g, p4, "Red", 8);
                        // Removing p4 shifts later indices, so both indices are reset and the scan
                        // starts over, and Count is re-read on each pass. For example, if segments
                        // 0-1 and 2-3 cross, the point at index 3 is dropped.
                        i = 0;
                        j = 0;
                        StackHelper.removePointFromList(poligon, p4);
                    }

                }
            }
        }

        internal static void drawDiffPoligon(Graphics g, Edge edge, Stack<Point> zaloha, Stack<Point> pathInCorridor, Stack<Point> diferencePolygon)
        {
            // Builds the difference of the two stacks in both directions by coordinates. Points
            // only in zaloha get green markers and points only in pathInCorridor get pink ones.
            // Both kinds are pushed onto diferencePolygon, which is not cleared first, so anything
            // already in it is drawn and copied too.
            foreach (Point p in zaloha)
            {
                // porovna to jestli to ma ten bod 
                bool point = true;
                foreach (Point q in pathInCorridor)
                {
                    if (p.X == q.X && p.Y == q.Y)
                    {
                        point = false;
                    }
                }
                if (point)
                {
                    g.FillEllipse(Brushes.Green, p.X - 5, p.Y - 5, 10, 10);
                    diferencePolygon.Push(p);
                }
            }
            foreach (Point p in pathInCorridor)
            {
                bool point = true;
                foreach (Point q in zaloha)
                {
                    if (p.X == q.X && p.Y == q.Y)
                    {
                        point = false;
                    }
                }
                if (point)
                {
                    g.FillEllipse(Brushes.Pink, p.X - 5, p.Y - 5, 10, 10);
                    diferencePolygon.Push(p);
                }
            }
            if (diferencePolygon.Count > 0)
            {
                using (SolidBrush brush = new SolidBrush(ColorTransformer.Color2Transparent(Color.Yellow, 20)))
                    g.FillPolygon(brush, diferencePolygon.ToArray());
            }

            // The edge keeps its own copy of the difference, which is replaced on each call and
            // filled by the reversing copy helper.
            edge.diferencePolygon.Clear();
            Vellelio.Libs.StackHelper.copyStackToStackReverse(diferencePolygon, edge.diferencePolygon);
        }

    }
}
