/*
 * Drives the main window in-process by calling its protected On... handlers through reflection,
 * which fakes presses, drags, key presses, clicks and painting. The graph is then inspected
 * through form.mainDraw. The first paint loads and routes the graph, so most tests paint once
 * before acting and again after each change. Config, MeasurementBin, MyDebug and ImageToolTip are
 * static and outlive a test. Dispose puts maxDifferent back, and parallel runs are turned off for
 * the assembly so no two tests touch these statics at once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Vellelio.Configs;
using Vellelio.Debug;
using Vellelio.GraphObjects;
using Vellelio.UI.Visual;
using Xunit;

namespace Vellelio.Tests
{
    // okno programu tak, ako ho spaja Program: udalosti sa vyvolavaju cez chranene metody On...
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new class instance for each test and calls Dispose afterwards, so every
        /// test gets its own window.
        /// </summary>
        private readonly Form1 form = new Form1();

        public void Dispose()
        {
            // MaxDifMapKeepsEveryEdgeEndAcrossMoves sets this static to 1; restoring 2 keeps later
            // tests from inheriting that value.
            Config.maxDifferent = 2;
            form.Dispose();
        }

        private static void raise(Control control, string method, EventArgs e)
        {
            // The On... methods are protected, so they are only found with the NonPublic and
            // Instance flags. The single argument is the event-args object.
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        private void mouse(string method, Point p)
        {
            // Left button, one click and no wheel delta, at picture-box coordinates.
            raise(form.pictureBox1, method, new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
        }

        private void drag(Point from, Point to)
        {
            // Down, one move, then up, so the handlers see only the start and end points.
            mouse("OnMouseDown", from);
            mouse("OnMouseMove", to);
            mouse("OnMouseUp", to);
        }

        private Bitmap paint()
        {
            // A bitmap the size of the picture box receives the paint handler's output; the caller
            // disposes it.
            Bitmap bitmap = new Bitmap(form.pictureBox1.Width, form.pictureBox1.Height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                raise(form.pictureBox1, "OnPaint", new PaintEventArgs(g, new Rectangle(Point.Empty, bitmap.Size)));
            }
            return bitmap;
        }

        private Vertex vertex(int index)
        {
            return form.mainDraw.graf.getVerticeByIndex(index);
        }

        private static Point centre(Vertex v)
        {
            // pos holds the top-left corner as doubles. Rounding it and adding half the integer
            // size gives the centre; for example vertex 4 at (180,420) with size 30 gives
            // (195,435).
            return new Point((int)Math.Round(v.pos[0]) + v.size / 2, (int)Math.Round(v.pos[1]) + v.size / 2);
        }

        private void assertRoutedFromCentreToCentre(IEnumerable<Edge> edges)
        {
            foreach (Edge edge in edges)
            {
                // A path stack has its first point on top, so First() is the node1 end and Last()
                // is the node2 end.
                Assert.Equal(centre(vertex(edge.node1Index)), edge.path.First());
                Assert.Equal(centre(vertex(edge.node2Index)), edge.path.Last());
            }
        }

        private List<string> paths()
        {
            // Joins each path into one string so that two whole routings can be compared as lists.
            return form.mainDraw.graf.edges.Select(e => string.Join(" ", e.path)).ToList();
        }

        private static int count(Bitmap bitmap, Func<Color, bool> match)
        {
            int n = 0;
            // Samples every second pixel in both directions, so the counts cover about a quarter
            // of the image.
            for (int x = 0; x < bitmap.Width; x += 2)
                for (int y = 0; y < bitmap.Height; y += 2)
                    if (match(bitmap.GetPixel(x, y))) n++;
            return n;
        }

        private static string lastLog()
        {
            // Reads the newest line in the debug window's list box; an empty list makes the index
            // -1 and throws.
            return (string)MyDebug.mDebugWindow.listBox.Items[MyDebug.mDebugWindow.listBox.Items.Count - 1];
        }

        [Fact]
        public void FirstPaintLoadsTheGraphAndRoutesEveryEdgeAroundTheVertices()
        {
            paint().Dispose();

            // Seven edges, as in the loaded file.
            Assert.Equal(7, form.mainDraw.graf.edges.Count);
            assertRoutedFromCentreToCentre(form.mainDraw.graf.edges);
            foreach (Edge edge in form.mainDraw.graf.edges)
            {
                foreach (Vertex other in form.mainDraw.graf.vertices.Where(v => v.index != edge.node1Index && v.index != edge.node2Index))
                {
                    // No path point may fall inside another vertex's box, taken from pos and size
                    // and widened on every side by Config.vertexArea.
                    Assert.DoesNotContain(edge.path, p => p.X > other.pos[0] - Config.vertexArea && p.X < other.pos[0] + other.size + Config.vertexArea
                        && p.Y > other.pos[1] - Config.vertexArea && p.Y < other.pos[1] + other.size + Config.vertexArea);
                }
            }
            // zhustena cesta A* sa lame len v bodoch mriezky, kazdy usek okrem posledneho ide jednym z 8 smerov
            foreach (Edge edge in form.mainDraw.graf.edges)
            {
                List<Point> p = edge.path.ToList();
                for (int i = 1; i < p.Count - 1; i++)
                {
                    int dx = Math.Abs(p[i].X - p[i - 1].X), dy = Math.Abs(p[i].Y - p[i - 1].Y);
                    // dx == dy is a diagonal step; for example (0,0)->(10,10) passes and
                    // (0,0)->(10,5) fails.
                    Assert.True(dx == 0 || dy == 0 || dx == dy, p[i - 1] + " " + p[i]);
                }
            }
            Assert.Contains("Koniec hľadania nových ciest", lastLog());
            // The same message must also reach files/log.txt, relative to the test's working
            // directory.
            Assert.Contains("Koniec hľadania nových ciest", File.ReadAllText(Path.Combine("files", "log.txt")));
        }

        [Fact]
        public void LeeRoutesEveryEdgeOtherwise()
        {
            paint().Dispose();
            List<string> aStar = paths();

            // Index 1 selects the algorithm that algoType then reports as 1, Lee by the test's
            // name.
            form.comboBoxAlgo.SelectedIndex = 1;
            paint().Dispose();

            Assert.Equal(1, form.mainDraw.algoType);
            assertRoutedFromCentreToCentre(form.mainDraw.graf.edges);
            // At least one path must differ from the A* routing.
            Assert.NotEqual(aStar, paths());
        }

        [Fact]
        public void PressTakesTheVertexUnderTheMouseAndMissesEmptySpace()
        {
            paint().Dispose();
            Vertex four = vertex(4);

            // (195,435) is vertex 4's centre; (600,650) hits no vertex.
            Assert.Same(four, form.mainDraw.pointDraged(195, 435));
            Assert.Null(form.mainDraw.pointDraged(600, 650));

            // A drag that starts in empty space must not ask for a redraw or move vertex 4, which
            // keeps x = 180.
            drag(new Point(600, 650), new Point(620, 600));
            Assert.False(form.needToRedraw);
            Assert.Equal(180, four.pos[0]);
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        public void DraggedVertexEdgesAreReroutedToItsNewCentre(int mentalMapType)
        {
            paint().Dispose();
            // Corridors are only expected for mental map 2, the one the other tests treat as the
            // corridor map.
            form.comboBoxMentalMap.SelectedIndex = mentalMapType;
            paint().Dispose();
            Vertex five = vertex(5);

            // The test expects the vertex to move by the drag offset, so its new centre is the
            // drop point.
            drag(centre(five), new Point(530, 340));
            Assert.True(form.needToRedraw);
            paint().Dispose();

            Assert.Equal(new Point(530, 340), centre(five));
            List<Edge> edges = form.mainDraw.graf.edges.Where(e => e.node1Index == 5 || e.node2Index == 5).ToList();
            // Vertex 5 has two edges in the loaded graph.
            Assert.Equal(2, edges.Count);
            assertRoutedFromCentreToCentre(edges);
            if (mentalMapType == 2)
                Assert.All(edges, e => Assert.NotEmpty(e.coridor));
        }

        [Theory]
        [InlineData(1, 0)]
        [InlineData(0, 1)]
        public void CoridorMapTakesOverLeeRoutesAndMaxDifMapPaths(int algoType, int mentalMapBefore)
        {
            // Routes with one algorithm and mental map and moves vertex 5. It then switches to the
            // corridor map and moves vertex 4, so the corridor map starts from Lee paths in the
            // first case and from max-difference paths in the second.
            paint().Dispose();
            form.comboBoxAlgo.SelectedIndex = algoType;
            paint().Dispose();
            form.comboBoxMentalMap.SelectedIndex = mentalMapBefore;
            paint().Dispose();
            drag(centre(vertex(5)), new Point(530, 340));
            paint().Dispose();

            form.comboBoxMentalMap.SelectedIndex = 2;
            paint().Dispose();
            drag(centre(vertex(4)), new Point(230, 460));
            paint().Dispose();

            assertRoutedFromCentreToCentre(form.mainDraw.graf.edges);
            Assert.All(form.mainDraw.graf.edges.Where(e => e.node1Index == 4 || e.node2Index == 4), e => Assert.NotEmpty(e.coridor));
        }

        [Fact]
        public void MaxDifMapKeepsEveryEdgeEndAcrossMoves()
        {
            form.textBoxDiffCount.Text = "1";
            // Leaving the box is what reads its text, just as Enter does in the input test.
            raise(form.textBoxDiffCount, "OnLeave", EventArgs.Empty);
            paint().Dispose();
            form.comboBoxMentalMap.SelectedIndex = 1;
            paint().Dispose();

            // Moves vertices 1 to 5 in turn by (+40,+30), painting after each move so it is
            // rerouted before the next one.
            for (int index = 1; index <= 5; index++)
            {
                Point from = centre(vertex(index));
                drag(from, new Point(from.X + 40, from.Y + 30));
                paint().Dispose();
            }

            assertRoutedFromCentreToCentre(form.mainDraw.graf.edges);
            // Pairs each point with the next one; no neighbouring pair may be equal, so no path
            // keeps a zero-length segment.
            Assert.All(form.mainDraw.graf.edges, e => Assert.DoesNotContain(e.path.Zip(e.path.Skip(1), (a, b) => a == b), same => same));
        }

        [Fact]
        public void MeasurementsOfBothPathsAreShownAfterAMove()
        {
            paint().Dispose();
            form.comboBoxMentalMap.SelectedIndex = 1;
            paint().Dispose();
            // Counts are taken before the move because the static lists keep growing across tests.
            int algoCount = MeasurementBin.LengthProportionAlgoAll.Count;
            int mmCount = MeasurementBin.LengthProportionMMAll.Count;

            drag(centre(vertex(5)), new Point(530, 340));
            paint().Dispose();

            Assert.True(MeasurementBin.LengthProportionAlgoAll.Count > algoCount);
            Assert.True(MeasurementBin.LengthProportionMMAll.Count > mmCount);
            Assert.True(MeasurementBin.LengthProportionMMLastValue >= 1);
            // The label shows the value with at most two decimals; for example 1.2345 appears as
            // 1.23.
            Assert.Contains("MM: " + MeasurementBin.LengthProportionMMLastValue.ToString("0.##") + " / ", form.measurementLabel.Text);
        }

        [Fact]
        public void TextThatIsNoNumberIsLoggedAndTheDefaultUsed()
        {
            form.textBoxDiffCount.Text = "3";
            // Enter applies the value at once.
            raise(form.textBoxDiffCount, "OnKeyDown", new KeyEventArgs(Keys.Enter));
            Assert.Equal(3, Config.maxDifferent);

            // Each box gets non-numeric text, and leaving it must add exactly one warning line to
            // the log.
            foreach (TextBox box in new[] { form.textBoxDiffCount, form.textBoxAlpha, form.textBoxMovementArea })
            {
                box.Text = "abc";
                int logged = MyDebug.mDebugWindow.listBox.Items.Count;
                raise(box, "OnLeave", EventArgs.Empty);
                Assert.Equal(logged + 1, MyDebug.mDebugWindow.listBox.Items.Count);
                Assert.Contains("! POZOR !", lastLog());
            }
            // After the bad input the defaults are 2, -150 and 40.
            Assert.Equal(2, Config.maxDifferent);
            Assert.Equal(-150, Config.alpha);
            Assert.Equal(40, Config.movementArea);
        }

        [Fact]
        public void TogglesSwitchAndNameWhatTheNextPressDoes()
        {
            // Each button is paired with the setting it flips. Its caption names the next action:
            // "Vypnut" while the setting is on and "Zapnut" while it is off.
            var toggles = new List<Tuple<Button, Func<bool>>>
            {
                Tuple.Create(form.buttonExtendCoridor, (Func<bool>)(() => Config.extendCoridor)),
                Tuple.Create(form.buttonAlphaCircles, (Func<bool>)(() => form.mainDraw.coridor.drawAlphacircles)),
                Tuple.Create(form.buttonTriangulation, (Func<bool>)(() => form.mainDraw.coridor.drawTriangulation)),
                Tuple.Create(form.buttonDiffPolygon, (Func<bool>)(() => Config.drawDiffPolygon)),
                Tuple.Create(form.buttonOriginalPath, (Func<bool>)(() => Config.drawAlgoPath)),
                Tuple.Create(form.buttonOldPath, (Func<bool>)(() => Config.drawOldPath)),
            };
            foreach (var toggle in toggles)
            {
                bool before = toggle.Item2();
                Assert.Equal(before ? "Vypnut" : "Zapnut", toggle.Item1.Text);

                raise(toggle.Item1, "OnClick", EventArgs.Empty);
                Assert.Equal(!before, toggle.Item2());
                Assert.Equal(before ? "Zapnut" : "Vypnut", toggle.Item1.Text);

                // The second click restores the setting, so the static state is left as it was
                // found.
                raise(toggle.Item1, "OnClick", EventArgs.Empty);
                Assert.Equal(before, toggle.Item2());
            }
        }

        [Fact]
        public void HoverHighlightsTheVertexAndWritesItsDetails()
        {
            paint().Dispose();
            Vertex six = vertex(6);

            // Hovering over vertex 6's centre marks the vertex and sets a non-empty tooltip hash;
            // moving to empty space clears both.
            mouse("OnMouseMove", centre(six));
            Assert.True(six.isUnderMouse);
            Assert.NotEqual("", ImageToolTip.lasHash);

            mouse("OnMouseMove", new Point(600, 650));
            Assert.False(six.isUnderMouse);
            Assert.Equal("", ImageToolTip.lasHash);

            using (Bitmap bitmap = new Bitmap(900, 700))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                HighLighter highLighter = new HighLighter();
                // The object found at (772,492) is highlighted, and that pixel must turn green.
                highLighter.highlight(g, form.mainDraw.graf, highLighter.isInObject(form.mainDraw.graf, 772, 492));
                Assert.Equal(Color.Green.ToArgb(), bitmap.GetPixel(772, 492).ToArgb());

                List<string> tips = new List<string> { "Vrchol 6" };
                // The first render of a tip list draws it and returns true. The same list rendered
                // again straight away returns false. Dark pixels left by the first render must
                // remain.
                Assert.True(ImageToolTip.render(g, tips, 100, 100));
                Assert.False(ImageToolTip.render(g, tips, 100, 100));
                Assert.True(count(bitmap, c => c.A > 0 && c.R < 100 && c.G < 100 && c.B < 100) > 0);
            }
        }

        [Fact]
        public void ResetReloadsTheGraphFromTheFile()
        {
            paint().Dispose();
            drag(centre(vertex(4)), new Point(300, 300));
            paint().Dispose();
            Assert.Equal(new Point(300, 300), centre(vertex(4)));

            // Reset asks for a redraw, and the next paint reloads the file, which puts vertex 4
            // back at centre (195,435).
            raise(form.buttonReset, "OnClick", EventArgs.Empty);
            Assert.True(form.needToRedraw);
            paint().Dispose();

            Assert.Equal(new Point(195, 435), centre(vertex(4)));
            assertRoutedFromCentreToCentre(form.mainDraw.graf.edges);
        }

        [Fact]
        public void RobotMovesEveryVertexWithinTheMovementArea()
        {
            paint().Dispose();
            // pos arrays change in place, so the old positions are cloned.
            Dictionary<int, double[]> before = form.mainDraw.graf.vertices.ToDictionary(v => v.index, v => (double[])v.pos.Clone());

            raise(form.buttonRobot, "OnClick", EventArgs.Empty);

            // Two operations per vertex, so the label reads n / n when done; for example 7
            // vertices give 14 / 14.
            int n = form.mainDraw.graf.vertices.Count * 2;
            Assert.Equal("číslo operácie : " + n + " / " + n, form.infoLabel.Text);
            Assert.Contains(form.mainDraw.graf.vertices, v => v.pos[0] != before[v.index][0] || v.pos[1] != before[v.index][1]);
            foreach (Vertex v in form.mainDraw.graf.vertices)
            {
                // Each coordinate may move by at most Config.movementArea in either direction.
                Assert.InRange(v.pos[0] - before[v.index][0], -Config.movementArea, Config.movementArea);
                Assert.InRange(v.pos[1] - before[v.index][1], -Config.movementArea, Config.movementArea);
            }
        }

        [Fact]
        public void EadesDrawsARandomGraphInsteadOfTheLoadedOne()
        {
            Func<Color, bool> grid = c => c.ToArgb() == ColorTranslator.FromHtml("#EDE6E9").ToArgb();
            Func<Color, bool> black = c => c.A == 255 && c.R == 0 && c.G == 0 && c.B == 0;

            // The first click switches to a random graph drawn without the grid colour; the second
            // click brings the grid back.
            raise(form.buttonEades, "OnClick", EventArgs.Empty);
            using (Bitmap bitmap = paint())
            {
                Assert.Equal(0, count(bitmap, grid));
                Assert.True(count(bitmap, black) > 0);
            }

            raise(form.buttonEades, "OnClick", EventArgs.Empty);
            using (Bitmap bitmap = paint())
            {
                Assert.True(count(bitmap, grid) > 0);
            }

            // nahodny graf: hrana medzi dvoma vrcholmi moze byt len 1-2
            Edge only = new Graph(2, 1).edges.Single();
            // Sorting the two indexes makes the check independent of edge direction.
            Assert.Equal(new[] { 1, 2 }, new[] { only.node1Index, only.node2Index }.OrderBy(i => i));
        }
    }
}
