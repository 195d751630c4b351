/*
 * Builds a polygonal corridor around the path an edge already holds, then asks a drawing algorithm
 * to route the edge between the ends of the incoming path inside that corridor. maxConstraints
 * turns the stored path into one rectangular Coridor per consecutive point pair. It optionally
 * lets CoridorExtender alter those boxes. createEdgeMovementCoridor then walks the box corners out
 * along one side and back along the other, and hands them to the alpha-hull step. The points that
 * step returns become the polygon passed to algo.drawIntoPolygon. The public flags and sizes are
 * read on every call, so changing them affects the next call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using mental_maps.coridor_map;
using System.Windows.Forms;
using controlls;
using mental_maps.libs;
using mental_maps.geometry.AlphaHull;
using mental_maps.geometry;
using mental_maps.draw;

namespace mental_maps
{
    class CoridorMap
    {
        /// <summary>
        /// Created in the constructor with a reference back to this map.
        /// </summary>
        CorridorController controll;
        Stack<Point> oldPath = new Stack<Point>();
        /// <summary>
        /// Full width of each segment box in pixels. getBoxforTwoPoints offsets the corners by half
        /// of it on each side, so 40 gives 20 per side.
        /// </summary>
        public int movementArea = 40;
        public bool drawBasicCorridors = true;
        public bool drawExtendedCorridors = false;
        /// <summary>
        /// Passed unchanged to AlphaHull.createAlphaHull when the corridor outline is built.
        /// </summary>
        public double alpha = -150;
        public bool drawOriginal = true;
        public bool drawOldPath = true;
        public bool extendCoridor = true;
        public bool drawTriangulation = false;
        public bool drawAlphacircles = false;
        public bool drawConvexHull = true;

        public CoridorMap()
        {
            // Constructing a map creates its controller and calls Show on it right away.
            controll = new CorridorController(this);
            controll.Show();
        }

        public Stack<Point> maxConstraints(Graphics g, Graph graf, DrawInterface algo, Edge edge, Stack<Point> path)
        {
            // An edge with no stored path has nothing to build a corridor around. The incoming
            // path is stored on the edge and returned without drawing.
            if (edge.path.Count() == 0)
            {
                StackHelper.copyStackToStack(path, edge.path);
                return path;
            }

            if (drawOriginal) DrawPath.pink(g, path);
            if (drawOldPath) DrawPath.simple(g, edge.path);

            Stack<Coridor> edgeBoxes = new Stack<Coridor>();
            
            // Starting at 1 pairs point j-1 with point j, so a path of n points gives n-1 boxes.
            // Because edgeBoxes is a stack, its ElementAt(0) is later the box of the last pair.
            for (int j = 1; j < edge.path.Count; j++)
            {
                Stack<Point> box = CoridorExtenderHelper.getBoxforTwoPoints(edge.path.ElementAt(j - 1), edge.path.ElementAt(j), this.movementArea);
                if(drawBasicCorridors)drawEdgeBox(g, box);

                Coridor cor = new Coridor();
                // size is fixed at 30 here, while the box corners were built from movementArea.
                cor.size = 30;
                cor.points = box;
                // P1 and P2 keep the segment ends, and CoridorExtenderHelper.moveOnePoint
                // recomputes the box's perpendicular from them.
                cor.P1 = edge.path.ElementAt(j - 1);
                cor.P2 = edge.path.ElementAt(j);


                edgeBoxes.Push(cor);
            }

           // Extension runs before the boxes are joined, because createEdgeMovementCoridor reads
           // the box corners afterwards.
           if(extendCoridor) CoridorExtender.extendCoridors(g,this, graf,algo, edge, edgeBoxes);
            

           Stack<Point> polygons = createEdgeMovementCoridor(g, edgeBoxes, edge);
            
            Stack<Point> path2 = new Stack<Point>();
            // The copy is taken before drawIntoPolygon runs. The value written back to the edge
            // and returned is therefore the incoming path, not newPath.
            StackHelper.copyStackToStack(path, path2);
            // Routes between the first and last points of the incoming path, in stack enumeration
            // order, inside the corridor polygon.
            Stack<Point> newPath = algo.drawIntoPolygon(g, graf, path.First(), path.Last(), polygons);
           
            DrawPath.blue(g, newPath);

            // The edge's stored path is replaced by the copy, so the next call builds its corridor
            // around it.
            edge.path.Clear();
            StackHelper.copyStackToStack(path2, edge.path);

            return path2;
        }


        /// <summary>
        /// Joins the boxes into one ring of corners. The forward loop takes corners 2 and 3 of each
        /// box in edgeBoxes order, and the backward loop takes corners 0 and 1 in reverse order.
        /// For boxes A and B the push order is A2, A3, B2, B3, B0, B1, A0, A1. Tags 1 and 0 on
        /// CoridorPoint keep the two halves apart for the converter.
        /// </summary>
        private Stack<Point> createEdgeMovementCoridor(Graphics g, Stack<Coridor> edgeBoxes, Edge edge)
        {
            
            Stack<Point> edgeMovementCoridor = new Stack<Point>();
            Stack<CoridorPoint> edgeMovementCoridorArray = new Stack<CoridorPoint>();
            Stack<CoridorPoint> returnBackMovementCoridorArray = new Stack<CoridorPoint>();
            Point previous = new Point();
            Point act = new Point();
            Point last = new Point();

            for (int j = 0; j < edgeBoxes.Count; j++)
            {
                // The j == 0 branch pushes the same two corners the j > 0 branch would. The j > 0
                // test is false at j == 0, so nothing is pushed twice.
                if (j == 0)
                {
                    act = edgeBoxes.ElementAt(j).points.ElementAt(3);
                    last = edgeBoxes.ElementAt(j).points.ElementAt(2);
                    previous.X = last.X;
                    previous.Y = last.Y;

                    edgeMovementCoridor.Push(new Point(last.X, last.Y));
                    edgeMovementCoridor.Push(new Point(act.X, act.Y));

                    edgeMovementCoridorArray.Push(new CoridorPoint(last.X, last.Y, 1));
                    edgeMovementCoridorArray.Push(new CoridorPoint(act.X, act.Y, 1));
                }



                if (j > 0 && j < edgeBoxes.Count)
                {
                    last = edgeBoxes.ElementAt(j).points.ElementAt(2);
                    act = edgeBoxes.ElementAt(j).points.ElementAt(3);
                    edgeMovementCoridor.Push(new Point(last.X, last.Y));
                    edgeMovementCoridor.Push(new Point(act.X, act.Y));

                    edgeMovementCoridorArray.Push(new CoridorPoint(last.X, last.Y, 1));
                    edgeMovementCoridorArray.Push(new CoridorPoint(act.X, act.Y, 1));

                }

            }

            //nova etapa 
            // na nazad

            for (int j = edgeBoxes.Count - 1; j >= 0; j--)
            {
                last = edgeBoxes.ElementAt(j).points.ElementAt(0);
                act = edgeBoxes.ElementAt(j).points.ElementAt(1);
                edgeMovementCoridor.Push(new Point(last.X, last.Y));
                edgeMovementCoridor.Push(new Point(act.X, act.Y));

                returnBackMovementCoridorArray.Push(new CoridorPoint(last.X, last.Y, 0));
                returnBackMovementCoridorArray.Push(new CoridorPoint(act.X, act.Y, 0));

            }

            // The alpha hull runs over all corners. processAlfaEdgesToPoints turns its edges back
            // into the point sequence that maxConstraints routes inside, using the boxes and both
            // tagged halves.
            List<geometery.AlphaHull.Geometry.Edge> alphaHullArea = geometery.AlphaHull.AlphaHull.createAlphaHull(this, g, edgeMovementCoridor, alpha);
            return AlphaEdgesToPointSequenceConvertor.processAlfaEdgesToPoints(g, edgeMovementCoridor, alphaHullArea, edgeBoxes, edgeMovementCoridorArray, returnBackMovementCoridorArray);
        }

        


        /// <summary>
        /// Fills the first four points in ElementAt order. For a box from getBoxforTwoPoints that
        /// is topLeft, bottomLeft, bottomRight, topRight, which traces the outline without
        /// crossing. Fewer than four points make ElementAt throw.
        /// </summary>
        public void drawEdgeBox(Graphics g, Stack<Point> edgeBox)
        {
            Point[] boxPoints = new Point[] { edgeBox.ElementAt(0), edgeBox.ElementAt(1), edgeBox.ElementAt(2), edgeBox.ElementAt(3) };
           
            using (SolidBrush brush = new SolidBrush(ColorTransformer.Color2Transparent(Color.Blue)))
                g.FillPolygon(brush, boxPoints);

        }

        /// <summary>
        /// Same four-point fill as drawEdgeBox, in transparent red.
        /// </summary>
        public void drawEdgeBoxRed(Graphics g, Stack<Point> edgeBox)
        {
            Point[] boxPoints = new Point[] { edgeBox.ElementAt(0), edgeBox.ElementAt(1), edgeBox.ElementAt(2), edgeBox.ElementAt(3) };

            using (SolidBrush brush = new SolidBrush(ColorTransformer.Color2Transparent(Color.Red)))
                g.FillPolygon(brush, boxPoints);
        }

        /// <summary>
        /// Same four-point fill as drawEdgeBox, in transparent green.
        /// </summary>
        private void drawVerticeBox(Graphics g, Stack<Point> edgeBox)
        {
            Point[] boxPoints = new Point[] { edgeBox.ElementAt(0), edgeBox.ElementAt(1), edgeBox.ElementAt(2), edgeBox.ElementAt(3) };
            using (SolidBrush brush = new SolidBrush(ColorTransformer.Color2Transparent(Color.Green)))
                g.FillPolygon(brush, boxPoints);
        }
    }

}
