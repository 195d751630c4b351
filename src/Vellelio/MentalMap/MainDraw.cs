/*
 * Loads the graph from an XML file on the first paint, routes each edge between its endpoint
 * centres with A* or Lee, and optionally passes the route through a mental-map post-processor
 * chosen by mentalMapType. The result is stored on the edge, and the vertices, optional overlays
 * and paths are then drawn. The Graphics of the current paint event is kept in g and handed to
 * every call. The shared path field carries each route from finder to post-processor to edge.path.
 */
using Vellelio.DrawAlgorithms;
using Vellelio.GraphObjects;
using Vellelio.Libs.Drawing;
using Vellelio.Measurements;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Vellelio.MentalMap
{
    class MainDraw
    {
       /// <summary>
       /// Set from the paint event in draw and valid only while that event runs.
       /// </summary>
       private Graphics g;
        private AStar Astar = new AStar();
        private Lee Lee = new Lee();
       
        public MaxDifMap LeeMMMaxDif;
        public LeeMMCM LeeMMCM = new LeeMMCM();
  
        public Binary binaryHeuristic = new Binary();


        public CoridorMap coridor = new CoridorMap();

        /// <summary>
        /// False until the graph has been loaded once; after that draw stops reloading it.
        /// </summary>
        private bool repaint = false;
        public Graph graf = new Graph();
        /// <summary>
        /// Scratch route overwritten per edge by paint; drawGraphInCache points it at each
        /// edge.path in turn.
        /// </summary>
        public Stack<Point> path = new Stack<Point>();

        /// <summary>
        /// 0 keeps the finder's route, 1 passes it through LeeMMMaxDif, 2 through coridor.
        /// </summary>
        public int mentalMapType = 0;
        /// <summary>
        /// 0 selects A*, 1 selects Lee.
        /// </summary>
        public int algoType = 0; 

        public bool drawVertexAreas = true;
        public bool drawCirle = false;
        public bool drawFillCirle = true;
        public bool edgePoints = true;

        public bool drawOriginal=false;
        public bool drawOld = false;
        public bool drawDiffPolygon = false;

        /// <summary>
        /// Margin drawn around each vertex square; the corridor extension reads Config.vertexArea
        /// instead of this field.
        /// </summary>
        public int vertexArea = 10;
        public int vertexSize = 10;


        public MainDraw() 
        {
            LeeMMMaxDif = new MaxDifMap(this);      
        }
        public void resetGrapf() 
        {
            Vellelio.Debug.MyDebug.print("Reset grafu");
            // Setting repaint keeps the next draw from loading the file again.
            graf = Vellelio.Libs.XmlLoader.loadFromFile("XMLFile1");
            repaint = true;
        }

        public Vertex pointDraged(int X, int Y)
        {
            // Hit test on the size by size square whose top-left is pos, edges inclusive; the
            // first vertex in list order wins where squares overlap, and null means no hit.
            int x1, y1;
            foreach (Vertex vert in graf.vertices)
            {
                x1 = (int)Math.Round(vert.pos[0]);
                y1 = (int)Math.Round(vert.pos[1]);
                        
                if (X >= x1 && X <= x1 + vert.size && Y >= y1 && Y <= y1 + vert.size) 
                {
                    return vert;
                }
            }
            return null;
        }

        public void draw(PaintEventArgs e, PictureBox pictureBox1 ,bool findNewPaths =true)
        {
            g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            //čierno-biele pozadie na vykreslenie vrcholov
            DrawBackground.hex(g, pictureBox1);
            

            // On the first paint the graph is loaded and paths are searched whatever findNewPaths
            // says.
            if (!repaint)
            {
                //reset grafu, samotný graf je aj v xml súbore, takze sa z nej pri spusteniu aj prvé vykreslí
                graf = Vellelio.Libs.XmlLoader.loadFromFile("XMLFile1");
                repaint = true;
                paint(true);
            }
            else 
            {
                paint(findNewPaths);
            }
        }

        //hlavná časť smerujúca z tadeľ do jednotlivých častí programu
        private void paint(bool findNewPaths=true)
        {
            if (findNewPaths)
            {
                Vellelio.Debug.MyDebug.print("***");
                Vellelio.Debug.MyDebug.print("Štart hľadania nových ciest");
                foreach (Edge edge in graf.edges)
                {

                    // First throws if the edge names an index that no vertex has.
                    var a = graf.vertices.Where(vertex => vertex.index == edge.node1Index).First();
                    var b = graf.vertices.Where(vertex => vertex.index == edge.node2Index).First();

                    // Routes join vertex centres, pos plus half the size by integer division;
                    // edges whose centres coincide are skipped and keep their old path.
                    int x1 = (int)Math.Round(a.pos[0]) + a.size / 2;
                    int y1 = (int)Math.Round(a.pos[1]) + a.size / 2;
                    int x2 = (int)Math.Round(b.pos[0]) + b.size / 2;
                    int y2 = (int)Math.Round(b.pos[1]) + b.size / 2;
                    if ((x1 == x2 && y1 == y2))
                        continue;
                    Vellelio.Debug.MyDebug.print("Hladanie cesty medzi vrcholmi : " + Convert.ToString(edge.node1Index) + " | " + Convert.ToString(edge.node2Index));
                    //A* algoritmus
                    if (algoType == 0)
                    {
                        path = Astar.draw(g, graf, new Point(x1, y1), new Point(x2, y2), 600);
                    }
                    //Lee algoritmus
                    if (algoType == 1)
                    {
                        path = Lee.draw(g, graf, new Point(x1, y1), new Point(x2, y2), 600);
                    }


                    //defaultna draw metoda na vykreslenie cesty
                    if (mentalMapType == 0)
                    {
                    }
                    //Mentalmapa hladania novej cesty v cestnom koridore
                    if (mentalMapType == 1)
                    {
                        path = LeeMMMaxDif.maxDiferentPoints(g ,graf, Astar, edge, path);
                    }
                    //mentalmap vykreslenie koridorom
                    if (mentalMapType == 2)
                    {
                        path = coridor.pathInCoridor(g, graf, Astar, edge, path);
                    }

                    // An empty result leaves edge.path unchanged. Reverse enumerates path
                    // bottom-up, so pushing rebuilds the same top-first order while dropping
                    // consecutive duplicates: A, A, B becomes A, B.
                    if (path.Count > 0)
                    {
                        edge.path.Clear();
                        foreach (Point p in path.Reverse())
                            if (edge.path.Count == 0 || edge.path.Peek() != p)
                                edge.path.Push(p);
                    }
                    
                }
                Vellelio.Debug.MyDebug.print("Koniec hľadania nových ciest");
            }




            drawGraphInCache(g);

        }


        //pomocna funkcia volajuca postupne jednotlive metody
        public void drawGraphInCache(Graphics g)
        {
            // Vertices go first so overlays and paths are painted over them.
            drawGraphVertices(g, graf);
            foreach (Edge edge in graf.edges)
            {
                //metoda defaul
                if (Vellelio.Configs.Config.drawAlgoPath)
                {
                    DrawPath.pink(g, edge.algoPath);
                }

                if (Vellelio.Configs.Config.drawOldPath)
                {
                    DrawPath.simple(g, edge.oldPath);
                }

                // metoda DiferencePolygonu
                if (Vellelio.Configs.Config.drawDiffPolygon && edge.diferencePolygon.Count > 0)
                {
                    using (SolidBrush brush = new SolidBrush(ColorTransformer.Color2Transparent(Color.Blue, 20)))
                        g.FillPolygon(brush, edge.diferencePolygon.ToArray());
                }
                //metoda koridor
                if (Vellelio.Configs.Config.showPoligon && edge.oldCoridor.Count > 0)
                {
                    using (SolidBrush brush = new SolidBrush(ColorTransformer.Color2Transparent(Color.Blue, 20)))
                        g.FillPolygon(brush, edge.oldCoridor.ToArray());
                    DrawPath.blue(g, edge.oldCoridor);
                }



                var a = graf.vertices.Where(vertex => vertex.index == edge.node1Index).First();
                var b = graf.vertices.Where(vertex => vertex.index == edge.node2Index).First();

                int x1 = (int)Math.Round(a.pos[0]) + a.size / 2;
                int y1 = (int)Math.Round(a.pos[1]) + a.size / 2;
                int x2 = (int)Math.Round(b.pos[0]) + b.size / 2;
                int y2 = (int)Math.Round(b.pos[1]) + b.size / 2;

                // Overlays above are still drawn for edges skipped here.
                if ((x1 == x2 && y1 == y2))
                    continue;
                //Vykreslenie ciest
                path = edge.path;
                // path now refers to this edge's stack and keeps the last edge's route after the
                // loop. The first point only sets p1; each later point draws a line from the
                // previous one, and every point gets a red 6 by 6 dot when edgePoints is set.
                Point p1 = new Point(0, 0);
                int i = 0;
                foreach (Point p2 in path)
                {
                    if (edgePoints)
                    {
                        if (i == 0 || i - 1 == path.Count) 
                        {
                            g.FillEllipse(Brushes.Red, p2.X - 3, p2.Y - 3, 6, 6);
                        }
                        else 
                        {
                            g.FillEllipse(Brushes.Red, p2.X - 3, p2.Y - 3, 6, 6);
                        }

                        
                    }

                    if (i == 0 || i - 1 == path.Count)
                    {
                        p1 = new Point(p2.X, p2.Y);
                    }
                    else
                    {
                        g.DrawLine(Pens.Black, p1.X, p1.Y, p2.X, p2.Y);
                        p1 = new Point(p2.X, p2.Y);
                    }
                    i++;
                }


            }

        }
        //vykreslenie cierov area a cerveneho obrysu vrcholu
        private void drawGraphVertices(Graphics g, Graph graph)
        {
            // With neither outline nor fill enabled nothing is drawn, not even the area boundary.
            if (drawCirle || drawFillCirle)
            {
                int x, y;
                foreach (Vertex vert in graph.vertices)
                {
                    x = (int)Math.Round(vert.pos[0]);
                    y = (int)Math.Round(vert.pos[1]);
                    Brush blackBrush = Brushes.Black;
                    if (drawVertexAreas)
                    {
                        // Example: pos (50,40), size 10, vertexArea 10 give boundary corners
                        // (40,30) and (70,60).
                        int x1 = x - vertexArea;
                        int y1 = y - vertexArea;
                        int x2 = x + vert.size + vertexArea;
                        int y2 = y + vert.size + vertexArea;
                        if (Vellelio.Configs.Config.drawVertexBoundary)
                        {
                            g.DrawLine(Pens.Red, x1, y1, x2, y1);
                            g.DrawLine(Pens.Red, x2, y1, x2, y2);
                            g.DrawLine(Pens.Red, x2, y2, x1, y2);
                            g.DrawLine(Pens.Red, x1, y2, x1, y1);
                        }
                    }
                    if (drawCirle)
                    {
                        // Outline and fill both place a size-wide circle with pos as its top-left.
                        g.DrawEllipse(System.Drawing.Pens.Black, x, y, vert.size, vert.size);
                    }
                    if (drawFillCirle)
                    {
                        g.FillEllipse(blackBrush, x, y, vert.size, vert.size);   
                    }
                }
            }

        }


    }
}
