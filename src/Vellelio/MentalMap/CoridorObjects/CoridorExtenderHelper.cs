/*
 * Builds rectangular corridors of four corner points around a segment, tests whether a point lies
 * inside one, and grows a corridor by picking the corner nearest a vertex and sliding it outward
 * along its line. Corners are addressed by ElementAt index, which on a Stack counts from the top.
 * Every rewrite must therefore keep that order.
 */
using Vellelio.DrawAlgorithms;
using Vellelio.GraphObjects;
using Vellelio.Libs.Drawing;
using Vellelio.Libs.Geometry;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

//Trieda na rást koridorov ak nie je dostatok miesta na vykreslenie dobrej MM


namespace Vellelio.MentalMap.CoridorObjects
{
    static class CoridorExtenderHelper
    {
        //Pomocna metoda, presunie dany bod zadanym poctom jednotiek po usecke na ktorej sa nachadza
        internal static void moveOnePoint(Graphics g ,Coridor edgeBox, int pointToMove, int distance) 
        {
            // pointToMove selects both the anchor and the corner: 0 and 1 anchor at P1, 2 and 3 at
            // P2, while the corner moved is 0 for 0, 3 for 1, 2 for 2 and 1 for 3. The corner is
            // pushed distance units along the line from the anchor through it, and the same
            // mapping picks the slot overwritten below. Any other value leaves anchor and far at
            // (0,0) and stores nothing.
            Point anchor = new Point(), far = new Point();

            //nastavenie anchor pointu
            if(pointToMove==0) 
            {
                anchor = new Point(edgeBox.P1.X, edgeBox.P1.Y);
                far = new Point(edgeBox.points.ElementAt(0).X, edgeBox.points.ElementAt(0).Y);
            }
            if (pointToMove == 3) 
            {
                anchor = new Point(edgeBox.P2.X, edgeBox.P2.Y);
                far = new Point(edgeBox.points.ElementAt(1).X, edgeBox.points.ElementAt(1).Y);
            }
            if (pointToMove == 1)
            {
                anchor = new Point(edgeBox.P1.X, edgeBox.P1.Y);
                far = new Point(edgeBox.points.ElementAt(3).X, edgeBox.points.ElementAt(3).Y);
            }
            if (pointToMove == 2)
            {
                anchor = new Point(edgeBox.P2.X, edgeBox.P2.Y);
                far = new Point(edgeBox.points.ElementAt(2).X, edgeBox.points.ElementAt(2).Y);
            } 
            //vykonanie zmeny

            Point result = LineExtender.extendLineSegment(g, anchor, far , distance);

            //ulozenie zmeny
            Point temp= new Point();
            if (pointToMove == 0)
            {
                // Point is a struct, so temp is a copy and the stack changes only when
                // addNewPointToEdgeBox rebuilds it.
                temp = edgeBox.points.ElementAt(0);
                temp.X = result.X;
                temp.Y = result.Y;
                addNewPointToEdgeBox(edgeBox, temp, 0);
            }
            if (pointToMove == 3)
            {
                temp = edgeBox.points.ElementAt(1);
                temp.X = result.X;
                temp.Y = result.Y;
                addNewPointToEdgeBox(edgeBox, temp ,1);
            }
            if (pointToMove == 1)
            {
                temp = edgeBox.points.ElementAt(3);
                temp.X = result.X;
                temp.Y = result.Y;
                addNewPointToEdgeBox(edgeBox, temp, 3);
            }
            if (pointToMove == 2)
            {
                temp = edgeBox.points.ElementAt(2);
                temp.X = result.X;
                temp.Y = result.Y;
                addNewPointToEdgeBox(edgeBox, temp,2);
            }
        }



        //Pomocna metoda na zmenenie jedneho bodu na koridore
        internal static void addNewPointToEdgeBox(Coridor edgeBox, Point point, int positionOfNew) 
        {
            // Corners go into tempBox in ElementAt order 0 to 3, with point substituted at
            // positionOfNew; since ElementAt reads from the top, tempBox ends up reversed, its
            // ElementAt(0) being corner 3.
            Stack<Point> tempBox = new Stack<Point>();

            if (positionOfNew == 0)
                tempBox.Push(point);
            else tempBox.Push(edgeBox.points.ElementAt(0));
            if (positionOfNew == 1)
                tempBox.Push(point);
            else tempBox.Push(edgeBox.points.ElementAt(1));
            if (positionOfNew == 2)
                tempBox.Push(point);
            else tempBox.Push(edgeBox.points.ElementAt(2));
            if (positionOfNew == 3)
                tempBox.Push(point);
            else tempBox.Push(edgeBox.points.ElementAt(3));

            // Pushing tempBox back from its top reverses again, so every corner keeps its index;
            // only four corners survive the Clear. Example: corners A,B,C,D with X at 2 give
            // tempBox D,X,B,A and points A,B,X,D.
            edgeBox.points.Clear();
            edgeBox.points.Push(tempBox.ElementAt(0));
            edgeBox.points.Push(tempBox.ElementAt(1));
            edgeBox.points.Push(tempBox.ElementAt(2));
            edgeBox.points.Push(tempBox.ElementAt(3));
        }

        //Pomocna metoda, zistujura ci sa bod nachadza vramci koridora
        internal static bool isPointInEdgeBox(Point P ,Stack<Point> edgeBox) 
        {
            // The point counts as inside only if it is on the left of every directed side,
            // including the closing side from the last corner back to the first, which suits a
            // convex polygon listed in one winding order.
            bool result = true;

            for (int i = 0; i < edgeBox.Count - 1; i ++)
            {
                if (!PointPosition.isOnTheLeft(P.X, P.Y, edgeBox.ElementAt(i), edgeBox.ElementAt(i + 1)))
                {
                     result = false;
                }
            }
            if (!PointPosition.isOnTheLeft(P.X, P.Y, edgeBox.ElementAt(edgeBox.Count - 1), edgeBox.ElementAt(0)))
            {
                result = false;
            }
            return result;
        }

        //Pomocna metoda, zistuje ktory bod koridora je najblizie k uzlu, tak aby bol bod v smere uzla
        internal static int findClosesPointFromEdgeBoxToVertice(Graphics g, Graph graf, Stack<Coridor> edgeBoxes, int verticeIndex ,int edgeBoxIndex) 
        {
            // Distances are taken from the vertex's pos rounded to whole pixels, with no half size
            // added.
            Point v1 = new Point(Convert.ToInt32(Math.Round(graf.vertices.ElementAt(verticeIndex).pos[0])), Convert.ToInt32(Math.Round(graf.vertices.ElementAt(verticeIndex).pos[1])));
            double[] line1a = new double[2];
            line1a[0] = edgeBoxes.ElementAt(edgeBoxIndex).points.ElementAt(0).X;
            line1a[1] = edgeBoxes.ElementAt(edgeBoxIndex).points.ElementAt(0).Y;
            double[] line1b = new double[2];
            line1b[0] = edgeBoxes.ElementAt(edgeBoxIndex).points.ElementAt(1).X;
            line1b[1] = edgeBoxes.ElementAt(edgeBoxIndex).points.ElementAt(1).Y;
            double[] v1Double = new double[2];
            v1Double[0] = v1.X;
            v1Double[1] = v1.Y;
            // distance1 is to the side through corners 0 and 1, distance2 to the side through 2
            // and 3; a tie picks side 2-3.
            double distance1 = PointLine.LineToPointDistance2D(line1a ,line1b, v1Double ,true);

            double[] line2a = new double[2];
            line2a[0] = edgeBoxes.ElementAt(edgeBoxIndex).points.ElementAt(2).X;
            line2a[1] = edgeBoxes.ElementAt(edgeBoxIndex).points.ElementAt(2).Y;
            double[] line2b = new double[2];
            line2b[0] = edgeBoxes.ElementAt(edgeBoxIndex).points.ElementAt(3).X;
            line2b[1] = edgeBoxes.ElementAt(edgeBoxIndex).points.ElementAt(3).Y;
            double distance2 = PointLine.LineToPointDistance2D(line2a, line2b, v1Double, true);


            Point temporal;

            int r1;
            int r2;
            // On the chosen side the corner with the smaller Manhattan distance wins, ties going
            // to 1 or 3. Example: distance1 5 and distance2 20 pick side 0-1, then r1 30 and r2 12
            // return 1.
            if (distance1 < distance2)
            {
                temporal = edgeBoxes.ElementAt(edgeBoxIndex).points.ElementAt(0);
                r1 = TwoPoints.manhatan_distance(v1, temporal);

                temporal = edgeBoxes.ElementAt(edgeBoxIndex).points.ElementAt(1);
                r2 = TwoPoints.manhatan_distance(v1, temporal);

                if (r1 < r2)
                    return 0;
                else return 1;
            }
            else
            {
                temporal = edgeBoxes.ElementAt(edgeBoxIndex).points.ElementAt(2);
                r1 = TwoPoints.manhatan_distance(v1, temporal);

                temporal = edgeBoxes.ElementAt(edgeBoxIndex).points.ElementAt(3);
                r2 = TwoPoints.manhatan_distance(v1, temporal);

                if (r1 < r2)
                    return 2;
                else return 3;
            }
        }

        //Vytvorenie koridoru medzi dvoma bodmi o danej hrubke
        internal static Stack<Point> getBoxforTwoPoints(Graphics g,Point x, Point y, int size)
        {
            Point ax = new Point();
            Point ay = new Point();
            Point by = new Point();
            Point bx = new Point();

            int wX = y.X - x.X;
            int wY = y.Y - x.Y;
            double wX2 = Math.Pow(Math.Abs(y.X - x.X), 2);
            double wY2 = Math.Pow(Math.Abs(y.Y - x.Y), 2);
            // Length rounded down and kept at least 1, so equal points avoid dividing by zero and
            // yield four identical corners.
            int velkost = Math.Max(1, Convert.ToInt32(Math.Floor(Math.Sqrt(wX2 + wY2))));

            // These form the half-width offset perpendicular to x to y, truncated by integer
            // division. Example: x (0,0), y (100,0), size 20 give vecXEdge 0 and vecYEdge 10, so
            // ax (0,10), ay (0,-10), by (100,-10), bx (100,10).
            int vecXEdge = ((size * wY / velkost) / 2);
            int vecYEdge = ((size * wX / velkost) / 2);

            ax.X = x.X - vecXEdge;
            ax.Y = x.Y + vecYEdge;
            ay.X = x.X + vecXEdge;
            ay.Y = x.Y - vecYEdge;
            by.X = y.X + vecXEdge;
            by.Y = y.Y - vecYEdge;
            bx.X = y.X - vecXEdge;
            bx.Y = y.Y + vecYEdge;
            // Pushed in reverse so ElementAt reads ax, bx, by, ay, making corners 0-1 and 2-3 the
            // two sides parallel to x to y that findClosesPointFromEdgeBoxToVertice compares.
            Stack<Point> result = new Stack<Point>();
            result.Push(ay);
            result.Push(by);
            result.Push(bx);
            result.Push(ax);
            return result;
        }
    }
}
