/*
 * Keeps an edge's drawn route close to its previous shape by confining a newly computed route to a
 * corridor built around the edge's stored route. pathInCoridor is the entry point. It cuts the
 * stored route into one box per segment and can widen those boxes around colliding vertices. It
 * then hands them to createEdgeMovementCoridor, which chains the box corners into one ring and
 * reduces it to a convex hull or, through findCorridor, to an alpha hull. The Edge object carries
 * the state between calls: its current and previous route and corridor are rotated at the end of
 * each call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Vellelio.MentalMap.CoridorLibs;
using Vellelio.Measurements;
using Vellelio.DrawAlgorithms;
using Vellelio.GraphObjects;
using System.Windows.Forms;
using Vellelio.Libs;
using Vellelio.Libs.Drawing;
using Vellelio.Libs.Geometry;
using Vellelio.Configs;
using Vellelio.Debug;
using Vellelio.Libs.Geometry.AlphaHull;
using Vellelio.MentalMap.CoridorObjects;

namespace Vellelio.MentalMap
{

    class CoridorMap
    {
        Stack<Point> oldPath = new Stack<Point>();

        /// <summary>
        /// These two flags request debug drawing of the triangulation and the alpha circles.
        /// findCorridor copies them into the matching *Now flags only around its hull builds and
        /// clears those flags again afterwards.
        /// </summary>
        public bool drawTriangulation = false;
        public bool drawAlphacircles = false;
        public bool drawTriangulationNow = false;
        public bool drawAlphacirclesNow = false;

        /// <summary>
        /// Premosteni moziny pathInCoridor na pracu s hranami
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="graf">Graf</param>
        /// <param name="algo">draw algoritmus</param>
        /// <param name="edge">Hrana</param>
        /// <param name="path">Cesta</param>
        /// <returns></returns>
        public Stack<Point> pathInCoridor(Graphics g, Graph graf, DrawInterface algo, Edge edge, Stack<Point> path)
        {
            // On the first call the edge has no stored route, so the incoming route is recorded as
            // it is and returned unchanged. No corridor exists yet to constrain it.
            if (edge.path.Count() == 0)
            {
                StackHelper.copyStackToStack(path, edge.path);
                return path;
            }
            
            MyDebug.print("Aplikuje sa druhý model mentálnej mapy.");
            // The algorithm's fresh route and the previous stored route are both kept on the edge,
            // in reversed copies, before edge.path is overwritten at the end of this method.
            edge.algoPath.Clear();
            StackHelper.copyStackToStackReverse(path, edge.algoPath);
            edge.oldPath.Clear();
            StackHelper.copyStackToStackReverse(edge.path, edge.oldPath);

            Stack<Point> pathNotSmalles = new Stack<Point>();
            //measurements
            LengthProportion.evaluate(g, path, 2);
            Binary.evaluate(g, path, edge.path, 2);
            PathEquality.evaluate(g, path, edge.path, 2);


            //kazdy bod je ohraniceny vertexboxom
            Stack<Coridor> edgeBoxes = new Stack<Coridor>();

            // There is one box per consecutive pair of stored route points, so a route of n points
            // yields n-1 boxes; for example, 4 points give 3 boxes. Each box is sized by
            // Config.movementArea and keeps its two end points in P1 and P2.
            for (int di = 1; di < edge.path.Count; di++)
            {
                Stack<Point> edgeBox = CoridorExtenderHelper.getBoxforTwoPoints(g, edge.path.ElementAt(di - 1), edge.path.ElementAt(di), Config.movementArea);
                if (Config.drawBasicCorridors)
                {
                    drawEdgeBox(g, edgeBox);
                }

                Coridor coridor = new Coridor();
                coridor.size = 30;
                coridor.points = edgeBox;
                coridor.P1 = edge.path.ElementAt(di - 1);
                coridor.P2 = edge.path.ElementAt(di);
                // Because the boxes are pushed onto a stack, ElementAt(0) later returns the box of
                // the last segment, and the corridor builder walks that box first.
                edgeBoxes.Push(coridor);
            }

            MyDebug.print("(1/3) Vypocitane pokoridory.");

            //extend edghe boxes near nodes
            if (Config.extendCoridor)
            {
                // The boxes are widened where other graph vertices collide with them. This happens
                // before the ring is built, so the widened corners become part of the polygon.
                CoridorExtender.extendCoridors(g, this, graf, algo, edge, edgeBoxes);

                if (Config.drawExtendedCorridors)
                {
                    for (int di = 0; di < edgeBoxes.Count; di++)
                    {
                        drawEdgeBox(g, edgeBoxes.ElementAt(di).points);
                    }
                }
            }

            MyDebug.print("(2/3) Rozsirenie podkoridorov.");

            // All boxes are merged into one closed polygon, which is stored as this edge's
            // corridor for the next call.
            Stack<Point> polygons = createEdgeMovementCoridor(g, edgeBoxes, edge, graf);
           

            MyDebug.print("(3/3) Vytvoreny koridor.");

            
            //odpojenie koncoveho vrshola od zvysku poligonu
            if (edge.path.Count > 2)
            {
                // This step runs only for routes with more than two points, that is, with at least
                // two boxes.
                CoridorMapAdvanceHelpers.addExtraPointTostart(g, graf, edge, polygons);
            }

            if (polygons.Count > 2)
            {
                // Crossing removal runs only when the polygon has at least three points.
                CoridorMapAdvanceHelpers.removeCrossingLineSegments(g, polygons);
            }
            
            
            Stack<Point> path2 = new Stack<Point>();


            // path2 starts as a copy of the algorithm's route and keeps it whenever corridor
            // routing is skipped or returns nothing.
            StackHelper.copyStackToStack(path, path2);
     
            // At this point edge.coridor still holds the corridor stored by the previous call. The
            // polygon just built is stored only further down, so the new route is constrained by
            // the prior corridor and runs from the first to the last element of the incoming path.
            if (edge.coridor.Count > 0)
            {
                Stack<Point> newpath = algo.drawIntoPolygon(g, graf, path.First(), path.Last(), edge.coridor);

                if (newpath.Count > 0)
                {
                    MyDebug.print("V koridore bola najdena cesta");

                    if (Config.drawDiffPolygon)
                        CoridorMapAdvanceHelpers.drawDiffPoligon(g, edge, path2, newpath, pathNotSmalles);
                    path2.Clear();
                    StackHelper.copyStackToStack(newpath, path2);
                }
            }
            

            Binary.evaluate(g, path2, edge.path, 1);
            LengthProportion.evaluate(g, path2, 1);
            PathEquality.evaluate(g, path2, edge.path, 1);

            // State is rotated for the next call: the chosen route becomes the stored route, the
            // corridor used now becomes oldCoridor, and the freshly built polygon becomes the
            // corridor.
            edge.path.Clear();
            StackHelper.copyStackToStack(path2, edge.path);

            edge.oldCoridor.Clear();
            StackHelper.copyStackToStack(edge.coridor, edge.oldCoridor);

            edge.coridor.Clear();
            StackHelper.copyStackToStack(polygons, edge.coridor);

            return path2;
        }

        /// <summary>
        /// Vytvori koridor pomoou vsetkych pokoridorov a vrcholov
        /// </summary>
        /// <param name="g">Gaphics</param>
        /// <param name="edgeBoxes">Koridory</param>
        /// <param name="edge">Hrana</param>
        /// <param name="graf">Graf</param>
        /// <returns></returns>
        private Stack<Point> createEdgeMovementCoridor(Graphics g, Stack<Coridor> edgeBoxes, Edge edge, Graph graf)
        {

            // poly receives all box corners as one ring. The same corners are also collected
            // tagged 1 for the side gathered going forward and 0 for the side gathered going back,
            // and both tagged stacks are handed to the alpha-edge converter.
            Stack<Point> poly = new Stack<Point>();
            Stack<CoridorPoint> coridorPolyLeft = new Stack<CoridorPoint>();
            Stack<CoridorPoint> coridorPolyRight = new Stack<CoridorPoint>();


            Point edgeFirstDirectionPoint = new Point();
            Point P1;
            Point P2;

            //polygon https://en.wikipedia.org/wiki/Polygon#/media/File:Simple_polygon.svg
            /* 
             * prva cast
             * ide smerom dopredu hore pokial nenarazi na kerdopadny bod, ktory prejde na druhu cast
             * druha cast
             * sa vrati nazad
             */

            for (int i = 0; i < edgeBoxes.Count(); i++)
            {
                // The forward pass takes corners 2 then 3 of each box in stack order. The first
                // box also records its corner 2 in edgeFirstDirectionPoint.
                if (i == 0)
                {
                    P1 = edgeBoxes.ElementAt(i).points.ElementAt(3);
                    P2 = edgeBoxes.ElementAt(i).points.ElementAt(2);
                    edgeFirstDirectionPoint.X = P2.X;
                    edgeFirstDirectionPoint.Y = P2.Y;
                    poly.Push(new Point(P2.X, P2.Y));
                    poly.Push(new Point(P1.X, P1.Y));
                    coridorPolyLeft.Push(new CoridorPoint(P2.X, P2.Y, 1));
                    coridorPolyLeft.Push(new CoridorPoint(P1.X, P1.Y, 1));
                }

                if (i > 0 && i < edgeBoxes.Count())
                {
                    P2 = edgeBoxes.ElementAt(i).points.ElementAt(2);
                    P1 = edgeBoxes.ElementAt(i).points.ElementAt(3);
                    poly.Push(new Point(P2.X, P2.Y));
                    poly.Push(new Point(P1.X, P1.Y));
                    coridorPolyLeft.Push(new CoridorPoint(P2.X, P2.Y, 1));
                    coridorPolyLeft.Push(new CoridorPoint(P1.X, P1.Y, 1));
                }
            }



            // The return pass walks the boxes in the opposite order and takes corners 0 then 1, so
            // the ring goes out along one side and back along the other. With 3 boxes, poly ends
            // up with 12 points.
            for (int i = edgeBoxes.Count() - 1; i >= 0; i--)
            {
                P2 = edgeBoxes.ElementAt(i).points.ElementAt(0);
                P1 = edgeBoxes.ElementAt(i).points.ElementAt(1);
                poly.Push(new Point(P2.X, P2.Y));
                poly.Push(new Point(P1.X, P1.Y));
                coridorPolyRight.Push(new CoridorPoint(P2.X, P2.Y, 0));
                coridorPolyRight.Push(new CoridorPoint(P1.X, P1.Y, 0));
            }

            // A Config.coridorCreateType of 0 selects the alpha-hull corridor; any other value
            // returns the convex hull of all the corners.
            if (Config.coridorCreateType == 0)
            {
                return findCorridor(g, poly, edgeBoxes, edge, coridorPolyLeft, coridorPolyRight);
            }
            else
                return ConvexHull.computeConvexHull(g, poly);
            
        }


        /// <summary>
        /// Najde najmensi koridor.
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="poly">Polygon</param>
        /// <param name="edgeBoxes">pokoridory</param>
        /// <param name="edge">Hrana</param>
        /// <param name="coridorPolyLeft"></param>
        /// <param name="coridorPolyRight"></param>
        /// <returns></returns>
        private Stack<Point> findCorridor(Graphics g, Stack<Point> poly, Stack<Coridor> edgeBoxes, Edge edge, Stack<CoridorPoint> coridorPolyLeft, Stack<CoridorPoint> coridorPolyRight)
        {
            double alpha = Config.alpha;
            // The hull routines take the parameter as -1/alpha; for example, a Config.alpha of 100
            // gives -0.01.
            double alfaAB = -1 / alpha;

            List<Vellelio.Libs.Geometry.AlphaHull.Geometry.Edge> ah = new List<Vellelio.Libs.Geometry.AlphaHull.Geometry.Edge>();

            Stack<Point> reducedHull = new Stack<Point>();

            // Both branches build the same hull with this map passed in. This branch only raises
            // the *Now flags for the duration of the build.
            if (drawAlphacircles || drawTriangulation)
            {
                if (drawAlphacircles)
                    drawAlphacirclesNow = true;

                if (drawTriangulation)
                    drawTriangulationNow = true;

                ah = AlphaHullObject.createAlphaHull(this, g, poly, alfaAB);
                reducedHull = AlphaEdgesToPointSequenceConvertor.processAlfaEdgesToPoints(g, poly, ah, edgeBoxes, coridorPolyLeft, coridorPolyRight);
          
       
                drawAlphacirclesNow = false;
                drawTriangulationNow = false;
            }
            else
            {
                ah = AlphaHullObject.createAlphaHull(this, g, poly, alfaAB);
                reducedHull = AlphaEdgesToPointSequenceConvertor.processAlfaEdgesToPoints(g, poly, ah, edgeBoxes, coridorPolyLeft, coridorPolyRight);
                    
            }

            Console.WriteLine(ah.Count);

            // p1..p4 are the corners of a 40x40 square centred on the bottom element of edge.path,
            // and uv1..uv4 form the same square around its top element. Point is a struct, so
            // adjusting these copies leaves the route unchanged.
            Point p1 = edge.path.ElementAt(edge.path.Count() - 1);
            p1.X -= 20;
            p1.Y -= 20;
            Point p2 = edge.path.ElementAt(edge.path.Count() - 1);
            p2.X += 20;
            p2.Y -= 20;
            Point p3 = edge.path.ElementAt(edge.path.Count() - 1);
            p3.X += 20;
            p3.Y += 20;
            Point p4 = edge.path.ElementAt(edge.path.Count() - 1);
            p4.X -= 20;
            p4.Y += 20;

            Point uv1 = edge.path.ElementAt(0);
            uv1.X -= 20;
            uv1.Y -= 20;
            Point uv2 = edge.path.ElementAt(0);
            uv2.X += 20;
            uv2.Y -= 20;
            Point uv3 = edge.path.ElementAt(0);
            uv3.X += 20;
            uv3.Y += 20;
            Point uv4 = edge.path.ElementAt(0);
            uv4.X -= 20;
            uv4.Y += 20;



            int k = 0;

            alpha = Config.alpha;
            double alpha2 = alfaAB;
            // Alpha is shrunk in steps of 10 and the hull rebuilt until both end squares have at
            // least one corner inside it; k caps this at 1000 rebuilds. For example, a
            // Config.alpha of 100 that fails the test becomes 90, with parameter -1/90 ≈ -0.0111,
            // then 80, and so on.
            while (k < 1000)
            {
                bool b1 = (PointInPolygon.isPointInPolygon(g, reducedHull, uv1) || PointInPolygon.isPointInPolygon(g, reducedHull, uv2) || PointInPolygon.isPointInPolygon(g, reducedHull, uv3) || PointInPolygon.isPointInPolygon(g, reducedHull, uv4));
                bool b2 = (PointInPolygon.isPointInPolygon(g, reducedHull, p1) || PointInPolygon.isPointInPolygon(g, reducedHull, p2) || PointInPolygon.isPointInPolygon(g, reducedHull, p3) || PointInPolygon.isPointInPolygon(g, reducedHull, p4));
                if (b1 && b2)
                {
                    break;
                }
                else
                {

                        alpha -= 10;
                        alpha2 = -1 / alpha;
                        ah = AlphaHullObject.createAlphaHull(this, g, poly, alpha2);
                        reducedHull = AlphaEdgesToPointSequenceConvertor.processAlfaEdgesToPoints(g, poly, ah, edgeBoxes, coridorPolyLeft, coridorPolyRight);
                }
                k++;

            }

            // The debug drawing rebuilds the hull once more with the final parameter and discards
            // the result, so what is drawn reflects the alpha actually accepted.
            if (drawAlphacircles || drawTriangulation)
            {
                if (drawAlphacircles)
                    drawAlphacirclesNow = true;

                if (drawTriangulation)
                    drawTriangulationNow = true;

                AlphaHullObject.createAlphaHull(this, g, poly, alpha2);
                drawAlphacirclesNow = false;
                drawTriangulationNow = false;
            }

            // The accepted alpha is published to Config.alphaReal, while Config.alpha itself is
            // left untouched.
            Config.alphaReal = alpha;
            return reducedHull;
        }


        /// <summary>
        /// Vykresli obal
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="edgeBox">3ohranik</param>
        public void drawEdgeBox(Graphics g, Stack<Point> edgeBox)
        {
            // Only the first four points form the filled shape, and ElementAt throws when fewer
            // are present. Every point in the stack, including any beyond the fourth, gets a red
            // marker.
            Point[] poly = new Point[]{edgeBox.ElementAt(0),
                edgeBox.ElementAt(1),
                edgeBox.ElementAt(2),
                edgeBox.ElementAt(3),
                };
            using (SolidBrush brush = new SolidBrush(ColorTransformer.Color2Transparent(Color.Blue, 20)))
                g.FillPolygon(brush, poly);
            foreach (Point p in edgeBox)
            {
                DrawPoint.drawPoint(g, p, "red");
            }
        }
        /// <summary>
        /// Vykresli obal
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="edgeBox">3ohranik</param>
        public void drawEdgeBoxRed(Graphics g, Stack<Point> edgeBox)
        {
            // This fills the same translucent blue shape from the first four points, but without
            // point markers.
            Point[] poly = new Point[]{edgeBox.ElementAt(0),
                edgeBox.ElementAt(1),
                edgeBox.ElementAt(2),
                edgeBox.ElementAt(3)
                };
            using (SolidBrush brush = new SolidBrush(ColorTransformer.Color2Transparent(Color.Blue, 20)))
                g.FillPolygon(brush, poly);
        }

        private void drawVerticeBox(Graphics g, Stack<Point> edgeBox)
        {
            // The first four points are filled in translucent green.
            Point[] poly = new Point[]{edgeBox.ElementAt(0),
                edgeBox.ElementAt(1),
                edgeBox.ElementAt(2),
                edgeBox.ElementAt(3)};
              
            using (SolidBrush brush = new SolidBrush(ColorTransformer.Color2Transparent(Color.Green, 20)))
                g.FillPolygon(brush, poly);
        }

    }


}
