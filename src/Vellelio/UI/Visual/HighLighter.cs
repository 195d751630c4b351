/*
 * Mouse-over highlighting for graph vertices. isInObject marks and returns the vertices under the
 * cursor. highlight paints those green, then paints black over any vertex still flagged from an
 * earlier pass that is no longer under the cursor. isInObject has to run first, because normalise
 * relies on the isUnderMouse flags it sets.
 */
using System;
using System.Collections.Generic;
using Vellelio.GraphObjects;
using Vellelio.Configs;
using System.Drawing;
namespace Vellelio.UI.Visual
{
    class HighLighter
    {
        public List<Vertex> isInObject(Graph mGraph, int mouseX, int mouseY)
        {
            List<Vertex> isUnderMouser = new List<Vertex>();
            foreach (Vertex vertex in mGraph.vertices)
            {
                // Hit test on the square from pos to pos + size, edges included: for pos (100, 50)
                // and size 10, the mouse at (110, 60) hits and (111, 60) misses.
                if (mouseX >= vertex.pos[0] && mouseX <= vertex.pos[0] + vertex.size && mouseY >= vertex.pos[1] && mouseY <= vertex.pos[1] + vertex.size)
                {
                    vertex.isUnderMouse = true;
                    isUnderMouser.Add(vertex);
                }
            }
            return isUnderMouser;
        }

        public void highlight(Graphics g, Graph mGraph, List<Vertex> isUnderMouser)
        {
            foreach (Vertex vertex in isUnderMouser)
            {
                g.FillEllipse(Brushes.Green, Convert.ToInt32(Math.Round(vertex.pos[0])), Convert.ToInt32(Math.Round(vertex.pos[1])), vertex.size, vertex.size);
            }
            //normalizace predchozich vrcholu
            normalise(g, mGraph, isUnderMouser);
        }

        private void normalise(Graphics g, Graph mGraph, List<Vertex> isUnderMouser)
        {
            foreach (Vertex vertex in mGraph.vertices)
            {
                bool hasToComeBack = true;
                foreach (Vertex under in isUnderMouser)
                {
                    // Matches by position and size rather than by reference, so any vertex that
                    // shares both with one under the mouse stays highlighted.
                    if (vertex.pos[0] == under.pos[0] && vertex.pos[1] == under.pos[1] && vertex.size == under.size)
                        hasToComeBack = false;
                }
                if (hasToComeBack && vertex.isUnderMouse)
                {
                    vertex.isUnderMouse = false;
                    g.FillEllipse(Brushes.Black, Convert.ToInt32(Math.Round(vertex.pos[0])), Convert.ToInt32(Math.Round(vertex.pos[1])), vertex.size, vertex.size);
                }
            }
        }
    }
}
