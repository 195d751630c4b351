using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace mental_maps
{
    class Eades
    {
        private double k;
        private int vertexSize = 8;

        public void simleEad(PaintEventArgs e, PictureBox pictureBox1)
        {

            Graphics g = e.Graphics;

            Graph graf = new Graph(35,22);

            double C = 2;
            double k = 1;
            double Kir = 1;
            double gostek = 0.1;

            int loop = 120;
            
            
            for (int i = 0; i < loop; i++)
            {
                double fa = 0;
                double rr = 0;
                int c = 0;
               
                foreach (Edge edge in graf.edges)
                {
                    c++;
                    Vertex n1 = graf.vertices.Where(vertex => vertex.index == edge.node1Index).First();
                    Vertex n2 = graf.vertices.Where(vertex => vertex.index == edge.node2Index).First();

                    double xxx = Math.Abs(n1.pos[0] - n2.pos[0]);
                    double yyy = Math.Abs(n1.pos[1] - n2.pos[1]);
                    double pyt = Math.Sqrt(Math.Pow(xxx, 2) + Math.Pow(yyy, 2));
                    fa = C * Math.Log10(pyt / k);

                        if (fa * gostek > 0)
                        {
                            if (n1.pos[0] > n2.pos[0])
                            {
                                n1.pos[0] = n1.pos[0] + ((fa) * -1) * gostek;
                                n2.pos[0] = n2.pos[0] + (fa * gostek);
                            }
                            else
                            {
                                n1.pos[0] = n1.pos[0] + (fa * gostek);
                                n2.pos[0] = n2.pos[0] + ((fa) * -1) * gostek;
                            }

                            if (n1.pos[1] > n2.pos[1])
                            {
                                n1.pos[1] = n1.pos[1] + ((fa) * -1) * gostek;
                                n2.pos[1] = n2.pos[1] + (fa * gostek);
                            }
                            else
                            {
                                n1.pos[1] = n1.pos[1] + (fa * gostek);
                                n2.pos[1] = n2.pos[1] + ((fa) * -1) * gostek;
                            }
                         }
                   }
                    c = 0;
                    foreach (Vertex v1 in graf.vertices)
                    {
                        foreach (Vertex  v2 in graf.vertices)
                        {
                            if (v1.index != v2.index)
                            {
                                bool exist = false;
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
                                    double xxx = Math.Abs(v1.pos[0] - v2.pos[0]);
                                    double yyy = Math.Abs(v1.pos[1] - v2.pos[1]);
                                    double pyt = Math.Sqrt(Math.Pow(xxx, 2) + Math.Pow(yyy, 2));
                                    rr = Kir/Math.Sqrt(Math.Max(pyt, 1));

                                    if (v1.pos[0] > v2.pos[0])
                                    {
                                        v1.pos[0] = v1.pos[0] + rr * gostek;
                                        v2.pos[0] = v2.pos[0] + rr * -1 * gostek;
                                        
                                    }
                                    else
                                    {
                                         v1.pos[0] = v1.pos[0] + rr * -1 * gostek;
                                         v2.pos[0] = v2.pos[0] + rr * gostek;
                                    }

                                    if (v1.pos[1] > v2.pos[1])
                                    {
                                        v1.pos[1] = v1.pos[1] + rr * gostek;
                                        v2.pos[1] = v2.pos[1] + rr * -1 * gostek;
                                    }
                                    else
                                    {
                                         v1.pos[1] = v1.pos[1] + rr * -1 * gostek;
                                         v2.pos[1] = v2.pos[1] + rr * gostek;
                                    }

                                }

                            }
                        }
                    }
            }

             drawGraph(g, graf, false,true, true);
        }

        private void drawGraph(Graphics g, Graph graph, bool drawCirle=true, bool drawFillCirle=true, bool drawLines=true)
        {
            
            if (drawCirle || drawFillCirle)
            {
                foreach (Vertex v in graph.vertices)
                {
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
                    g.DrawLine(Pens.Black, x1 + (vertexSize / 2), y1 + (vertexSize / 2), x2 + (vertexSize / 2), y2 + (vertexSize / 2));
                }

            }
           
        }
   }
}
