using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace mental_maps.geometry
{
    static class ConvexHull
    {
        /// <summary>
        /// compute convex hull and delete points that are not arround convex hull
        /// </summary>
        /// <param name="g">display</param>
        /// <param name="points">points that shloud be delete</param>
        /// <returns></returns>
        public static Stack<Point> computeConvexHull(Graphics g, Stack<Point> points)
        {

            //PHASE 1 - choose point with less x cord.
            int xMin = 9999999;
            int xMinIndex = -1;

            for (int i = 0; i < points.Count; i++)
            {
                if (xMin > points.ElementAt(i).X)
                {
                    xMin = points.ElementAt(i).X;
                    xMinIndex = i;
                }
            }

            // first point in rat gotten
            Point firstPoint = new Point();
            firstPoint.X = points.ElementAt(xMinIndex).X;
            firstPoint.Y = points.ElementAt(xMinIndex).Y;



            //PHASE 2 iterate over all points and go on the left side from current point
            Point nextPoint = new Point();
            Stack<Point> convexHull = new Stack<Point>();

            bool didIt = true;
            while (didIt)
            {
                convexHull.Push(firstPoint);

                nextPoint.X = points.ElementAt(0).X;
                nextPoint.Y = points.ElementAt(0).Y;

                for (int i = 0; i < points.Count; i++)
                {
                    // if next point does'n exist or on left is really on left (count checked)
                    if (nextPoint.X == firstPoint.X && firstPoint.Y == nextPoint.Y || PointPosition.isOnTheLeft(points.ElementAt(i).X, points.ElementAt(i).Y, convexHull.ElementAt(0), nextPoint))
                    {
                        //ROTATE it to other point
                        nextPoint.X = points.ElementAt(i).X;
                        nextPoint.Y = points.ElementAt(i).Y;
                    }
                }
                // move current point one line step futher
                firstPoint.X = nextPoint.X;
                firstPoint.Y = nextPoint.Y;

                // if there are enought line end
                if (nextPoint.X == convexHull.ElementAt(convexHull.Count - 1).X && nextPoint.Y == convexHull.ElementAt(convexHull.Count - 1).Y)
                {
                    didIt = false;
                }
            }

            return convexHull;
        }
    }
}
