/*
 * Measures how far one path lies from another by recursive bisection. Each findMiddle call takes
 * the point at half the path's length, adds its distance to the reference path, splits the path at
 * that point and recurses on both halves, up to Config.maxDepth levels. update stores the mean of
 * those distances in MeasurementBin under mode 1 or 2. The accumulators are static and are reset
 * by init at the start of every evaluate.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Drawing;

using Vellelio.Configs;
using Vellelio.Libs.Geometry;

namespace Vellelio.Measurements
{
    class Binary
    {
        private Stack<Point> oldPath = new Stack<Point>();

        /// <summary>
        /// Does nothing when either stack is empty. init clears the accumulators, findMiddle fills
        /// them, and update reads them, so this order must hold; path1 is split and path2 is the
        /// fixed reference.
        /// </summary>
        public static void evaluate(Graphics g, Stack<Point> path1, Stack<Point> path2, int mode)
        {
            if (path1.Count > 0 && path2.Count > 0)
            {
                init();
                findMiddle(g, path1, path2, LineSegment.pathLength(path1) / 2, 0);
                update(mode);
            }
        }

        /// <summary>
        /// Sample count and summed distance for one evaluate call; their ratio is the mean
        /// distance.
        /// </summary>
        private static double evaluationCount = 0, evaluationValue = 0;
        /// <summary>
        /// Previous call's accumulators, copied by init before the reset.
        /// </summary>
        private static double OLDevaluationCount = 0, OLDevaluationValue = 0;

        private static void init()
        {
            // fix old value
            OLDevaluationValue = evaluationValue;
            OLDevaluationCount = evaluationCount;

            // init
            evaluationValue = 0;
            evaluationCount = 0;
        }

        /// <summary>
        /// Records the mean only when it is positive, so a mean of 0 adds nothing; mode 1 writes MM
        /// fields, mode 2 Algo fields, and any other mode records nothing. Example: distances 4, 2,
        /// 6 give mean 4, raising the count by one and the sum by 4.
        /// </summary>
        private static void update(int mode)
        {
            if (mode == 1)
            {
                if (evaluationValue / evaluationCount > 0)
                {
                    // increment count
                    MeasurementBin.MeasurementBinCountValue++;
                    // update together
                    MeasurementBin.MeasurementBinTogetherValue += evaluationValue / evaluationCount;
                    // last value
                    MeasurementBin.MeasurementBinLastValue = evaluationValue / evaluationCount;
                    // update all
                    MeasurementBin.MeasurementBinMMAll.Add(evaluationValue / evaluationCount);
                    // averate
                    MeasurementBin.MeasurementBinAverageValue = MeasurementBin.MeasurementBinTogetherValue / MeasurementBin.MeasurementBinCountValue;
                }
            }
            if (mode == 2)
            {
                if (evaluationValue / evaluationCount > 0)
                {
                    // increment count
                    MeasurementBin.MeasurementBinAlgoCountValue++;
                    // update together
                    MeasurementBin.MeasurementBinAlgoTogetherValue += evaluationValue / evaluationCount;
                    // last value
                    MeasurementBin.MeasurementBinAlgoLastValue = evaluationValue / evaluationCount;
                    // update all
                    MeasurementBin.MeasurementBinAlgoAll.Add(evaluationValue / evaluationCount);
                    // averate
                    MeasurementBin.MeasurementBinAlgoAverageValue = MeasurementBin.MeasurementBinAlgoTogetherValue / MeasurementBin.MeasurementBinAlgoCountValue;
                }
            }
        }

        /// <summary>
        /// Every call that passes the depth check adds one sample, so depth D gives at most 2^D - 1
        /// samples (D = 3: 1 + 2 + 4 = 7).
        /// </summary>
        private static void findMiddle(Graphics g, Stack<Point> newPath, Stack<Point> oldPath, double middleLength, int currentDepth)
        {
            // set current depth
            currentDepth++;
            // evaluate passes 0, so the first call runs at depth 1.
            if (currentDepth > Config.maxDepth)
            {
                return;
            }

            evaluationCount++;
            double tmpDistance = 0;
            double lastDistance = 0;
            int middlePointOnPath = -1;

            // ElementAt counts from the top of the stack. Segment lengths are floored and summed
            // until the total passes middleLength; lastDistance keeps the length up to the
            // previous point. Example: segments 3, 4, 5 and middleLength 6 give 3, then 7 > 6, so
            // middlePointOnPath = 2 and lastDistance = 3.
            for (int i = 1; i < newPath.Count(); i++)
            {
                Point p = newPath.ElementAt(i - 1);
                Point q = newPath.ElementAt(i);
                double d1 = Math.Pow(Math.Abs(p.X - q.X), 2);
                double d2 = Math.Pow(Math.Abs(p.Y - q.Y), 2);
                tmpDistance += Math.Floor(Math.Sqrt(d1 + d2));

                if (tmpDistance > middleLength)
                {
                    middlePointOnPath = i;
                    break;
                }

                lastDistance = tmpDistance;
            }

            // Reached, for example, for a path with fewer than two points, where the loop never
            // runs; that branch stops here.
            if (middlePointOnPath == -1) // should never happend
            {
                return;
            }

            // Passes the remaining offset into the segment that ends at middlePointOnPath, which
            // is 3 in the example above.
            Point middle = Libs.Geometry.PointLine.computePointOnLineSegmentInDistance(g, newPath, middlePointOnPath, middleLength - lastDistance);

            evaluationValue += Libs.Geometry.PointLine.computePointToPathDistance(g, middle, oldPath);

            // Pushing the midpoint first and then indices middlePointOnPath-1 down to 0 makes pl1
            // enumerate from index 0 to the midpoint, in newPath's order.
            Stack<Point> pl1 = new Stack<Point>();
            pl1.Push(new Point(middle.X, middle.Y));
            for (int i = middlePointOnPath - 1; i >= 0; i--)
            {
                Point tmpP = newPath.ElementAt(i);
                pl1.Push(new Point(tmpP.X, tmpP.Y));
            }

            // Pushing from the last index down to middlePointOnPath, and then the midpoint, makes
            // pl2 enumerate from the midpoint to the end.
            Stack<Point> pl2 = new Stack<Point>();
            for (int i = newPath.Count() - 1; i >= middlePointOnPath; i--)
            {
                Point tmpP = newPath.ElementAt(i);
                pl2.Push(new Point(tmpP.X, tmpP.Y));
            }
            pl2.Push(new Point(middle.X, middle.Y));

            // Both halves are measured against the unchanged reference and continue from the same
            // depth.
            findMiddle(g, pl1, oldPath, LineSegment.pathLength(pl1) / 2, currentDepth);
            findMiddle(g, pl2, oldPath, LineSegment.pathLength(pl2) / 2, currentDepth);
        }

    }
}
