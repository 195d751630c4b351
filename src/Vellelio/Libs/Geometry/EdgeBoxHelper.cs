/*
 * Tests whether a vertex's padded square touches an edge region by walking the square's outline in
 * 5-unit steps and asking CoridorExtenderHelper.isPointInEdgeBox about each sample.
 * getBoxForVertice builds the four corners, and checkEdgeBox and drawVertexColiding read them back
 * by stack position, so both depend on its push order. checkEdgeBox reports only the first side
 * that hits, while drawVertexColiding marks every hit in red.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Vellelio.GraphObjects;
using Vellelio.Configs;
using Vellelio.MentalMap.CoridorObjects;
using Vellelio.Libs.Drawing;

namespace Vellelio.Libs.Geometry
{
    class EdgeBoxHelper
    {
        /// <summary>
        /// Corners span pos - vertexArea to pos + size + vertexArea on both axes; for example pos
        /// (100,50), size 20 and vertexArea 10 give p1 (90,40), p2 (130,40), p3 (130,80) and p4
        /// (90,80). Math.Round rounds halves to even by default.
        /// </summary>
        internal static Stack<Point> getBoxForVertice(Vertex v)
        {
            Stack<Point> q = new Stack<Point>();
            Point p1 = new Point(),p2 = new Point(),p3= new Point(),p4= new Point();
            
            p1.X = Convert.ToInt32(Math.Round(v.pos[0])) - Config.vertexArea;
            p1.Y = Convert.ToInt32(Math.Round(v.pos[1])) - Config.vertexArea;

            p2.X = Convert.ToInt32(Math.Round(v.pos[0])) + v.size + Config.vertexArea;
            p2.Y = Convert.ToInt32(Math.Round(v.pos[1])) - Config.vertexArea;

            p3.X = Convert.ToInt32(Math.Round(v.pos[0])) + v.size + Config.vertexArea;
            p3.Y = Convert.ToInt32(Math.Round(v.pos[1])) + v.size + Config.vertexArea;

            p4.X = Convert.ToInt32(Math.Round(v.pos[0])) - Config.vertexArea;
            p4.Y = Convert.ToInt32(Math.Round(v.pos[1])) + v.size + Config.vertexArea;

            // A stack enumerates from its top, so ElementAt(0), (1), (2) and (3) later yield p4,
            // p3, p2 and p1.
            q.Push(p1);
            q.Push(p2);
            q.Push(p3);
            q.Push(p4);

            return q;
        }

        /// <summary>
        /// Returns 1 for the p1–p2 side, 2 for p2–p3, 3 for p3–p4 and 4 for p4–p1, checked in that
        /// order, or 0 when no sample hits. Each loop stops before its end corner, which the next
        /// loop samples first. With the example box, the first loop tests x = 90, 95 … 125 at y =
        /// 40.
        /// </summary>
        internal static int checkEdgeBox(Stack<Point> verticeBox, Stack<Point> edgeBox)
        {
            for (int x = verticeBox.ElementAt(3).X; x < verticeBox.ElementAt(2).X; x+=5)
            {
                if (CoridorExtenderHelper.isPointInEdgeBox(new Point(x, verticeBox.ElementAt(3).Y), edgeBox))
                {
                    return 1;
                }
            }
            // ElementAt(2) is p2 and ElementAt(1) is p3, so this walks from p2.Y to p3.Y at x =
            // p2.X.
            for (int y = verticeBox.ElementAt(2).Y; y < verticeBox.ElementAt(1).Y; y+=5)
            {
                if (CoridorExtenderHelper.isPointInEdgeBox(new Point(verticeBox.ElementAt(2).X, y), edgeBox))
                {
                    return 2;
                }
            }
            // Walks back from p3.X toward p4.X along y = p3.Y.
            for (int x = verticeBox.ElementAt(1).X; x > verticeBox.ElementAt(0).X; x-=5)
            {
                if (CoridorExtenderHelper.isPointInEdgeBox(new Point(x, verticeBox.ElementAt(1).Y), edgeBox))
                {
                    return 3;
                }
            }
            // Walks back from p4.Y toward p1.Y along x = p4.X.
            for (int y = verticeBox.ElementAt(0).Y; y > verticeBox.ElementAt(3).Y; y-=5)
            {
                if (CoridorExtenderHelper.isPointInEdgeBox(new Point(verticeBox.ElementAt(0).X, y), edgeBox))
                {
                    return 4;
                }
            }
             return 0;
        }


        /// <summary>
        /// Runs the same four walks in the same order as checkEdgeBox but does not stop at a hit:
        /// every sampled point inside edgeBox is drawn red on g.
        /// </summary>
        public static void drawVertexColiding(Graphics g, Stack<Point> verticeBox, Stack<Point> edgeBox)
        {
            for (int x = verticeBox.ElementAt(3).X; x < verticeBox.ElementAt(2).X; x += 5)
            {
                if (CoridorExtenderHelper.isPointInEdgeBox(new Point(x, verticeBox.ElementAt(3).Y), edgeBox))
                {
                    DrawPoint.drawPoint(g, new Point(x, verticeBox.ElementAt(3).Y), "red");
                }
            }
            for (int y = verticeBox.ElementAt(2).Y; y < verticeBox.ElementAt(1).Y; y += 5)
            {
                if (CoridorExtenderHelper.isPointInEdgeBox(new Point(verticeBox.ElementAt(2).X, y), edgeBox))
                {
                    DrawPoint.drawPoint(g, new Point(verticeBox.ElementAt(2).X, y), "red");
                }
            }
            for (int x = verticeBox.ElementAt(1).X; x > verticeBox.ElementAt(0).X; x -= 5)
            {
                if (CoridorExtenderHelper.isPointInEdgeBox(new Point(x, verticeBox.ElementAt(1).Y), edgeBox))
                {
                    DrawPoint.drawPoint(g, new Point(x, verticeBox.ElementAt(1).Y), "red");
                }
            }
            for (int y = verticeBox.ElementAt(0).Y; y > verticeBox.ElementAt(3).Y; y -= 5)
            {
                if (CoridorExtenderHelper.isPointInEdgeBox(new Point(verticeBox.ElementAt(0).X, y), edgeBox))
                {
                    DrawPoint.drawPoint(g, new Point(verticeBox.ElementAt(0).X, y), "red");
                }
            }
        
        }




    }
}
