/*
 * Checks the alpha-hull builder and the corridor code that uses it. Point sets are passed as
 * stacks whose first listed point is on top, and createAlphaHull returns edges that hold indexes
 * into that stack. A helper turns each edge back into a coordinate pair that ignores direction, so
 * a result can be compared as a sorted list of strings. The cases are a plain square, the same
 * square with a repeated point, an L-shaped point cloud whose notch must stay open, rerouting an
 * edge through its corridor after a vertex moves, and removing a point from a polygon stack.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Vellelio.Configs;
using Vellelio.Debug;
using Vellelio.DrawAlgorithms;
using Vellelio.GraphObjects;
using Vellelio.Libs;
using Vellelio.Libs.Geometry.AlphaHull;
using Vellelio.MentalMap;
using Xunit;

namespace Vellelio.Tests
{
    public class AlphaHullTests
    {
        // hodnota, ktoru CoridorMap.findCorridor odovzda createAlphaHull
        private static readonly double alpha = -1 / Config.alpha;

        private static Stack<Point> stack(params Point[] points)
        {
            // Stack's constructor pushes items in enumeration order, so reversing first leaves
            // points[0] on top and enumeration gives the points back in the order written.
            return new Stack<Point>(points.Reverse());
        }

        // strany alfa obalu ako dvojice bodov, bez ohladu na smer
        private static List<string> sides(Stack<Point> points, List<Libs.Geometry.AlphaHull.Geometry.Edge> edges)
        {
            // e.p1 and e.p2 are positions in the stack's top-first enumeration, which ElementAt
            // maps back to points. Ordering each pair by X then Y, and then the whole list, makes
            // the result independent of edge direction and edge order; for example an edge from
            // (50,0) to (0,0) becomes "0,0-50,0".
            return edges.Select(e => new[] { points.ElementAt(e.p1), points.ElementAt(e.p2) }
                .OrderBy(p => p.X).ThenBy(p => p.Y))
                .Select(pair => string.Join("-", pair.Select(p => p.X + "," + p.Y)))
                .OrderBy(s => s).ToList();
        }

        [Fact]
        public void SquareGivesItsFourSidesAndADuplicatedPointChangesNothing()
        {
            using (Bitmap bitmap = new Bitmap(100, 100))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                Stack<Point> square = stack(new Point(0, 0), new Point(50, 0), new Point(50, 50), new Point(0, 50));
                // The square with (50,0) listed twice, so every later index shifts by one; sides()
                // absorbs the shift by going back to coordinates.
                Stack<Point> duplicated = stack(new Point(0, 0), new Point(50, 0), new Point(50, 0), new Point(50, 50), new Point(0, 50));

                List<string> result = sides(square, AlphaHullObject.createAlphaHull(new CoridorMap(), g, square, alpha));

                // The expected strings are given in the sorted order that sides() produces.
                Assert.Equal(new[] { "0,0-0,50", "0,0-50,0", "0,50-50,50", "50,0-50,50" }, result);
                // The repeated point must give exactly the same four sides, with no extra
                // zero-length side.
                Assert.Equal(result, sides(duplicated, AlphaHullObject.createAlphaHull(new CoridorMap(), g, duplicated, alpha)));
            }
        }

        [Fact]
        public void LShapedBoxCornersGiveNoSideAcrossTheNotch()
        {
            // rohy stvorcov 40 x 40 pozdlz dvoch ramien L, vnutorny roh je [40, 40]
            List<Point> corners = new List<Point>();
            // i runs from 0 to 6, so each arm spans 0..240 along its length and 0..40 across.
            // Points shared by the arms are added twice; for example i = 0 adds (0,0) twice and i
            // = 1 adds (40,40) twice.
            for (int i = 0; i <= 6; i++)
            {
                corners.Add(new Point(i * 40, 0));
                corners.Add(new Point(i * 40, 40));
                corners.Add(new Point(0, i * 40));
                corners.Add(new Point(40, i * 40));
            }
            Stack<Point> points = stack(corners.ToArray());

            using (Bitmap bitmap = new Bitmap(300, 300))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                List<Libs.Geometry.AlphaHull.Geometry.Edge> edges = AlphaHullObject.createAlphaHull(new CoridorMap(), g, points, alpha);
                List<string> result = sides(points, edges);

                // obrys ramien
                Assert.Contains("0,0-40,0", result);
                // The far ends of both arms must be closed: x = 240 for the horizontal arm and y =
                // 240 for the vertical one.
                Assert.Contains("200,40-240,40", result);
                Assert.Contains("240,0-240,40", result);
                Assert.Contains("40,200-40,240", result);
                Assert.Contains("0,240-40,240", result);
                // A side with one end right of x = 40 and the other below y = 40 reaches from one
                // arm toward the other. It is allowed near the inner corner but rejected once
                // either end passes 120; for example (200,40)-(40,200) fails. Both end orders are
                // checked.
                foreach (var edge in edges)
                {
                    Point a = points.ElementAt(edge.p1), b = points.ElementAt(edge.p2);
                    // vnutorny roh sa zaobli kruznicou alfa (priemer 150), dalej ziadna strana nevedie cez vyrez
                    Assert.False(a.X > 40 && b.Y > 40 && (a.X > 120 || b.Y > 120), a + " " + b);
                    Assert.False(b.X > 40 && a.Y > 40 && (b.X > 120 || a.Y > 120), a + " " + b);
                }
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void PathInCoridorFollowsTheMovedEndAndFillsTheCorridor(bool repeatedPoint)
        {
            // Gives MyDebug a window instance before any routing code runs.
            MyDebug.mDebugWindow = new DebugWindow();
            Graph graf = new Graph();
            graf.addVertex(new Vertex(1, 100, 100, 20));
            graf.addVertex(new Vertex(2, 400, 300, 20));
            graf.addEdge(1, 2);
            Edge edge = graf.edges[0];
            AStar astar = new AStar();

            using (Bitmap bitmap = new Bitmap(900, 700))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // (110,110) and (410,310) are the centres of the two 20-pixel vertices whose
                // corners are at (100,100) and (400,300). The first A* route becomes the edge's
                // old path.
                StackHelper.copyStackToStack(astar.draw(g, graf, new Point(110, 110), new Point(410, 310), 600), edge.path);
                if (repeatedPoint)
                {
                    // stara cesta s dvakrat ulozenym bodom dava pokoridor nulovej dlzky
                    Point first = edge.path.Pop();
                    // Pops the first point, pushes a copy of the new top and puts the first point
                    // back, so the path reads first, second, second, and so on.
                    edge.path.Push(edge.path.Peek());
                    edge.path.Push(first);
                }
                // Moves the second added vertex so that its centre becomes (450,270), where the
                // new route ends.
                graf.vertices[1].pos[0] = 440;
                graf.vertices[1].pos[1] = 260;
                Stack<Point> path = astar.draw(g, graf, new Point(110, 110), new Point(450, 270), 600);

                // The edge carries the old path and the corridor, while path is the fresh A*
                // route. The result must keep the fixed start and the moved end.
                Stack<Point> result = new CoridorMap().pathInCoridor(g, graf, astar, edge, path);

                Assert.NotEmpty(edge.coridor);
                Assert.Equal(new Point(110, 110), result.First());
                Assert.Equal(new Point(450, 270), result.Last());
            }
        }

        [Fact]
        public void RemovingAPointOfTheCorridorKeepsTheOrderOfTheRest()
        {
            Stack<Point> polygon = stack(new Point(0, 0), new Point(10, 0), new Point(10, 10), new Point(0, 10));

            StackHelper.removePointFromList(polygon, new Point(10, 0));

            // Stack enumeration runs top to bottom, so the rest keep their original order with
            // (10,0) gone.
            Assert.Equal(new[] { new Point(0, 0), new Point(10, 10), new Point(0, 10) }, polygon);
        }
    }
}
