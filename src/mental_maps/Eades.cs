/*
 * Lays out a graph with a force-directed scheme and paints the result during a paint event.
 * simleEad builds a Graph and runs 120 rounds. In each round, edge endpoints are pulled together
 * by a logarithmic spring force and vertex pairs with no edge between them are pushed apart by an
 * inverse-square-root force, with positions changed in place at every step. It then hands the
 * graph to drawGraph, which reads only vertex positions and edge index pairs to draw 8-pixel
 * vertices joined by centre-to-centre lines.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace mental_maps
{
    class Eades
    {
        private double k;
        /// <summary>
        /// Pixel width and height of each drawn vertex; drawGraph also offsets line ends by half of
        /// it (4) so edges meet vertex centres.
        /// </summary>
        private int vertexSize = 8;

        /// <summary>
        /// Each call builds its own Graph and lays it out from that Graph's starting positions, so
        /// no layout carries over between paint events.
        /// </summary>
        public void simleEad(PaintEventArgs e, PictureBox pictureBox1)
        {

            Graphics g = e.Graphics;

            Graph graf = new Graph(35,22);

            double C = 2;
            // The attraction is zero when an edge's endpoints are exactly k apart; this local
            // value shadows the field and is the one the loop reads.
            double k = 1;
            double m = 1;
            // dT scales every force into a position step.
            double dT = 0.1;

            int loop = 120;
            
            
            // Positions change in place as each edge and pair is handled, so later forces in the
            // same round see already-moved vertices and the order of graf.edges and graf.vertices
            // affects the result.
            for (int i = 0; i < loop; i++)
            {
                double Fla = 0;
                double Fre = 0;
                int c = 0;
               
                foreach (Edge edge in graf.edges)
                {
                    c++;
                    // Endpoints are found by matching index; First throws if no vertex carries
                    // that index.
                    Vertex n1 = graf.vertices.Where(vertex => vertex.index == edge.node1Index).First();
                    Vertex n2 = graf.vertices.Where(vertex => vertex.index == edge.node2Index).First();

                    double vx = Math.Abs(n1.pos[0] - n2.pos[0]);
                    double vy = Math.Abs(n1.pos[1] - n2.pos[1]);
                    double vxy = Math.Sqrt(Math.Pow(vx, 2) + Math.Pow(vy, 2));
                    // Endpoints 100 apart give Fla = 2·log10(100) = 4, a step of 0.4 per axis
                    // toward each other. At distance 1 or less the log is zero or negative
                    // (negative infinity at 0), so the step below is skipped and an edge never
                    // pushes its ends apart.
                    Fla = C * Math.Log10(vxy / k);

                        if (Fla * dT > 0)
                        {
                            // Each axis moves by the full Fla·dT, not by its share of the
                            // direction; when both coordinates are equal the else branch runs and
                            // moves the two ends apart on that axis.
                            if (n1.pos[0] > n2.pos[0])
                            {
                                n1.pos[0] = n1.pos[0] + (Fla * -1) * dT;
                                n2.pos[0] = n2.pos[0] + (Fla * dT);
                            }
                            else
                            {
                                n1.pos[0] = n1.pos[0] + (Fla * dT);
                                n2.pos[0] = n2.pos[0] + (Fla * -1) * dT;
                            }

                            if (n1.pos[1] > n2.pos[1])
                            {
                                n1.pos[1] = n1.pos[1] + (Fla * -1) * dT;
                                n2.pos[1] = n2.pos[1] + (Fla * dT);
                            }
                            else
                            {
                                n1.pos[1] = n1.pos[1] + (Fla * dT);
                                n2.pos[1] = n2.pos[1] + (Fla * -1) * dT;
                            }
                         }
                   }
                    c = 0;
                    // Ordered pairs are visited, so each non-adjacent pair is repelled twice per
                    // round, once from each side.
                    foreach (Vertex v1 in graf.vertices)
                    {
                        foreach (Vertex  v2 in graf.vertices)
                        {
                            if (v1.index != v2.index)
                            {
                                bool exist = false;
                                // Scans every edge in both directions to decide adjacency; only
                                // pairs with no connecting edge are repelled.
                                foreach (Edge edge in graf.edges)
                                {
                                    Vertex n1 = graf.vertices.Where(vertex => vertex.index == edge.node1Index).First();
                                    Vertex n2 = graf.vertices.Where(vertex => vertex.index == edge.node2Index).First();

                                    if ((n1.index == v1.index && n2.index == v2.index) || (n1.index == v2.index && n2.index == v1.index))
                                    {
                                        exist = true;
                                    }
                                }

                                if (exist == false)
                                {
                                    c++;
                                    double vx = Math.Abs(v1.pos[0] - v2.pos[0]);
                                    double vy = Math.Abs(v1.pos[1] - v2.pos[1]);
                                    double vxy = Math.Sqrt(Math.Pow(vx, 2) + Math.Pow(vy, 2));
                                    // Distance is clamped to at least 1, capping the force at m; a
                                    // pair 100 apart gives 1/10 = 0.1, a step of 0.01 per axis per
                                    // visit.
                                    Fre = m/Math.Sqrt(Math.Max(vxy, 1));

                                    // Pushes the pair apart by the full Fre·dT on each axis; with
                                    // equal coordinates the else branch sends v1 lower and v2
                                    // higher, which also separates them.
                                    if (v1.pos[0] > v2.pos[0])
                                    {
                                        v1.pos[0] = v1.pos[0] + Fre * dT;
                                        v2.pos[0] = v2.pos[0] + Fre * -1 * dT;
                                        
                                    }
                                    else
                                    {
                                         v1.pos[0] = v1.pos[0] + Fre * -1 * dT;
                                         v2.pos[0] = v2.pos[0] + Fre * dT;
                                    }

                                    if (v1.pos[1] > v2.pos[1])
                                    {
                                        v1.pos[1] = v1.pos[1] + Fre * dT;
                                        v2.pos[1] = v2.pos[1] + Fre * -1 * dT;
                                    }
                                    else
                                    {
                                         v1.pos[1] = v1.pos[1] + Fre * -1 * dT;
                                         v2.pos[1] = v2.pos[1] + Fre * dT;
                                    }

                                }

                            }
                        }
                    }
            }

             // Draws filled vertices and edges, without outline circles.
             drawGraph(g, graf, false,true, true);
        }

        private void drawGraph(Graphics g, Graph graph, bool drawCirle=true, bool drawFillCirle=true, bool drawLines=true)
        {
            
            if (drawCirle || drawFillCirle)
            {
                foreach (Vertex v in graph.vertices)
                {
                    // The rounded position is the top-left corner of the vertex's square, not its
                    // centre.
                    int x = (int)Math.Round(v.pos[0]);
                    int y = (int)Math.Round(v.pos[1]);
                    Brush brush = Brushes.Black; 

                    if (drawCirle)
                    {
                        g.DrawEllipse(Pens.Black, x, y, vertexSize, vertexSize);
                    }

                    if (drawFillCirle)
                    {
                        g.FillEllipse(brush, x, y, vertexSize, vertexSize);
                    }
                }
            }

            // Lines are drawn after the vertices, so they lie over the filled circles.
            if (drawLines)
            {
                foreach (Edge edge in graph.edges)
                {
                    Vertex node1 = graph.vertices.Where(vertex => vertex.index == edge.node1Index).First();
                    Vertex node2 = graph.vertices.Where(vertex => vertex.index == edge.node2Index).First();

                    int x1 = (int)Math.Round(node1.pos[0]);
                    int y1 = (int)Math.Round(node1.pos[1]);

                    int x2 = (int)Math.Round(node2.pos[0]);
                    int y2 = (int)Math.Round(node2.pos[1]);
                    
                    Brush brush = Brushes.Black; 
                    // Adding vertexSize / 2 (4) to both ends shifts each line end from the corner
                    // to the vertex centre.
                    g.DrawLine(Pens.Black, x1 + (vertexSize / 2), y1 + (vertexSize / 2), x2 + (vertexSize / 2), y2 + (vertexSize / 2));
                }

            }
           
        }
   }
}
