/*
 * Lays out a graph with a spring embedder and paints it once. simleEad builds a new Graph(35, 22)
 * on every call and runs 120 rounds that change Vertex.pos in place. In each round, every edge
 * pulls its two vertices with a logarithmic spring force, and every pair of vertices that shares
 * no edge is pushed apart with an inverse square root force. drawGraph then paints the vertices
 * and edge lines with the Graphics of the paint event.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Vellelio.GraphObjects;

namespace Vellelio.DrawAlgorithms
{
    class Eades
    {
        /// <summary>
        /// Diameter in pixels of each drawn vertex; half of it shifts edge lines to the vertex
        /// centres.
        /// </summary>
        private int vertexSize = 8;

        public void simleEad(PaintEventArgs e, PictureBox pictureBox1)
        {
            Graphics g = e.Graphics;


            // A fresh graph on each call, so the layout is worked out again from the Graph
            // constructor's positions on every paint.
            Graph graph = new Graph(35, 22);

            double k = 2d;      //Spring constant
            double c = 1d;      //Natural spring length
            double m = 1d;      //mass
            double dT = 0.1;    //Time step

            int n = 120;
            // There is no convergence test: exactly n rounds run, and forces are applied one edge
            // or one pair at a time, so later forces in a round see positions already moved by
            // earlier ones.
            for (int i = 0; i < n; i++)
            {
                double Fla = 0d;//spring force
                double Fre = 0d;//Electrical repulsion force
                int j = 0;

                //Calculate the Fla part

                foreach (Edge edge in graph.edges)
                {
                    j++;
                    // First throws if an edge names an index that no vertex has.
                    Vertex v1 = graph.vertices.Where(vertex => vertex.index == edge.node1Index).First();
                    Vertex v2 = graph.vertices.Where(vertex => vertex.index == edge.node2Index).First();

                    double vx = Math.Abs(v1.pos[0] - v2.pos[0]);
                    double vy = Math.Abs(v1.pos[1] - v2.pos[1]);

                    double vxy = Math.Sqrt(Math.Pow(vx, 2) + Math.Pow(vy, 2));


                    // log10(d / c) is positive only when d is above c, so only edges longer than 1
                    // move; d = 10 gives Fla = 2, a move of 0.2 per axis, and d = 100 gives 0.4.
                    // At d = 0 the log is negative infinity and the step is skipped.
                    Fla = (k * Math.Log10(vxy / c));

                    //Calculate the total movement of vertices
                    //           ma = Fla + Fre


                    //Calculate new position of V1 and V2 vertex
                    //V' = V + a * dT   
                    if (Fla * dT > 0)
                    {
                        // Each vertex moves the same amount on both axes toward the other, so the
                        // step is diagonal whatever the edge's angle; when they share a
                        // coordinate, the else branch moves them apart on that axis by Fla * dT
                        // each.
                        if (v1.pos[0] > v2.pos[0])
                        {
                            v1.pos[0] = v1.pos[0] + (Fla * -1d) * dT;
                            v2.pos[0] = v2.pos[0] + (Fla * dT);
                        }
                        else
                        {
                            v1.pos[0] = v1.pos[0] + Fla * dT;
                            v2.pos[0] = v2.pos[0] + (Fla * -1d) * dT;
                        }

                        if (v1.pos[1] > v2.pos[1])
                        {
                            v1.pos[1] += Fla * -1d * dT;
                            v2.pos[1] += Fla * dT;
                        }
                        else
                        {
                            v1.pos[1] += Fla * dT;
                            v2.pos[1] += Fla * -1d * dT;
                        }
                    }
                }


                //calculate the Fre part
                j = 0;

                // Visits ordered pairs, so each unordered pair is pushed apart twice per round;
                // with the edge scan inside, a round costs about V * V * E lookups.
                foreach (Vertex v1 in graph.vertices)
                {
                    foreach (Vertex v2 in graph.vertices)
                    {
                        if (v1.index != v2.index)
                        {
                            // pokial nejde iba o p1 - p1
                            bool check = false;
                            foreach (Edge edge in graph.edges)
                            {
                                Vertex tmp1 = graph.vertices.Where(vertex => vertex.index == edge.node1Index).First();
                                Vertex tmp2 = graph.vertices.Where(vertex => vertex.index == edge.node2Index).First();

                                // An edge in either direction makes the pair adjacent, and
                                // adjacent pairs get no repulsion.
                                if ((tmp1.index == v1.index && tmp2.index == v2.index) ||
                                    (tmp1.index == v2.index && tmp2.index == v1.index))
                                {
                                    check = true;
                                }
                            }

                            if (!check)
                            {
                                j++;
                                double vx = Math.Abs(v1.pos[0] - v2.pos[0]);
                                double vy = Math.Abs(v1.pos[1] - v2.pos[1]);

                                double vxy = Math.Sqrt(Math.Pow(vx, 2) + Math.Pow(vy, 2));

                                // Clamping the distance at 1 caps Fre at m: d = 4 gives 0.5, a
                                // move of 0.05 per axis, and vertices closer than 1 move 0.1.
                                Fre = m / Math.Sqrt(Math.Max(vxy, 1d));

                                // Moves each vertex away from the other on each axis; equal
                                // coordinates fall to the else branch, which still pulls them
                                // apart.
                                if (v1.pos[0] > v2.pos[0])
                                {
                                    v1.pos[0] = v1.pos[0] + Fre * dT;
                                    v2.pos[0] = v2.pos[0] + (Fre * -1d) * dT;
                                }
                                else
                                {
                                    v1.pos[0] = v1.pos[0] + (Fre * -1d) * dT;
                                    v2.pos[0] = v2.pos[0] + Fre * dT;
                                }

                                if (v1.pos[1] > v2.pos[1])
                                {
                                    v1.pos[1] = v1.pos[1] + Fre * dT;
                                    v2.pos[1] = v2.pos[1] + (Fre * -1d) * dT;
                                }
                                else
                                {
                                    v1.pos[1] = v1.pos[1] + (Fre * -1d) * dT;
                                    v2.pos[1] = v2.pos[1] + Fre * dT;
                                }
                            }
                        }
                    }
                }

            }

            // Outline circles are off, so vertices appear as filled circles only.
            drawGraph(g, graph, false);
        }

        //Draw current graph objects
        private void drawGraph(Graphics g, Graph graph, bool drawCirle = true,
                                    bool drawFillCirle = true, bool drawLines = true)
        {
            if (drawCirle || drawFillCirle)
            {
                //foreach vertex 
                foreach (Vertex v in graph.vertices)
                {
                    // Positions are rounded to whole pixels and used as the ellipse's top-left
                    // corner.
                    int x = (int)Math.Round(v.pos[0]);
                    int y = (int)Math.Round(v.pos[1]);
                    Brush myBrush = Brushes.Black;

                    if (drawCirle)
                    {
                        g.DrawEllipse(Pens.Black, x, y, vertexSize, vertexSize); //draw circle
                    }

                    if (drawFillCirle)
                    {
                        g.FillEllipse(myBrush, x, y, vertexSize, vertexSize); //draw circle
                    }
                }
            }

            if (drawLines)
            {
                //rozsekavanie uzlov
                Vertex p, q;
                //foreach every edge
                foreach (Edge edge in graph.edges)
                {
                    p = graph.vertices.Where(vertex => vertex.index == edge.node1Index).First();
                    q = graph.vertices.Where(vertex => vertex.index == edge.node2Index).First();
                    // Adding vertexSize / 2 (4) to both ends below moves each line from the
                    // ellipses' top-left corners to their centres.
                    int x1 = (int)Math.Round(p.pos[0]);
                    int y1 = (int)Math.Round(p.pos[1]);
                    int x2 = (int)Math.Round(q.pos[0]);
                    int y2 = (int)Math.Round(q.pos[1]);
                    Brush myBrush = Brushes.Black;

                    //generate line if is needed
                    g.DrawLine(Pens.Black, x1 + vertexSize / 2, y1 + vertexSize / 2,
                        x2 + vertexSize / 2, y2 + vertexSize / 2);
                }
            }
        }





    }
}
