/*
 * Main window that links mouse and control events to the shared MainDraw and repaints the picture
 * box. A reroute sets needToRedraw and invalidates; the next paint passes the flag to
 * mainDraw.draw and then clears it, so plain invalidations only redraw. Dragging a vertex moves it
 * on every mouse move, and rerouting happens only on release. Text boxes and buttons change
 * settings through the corridor and diff controllers. The robot button queues random moves for
 * every vertex.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Vellelio.Configs;
using Vellelio.Debug;
using Vellelio.DrawAlgorithms;
using Vellelio.GraphObjects;
using Vellelio.MentalMap;
using Vellelio.Robot;
using Vellelio.Robot.Operations;
using Vellelio.UI.MentalMapModifiers;
using Vellelio.UI.Visual;

namespace Vellelio
{
    partial class Form1 : Form
    {
        /// <summary>
        /// Set by reroute, then read and cleared by the next paint.
        /// </summary>
        public bool needToRedraw = false;
        public MainDraw mainDraw = new MainDraw();
        private DebugWindow debugWindow = new DebugWindow();
        private HighLighter highLighter = new HighLighter();
        /// <summary>
        /// Non-null only between a MouseDown on a vertex and the following MouseUp.
        /// </summary>
        private Vertex dragedVertex = null;
        /// <summary>
        /// While true, paint draws the Eades view instead of mainDraw and skips the measurement
        /// label.
        /// </summary>
        private bool drawEades = false;

        public Form1()
        {
            MyDebug.mDebugWindow = debugWindow;
            InitializeComponent();
            comboBoxAlgo.SelectedIndex = mainDraw.algoType;
            comboBoxMentalMap.SelectedIndex = mainDraw.mentalMapType;
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Places the debug window at the form's right edge, level with its top.
            debugWindow.Location = new Point(Right, Top);
            debugWindow.Show();
        }

        //nove hladanie ciest a prekreslenie
        private void reroute()
        {
            needToRedraw = true;
            pictureBox1.Invalidate();
        }

        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            // This early return leaves needToRedraw set, so the next normal paint still
            // recomputes.
            if (drawEades)
            {
                new Eades().simleEad(e, pictureBox1);
                return;
            }
            mainDraw.draw(e, pictureBox1, needToRedraw);
            needToRedraw = false;
            showMeasurements();
        }

        //posledna hodnota / priemer pre cestu algoritmu a cestu mentalnej mapy
        private void showMeasurements()
        {
            measurementLabel.Text = "Meranie (posledná / priemer)\n"
                + "Binary\n algoritmus: " + values(MeasurementBin.MeasurementBinAlgoLastValue, MeasurementBin.MeasurementBinAlgoAverageValue)
                + "\n MM: " + values(MeasurementBin.MeasurementBinLastValue, MeasurementBin.MeasurementBinAverageValue)
                + "\nLengthProportion\n algoritmus: " + values(MeasurementBin.LengthProportionAlgoLastValue, mean(MeasurementBin.LengthProportionAlgoTogetherValue, MeasurementBin.LengthProportionAlgoCountValue))
                + "\n MM: " + values(MeasurementBin.LengthProportionMMLastValue, mean(MeasurementBin.LengthProportionMMTogetherValue, MeasurementBin.LengthProportionCountValue))
                + "\nPathEquality\n algoritmus: " + values(MeasurementBin.PathEqualityAlgoLastValue, mean(MeasurementBin.PathEqualityAlgoTogetherValue, MeasurementBin.PathEqualityAlgoCountValue))
                + "\n MM: " + values(MeasurementBin.PathEqualityMMLastValue, mean(MeasurementBin.PathEqualityMMTogetherValue, MeasurementBin.PathEqualityMMCountValue));
        }

        /// <summary>
        /// Returns 0 while nothing has been counted, instead of dividing by zero. For example,
        /// together 7.5 and count 3 give 2.5.
        /// </summary>
        private static double mean(double together, double count)
        {
            return count > 0 ? together / count : 0;
        }

        /// <summary>
        /// "0.##" keeps at most two decimals, so 2.5 and 1.333 become "2.5 / 1.33".
        /// </summary>
        private static string values(double last, double average)
        {
            return last.ToString("0.##") + " / " + average.ToString("0.##");
        }

        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            // A null result means no drag starts.
            dragedVertex = mainDraw.pointDraged(e.X, e.Y);
        }

        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            if (dragedVertex != null)
            {
                // pos is the box's top-left corner, so subtracting half the size centres the
                // vertex on the cursor. For example, size 20 and cursor x 100 give pos[0] = 90.
                dragedVertex.pos[0] = e.X - dragedVertex.size / 2;
                dragedVertex.pos[1] = e.Y - dragedVertex.size / 2;
                // Only repaints during the drag; paths are rerouted once, on MouseUp.
                pictureBox1.Invalidate();
                return;
            }

            // On hover, the highlight and tooltip are drawn straight onto a temporary Graphics
            // rather than in Paint, so the next invalidate erases them.
            List<Vertex> underMouse = highLighter.isInObject(mainDraw.graf, e.X, e.Y);
            List<String> tips = new List<String>();
            foreach (Vertex vertex in underMouse)
            {
                tips.Add("Vrchol " + vertex.index + " : [" + vertex.pos[0] + ", " + vertex.pos[1] + "], veľkosť " + vertex.size);
            }
            using (Graphics g = pictureBox1.CreateGraphics())
            {
                highLighter.highlight(g, mainDraw.graf, underMouse);
                ImageToolTip.render(g, tips, e.X, e.Y);
            }
            //po odchode z vrcholu zmaze popis
            if (tips.Count == 0 && ImageToolTip.lasHash != "")
            {
                // A non-empty lasHash means a tooltip was drawn. Clearing it lets this repaint
                // happen once after leaving a vertex, not on every move.
                ImageToolTip.lasHash = "";
                pictureBox1.Invalidate();
            }
        }

        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            if (dragedVertex != null)
            {
                dragedVertex = null;
                reroute();
            }
        }

        private void comboBoxAlgo_SelectedIndexChanged(object sender, EventArgs e)
        {
            mainDraw.algoType = comboBoxAlgo.SelectedIndex;
            reroute();
        }

        private void comboBoxMentalMap_SelectedIndexChanged(object sender, EventArgs e)
        {
            mainDraw.mentalMapType = comboBoxMentalMap.SelectedIndex;
            reroute();
        }

        private void buttonReset_Click(object sender, EventArgs e)
        {
            mainDraw.resetGrapf();
            reroute();
        }

        /// <summary>
        /// Shared by three text boxes, where the sender picks the controller. It only invalidates,
        /// so needToRedraw stays false.
        /// </summary>
        private void textBox_Leave(object sender, EventArgs e)
        {
            if (sender == textBoxAlpha)
                CoridorMapController.alphaChange(mainDraw.coridor, textBoxAlpha);
            if (sender == textBoxMovementArea)
                CoridorMapController.movementAreaChange(mainDraw.coridor, textBoxMovementArea);
            if (sender == textBoxDiffCount)
                DiffController.changeDiffCount(mainDraw.LeeMMMaxDif, textBoxDiffCount);
            pictureBox1.Invalidate();
        }

        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter applies the value the same way as leaving the box.
            if (e.KeyCode == Keys.Enter)
                textBox_Leave(sender, e);
        }

        private void buttonExtendCoridor_Click(object sender, EventArgs e)
        {
            CoridorMapController.extendCoridor(mainDraw.coridor, buttonExtendCoridor);
            pictureBox1.Invalidate();
        }

        private void buttonAlphaCircles_Click(object sender, EventArgs e)
        {
            CoridorMapController.alphaCircles(mainDraw.coridor, buttonAlphaCircles);
            pictureBox1.Invalidate();
        }

        private void buttonTriangulation_Click(object sender, EventArgs e)
        {
            CoridorMapController.triangulation(mainDraw.coridor, buttonTriangulation);
            pictureBox1.Invalidate();
        }

        private void buttonDiffPolygon_Click(object sender, EventArgs e)
        {
            DiffController.drawDiffPolygon(mainDraw.LeeMMMaxDif, buttonDiffPolygon);
            pictureBox1.Invalidate();
        }

        private void buttonOriginalPath_Click(object sender, EventArgs e)
        {
            DiffController.drawOriginalPath(mainDraw.LeeMMMaxDif, buttonOriginalPath);
            pictureBox1.Invalidate();
        }

        private void buttonOldPath_Click(object sender, EventArgs e)
        {
            DiffController.drawOldPath(mainDraw.LeeMMMaxDif, buttonOldPath);
            pictureBox1.Invalidate();
        }

        //robot posunie kazdy vrchol o najviac Config.movementArea a pocka
        private void buttonRobot_Click(object sender, EventArgs e)
        {
            // Each vertex gets a Move to a random nearby spot followed by a Wait, and performAll
            // runs the queued list.
            OperationManager manager = new OperationManager(mainDraw.graf, this, infoLabel);
            Random r = new Random();
            foreach (Vertex vertex in mainDraw.graf.vertices)
            {
                // Next's upper bound is exclusive, so the +1 makes the offset range from
                // -movementArea to movementArea inclusive, which is -40..40 with the default
                // value.
                int x = (int)vertex.pos[0] + r.Next(-Config.movementArea, Config.movementArea + 1);
                int y = (int)vertex.pos[1] + r.Next(-Config.movementArea, Config.movementArea + 1);
                // Keeps the whole box inside the picture box. For example, Width 800, size 20 and
                // x 790 give x = 780, and a negative x becomes 0.
                x = Math.Max(0, Math.Min(pictureBox1.Width - vertex.size, x));
                y = Math.Max(0, Math.Min(pictureBox1.Height - vertex.size, y));
                manager.operations.Add(new Move(vertex.index, x, y));
                manager.operations.Add(new Wait(this));
            }
            manager.performAll();
        }

        private void buttonEades_Click(object sender, EventArgs e)
        {
            // Switches between the Eades view and the normal drawing.
            drawEades = !drawEades;
            pictureBox1.Invalidate();
        }
    }
}
