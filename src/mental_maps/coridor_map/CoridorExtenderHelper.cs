/*
 * Geometry helpers for the boxes that surround each path segment. getBoxforTwoPoints builds a box
 * from a segment and a width. moveOnePoint pushes one corner further out along the box's
 * perpendicular and writes it back through addNewPointToEdgeBox. isPointInEdgeBox tests
 * containment with side-of-line checks, and findClosesPointFromEdgeBoxToVertice picks the corner
 * nearest a graph vertex. A box is a four-point Stack whose ElementAt order is topLeft,
 * bottomLeft, bottomRight, topRight, and the corner-specific code relies on that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using mental_maps.geometry;

namespace mental_maps.coridor_map
{
    static class CoridorExtenderHelper
    {
        /// <summary>
        /// Moves one corner of edgeBox outward by half of distance, perpendicular to the segment P1
        /// to P2. edgeBox.points must hold four points.
        /// </summary>
        internal static void moveOnePoint(Graphics g, Coridor edgeBox, int pointToMove, int distance)
        {
            int x = edgeBox.P2.X - edgeBox.P1.X;
            int y = edgeBox.P2.Y - edgeBox.P1.Y;

            double x3 = Math.Pow(Math.Abs(edgeBox.P1.X - edgeBox.P2.X), 2);
            double y3 = Math.Pow(Math.Abs(edgeBox.P1.Y - edgeBox.P2.Y), 2);


            // Segment length is floored and clamped to at least 1, so a zero-length segment gives
            // zero offsets instead of dividing by zero.
            int deltaSize = Math.Max(1, Convert.ToInt32(Math.Floor(Math.Sqrt(x3 + y3))));
            // (-deltaX, +deltaY) is at right angles to (x, y), and integer division truncates. For
            // example, P1=(0,0), P2=(100,0) and distance 10 give deltaX 0 and deltaY 5.
            int deltaX = distance * y / deltaSize / 2;
            int deltaY = distance * x / deltaSize / 2;
            Point vonkajsi;

            if (pointToMove == 0)
            {

                // Point is a struct, so vonkajsi is a copy. Changing it leaves the stack untouched
                // until addNewPointToEdgeBox writes it back.
                vonkajsi = edgeBox.points.ElementAt(0);

                vonkajsi.X = vonkajsi.X - deltaX;
                vonkajsi.Y = vonkajsi.Y + deltaY;
                addNewPointToEdgeBox(edgeBox, vonkajsi, 0);
            }

            // pointToMove selects stack positions as 0→0, 1→3, 2→2, 3→1, and each corner moves
            // away from the segment on its own side. Values outside 0..3 change nothing.
            if (pointToMove == 1)
            {
                vonkajsi = edgeBox.points.ElementAt(3);
                vonkajsi.X = vonkajsi.X + deltaX;
                vonkajsi.Y = vonkajsi.Y - deltaY;
                addNewPointToEdgeBox(edgeBox, vonkajsi, 3);
            }
            if (pointToMove == 2)
            {
                vonkajsi = edgeBox.points.ElementAt(2);
                vonkajsi.X = vonkajsi.X + deltaX;
                vonkajsi.Y = vonkajsi.Y - deltaY;
                addNewPointToEdgeBox(edgeBox, vonkajsi, 2);
            }

            if (pointToMove == 3)
            {
                vonkajsi = edgeBox.points.ElementAt(1);
                vonkajsi.X = vonkajsi.X - deltaX;
                vonkajsi.Y = vonkajsi.Y + deltaY;
                addNewPointToEdgeBox(edgeBox, vonkajsi, 1);
            }
        }

        /// <summary>
        /// Rebuilds the four-point stack with one position replaced. Pushing positions 0..3 into a
        /// temporary stack reverses them, and pushing its ElementAt 0..3 back reverses them again,
        /// so the original order is kept. Only four points survive, and a positionOfNew outside
        /// 0..3 rewrites them unchanged.
        /// </summary>
        internal static void addNewPointToEdgeBox(Coridor edgeBox, Point point, int positionOfNew)
        {
            Stack<Point> points = new Stack<Point>();
            if (positionOfNew == 0)
            {
                points.Push(point);
            }
            else
            {
                points.Push(edgeBox.points.ElementAt(0));
            }
            if (positionOfNew == 1)
            {
                points.Push(point);
            }
            else
            {
                points.Push(edgeBox.points.ElementAt(1));
            }
            if (positionOfNew == 2)
            {
                points.Push(point);
            }
            else
            {
                points.Push(edgeBox.points.ElementAt(2));
            }
            if (positionOfNew == 3)
            {
                points.Push(point);
            }
            else
            {
                points.Push(edgeBox.points.ElementAt(3));
            }
            // clear staru verziu
            edgeBox.points.Clear();
            // pridame novu verziu
            edgeBox.points.Push(points.ElementAt(0));
            edgeBox.points.Push(points.ElementAt(1));
            edgeBox.points.Push(points.ElementAt(2));
            edgeBox.points.Push(points.ElementAt(3));
        }

        /// <summary>
        /// Returns true only when P is on the left of every edge taken in ElementAt order,
        /// including the closing edge from the last point to the first. All edges are checked, with
        /// no early exit. An empty stack makes the closing check use index -1 and throw.
        /// </summary>
        internal static bool isPointInEdgeBox(Point P, Stack<Point> edgeBox)
        {
            bool result = true;
            for (int j = 0; j < edgeBox.Count - 1; j++)
            {
                if (!PointPosition.isOnTheLeft(P.X, P.Y,  edgeBox.ElementAt(j),  edgeBox.ElementAt(j + 1)))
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

        
        /// <summary>
        /// Rounds the vertex position to integers and returns the position 0..3, in the box's
        /// points, of the corner with the smallest TwoPoints.manhatan_distance. The strict &lt;
        /// keeps the lower index on ties. -1 comes back only if every distance is at least 999999.
        /// The result is a points position; moveOnePoint's selectors 1 and 3 map to positions 3 and
        /// 1.
        /// </summary>
        internal  static int findClosesPointFromEdgeBoxToVertice(Graph graf, Stack<Coridor> edgeBoxes, int verticeIndex, int edgeBoxIndex)
        {
            int min = -1;
            int minDist = 999999;
            Point point = new Point(Convert.ToInt32(Math.Round(graf.vertices.ElementAt(verticeIndex).pos[0])), Convert.ToInt32(Math.Round(graf.vertices.ElementAt(verticeIndex).pos[1])));
            for (int k = 0; k < 4; k++)
            {
                Point point2 = edgeBoxes.ElementAt(edgeBoxIndex).points.ElementAt(k);
                int distance = TwoPoints.manhatan_distance(point, point2);
                if (distance < minDist)
                {
                    minDist = distance;
                    min = k;
                }
            }
            return min;
        }


        /// <summary>
        /// Builds a rectangle of width size centred on the segment x to y. For x=(0,0), y=(100,0)
        /// and size 40, the result is topLeft (0,20), topRight (0,-20), bottomRight (100,-20),
        /// bottomLeft (100,20). A zero-length segment gives four copies of the point.
        /// </summary>
        internal static Stack<Point> getBoxforTwoPoints(Point x, Point y, int size)
        {
            Point topLeft = new Point();
            Point topRight = new Point();
            Point bottomLeft = new Point();
            Point bottomRight = new Point();

            double x3 = Math.Pow(Math.Abs(y.X - x.X), 2);
            double y3 = Math.Pow(Math.Abs(y.Y - x.Y), 2);


            int deltaX = y.X - x.X;
            int deltaY = y.Y - x.Y;


            int deltaSize = Math.Max(1, Convert.ToInt32(Math.Floor(Math.Sqrt(x3 + y3))));
            // (-deltaXD, +deltaYD) is perpendicular to (deltaX, deltaY) and half of size long,
            // truncated by integer division. size is multiplied first, so small ratios are not
            // lost to truncation.
            int deltaXD = size * deltaY / deltaSize / 2;
            int deltaYD = size * deltaX / deltaSize / 2;



            topLeft.X = x.X - deltaXD; topLeft.Y = x.Y + deltaYD;
            topRight.X = x.X + deltaXD; topRight.Y = x.Y - deltaYD;
            bottomRight.X = y.X + deltaXD; bottomRight.Y = y.Y - deltaYD;
            bottomLeft.X = y.X - deltaXD; bottomLeft.Y = y.Y + deltaYD;
            // Pushed in reverse so ElementAt yields topLeft, bottomLeft, bottomRight, topRight.
            Stack<Point> edgeBoxPoints = new Stack<Point>();
            edgeBoxPoints.Push(topRight);
            edgeBoxPoints.Push(bottomRight);
            edgeBoxPoints.Push(bottomLeft);
            edgeBoxPoints.Push(topLeft);
            return edgeBoxPoints;
        }

    }
}
