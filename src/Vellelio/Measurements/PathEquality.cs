/*
 * Scores what share of one path lies near another, as a percentage. compute bisects newPath as the
 * binary measurement does, up to Config.PathEqualityMaxDepth levels, and counts every sampled
 * midpoint and those closer to oldPath than Config.PathEqualityTreshold. update stores onPath /
 * evaluationCount * 100 in MeasurementBin under mode 1 or 2. Both counters are static and are
 * reset by init at the start of each evaluate.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Vellelio.Libs.Geometry;
using System.Drawing;

using System.Windows.Forms;
using Vellelio.Configs;

namespace Vellelio.Measurements
{
    class PathEquality
    {

        /// <summary>
        /// Samples taken during the current evaluate call.
        /// </summary>
        private static int evaluationCount = 0;
        /// <summary>
        /// Samples whose distance to oldPath is under the threshold.
        /// </summary>
        private static int onPath = 0;

        public static void evaluate(Graphics g, Stack<Point> newPath, Stack<Point> oldPath, int mode)
        {
            if (newPath.Count > 0 && oldPath.Count > 0)
            {
                init();
                // Skipped when either stack is empty, so the counters and MeasurementBin stay as
                // they were.
                compute(g, newPath, oldPath, LineSegment.pathLength(newPath) / 2, 0);      
                update(mode);
            }
        }

        private static void init()
        {
            evaluationCount = 0;
            onPath = 0;
        }
        /// <summary>
        /// The counters are copied to double so the ratio is not integer division: 5 of 7 samples
        /// gives about 71.4 rather than 0. Modes other than 1 and 2 record nothing.
        /// </summary>
        private static void update(int mode)
        {
            double tmpOnPath = onPath;
            double tmpEvaluationCount = evaluationCount;

            if (mode == 1)
            {
                // increment count
                MeasurementBin.PathEqualityMMCountValue++;
                // last value
                MeasurementBin.PathEqualityMMLastValue = (tmpOnPath / tmpEvaluationCount) * 100;

                MeasurementBin.PathEqualityMMAll.Add((tmpOnPath / tmpEvaluationCount) * 100);

                MeasurementBin.PathEqualityMMTogetherValue += (tmpOnPath / tmpEvaluationCount) * 100;
            }
            if (mode == 2)
            {
                // increment count
                MeasurementBin.PathEqualityAlgoCountValue++;
                // last value
                MeasurementBin.PathEqualityAlgoLastValue = (tmpOnPath / tmpEvaluationCount) * 100;

                MeasurementBin.PathEqualityAlgoAll.Add((tmpOnPath / tmpEvaluationCount) * 100);

                MeasurementBin.PathEqualityAlgoTogetherValue += (tmpOnPath / tmpEvaluationCount) * 100;
            }
        }
        private static void compute(Graphics g, Stack<Point> newPath, Stack<Point> oldPath, double middleLength, int currentDepth)
        {
            // set current depth
            currentDepth++;
            // Depth D gives at most 2^D - 1 samples; D = 2 gives 3, so scores move in steps of a
            // third.
            if (currentDepth > Config.PathEqualityMaxDepth)
            {
                return;
            }

            evaluationCount++;
            double tmpDistance = 0;
            double lastDistance = 0;
            int middlePointOnPath = -1;

            // The same floored-length walk as in the binary measurement; it finds the first point
            // past half the length.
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

            if (middlePointOnPath == -1) // should never happend
            {
                return;
            }

            Point middle = Libs.Geometry.PointLine.computePointOnLineSegmentInDistance(g, newPath, middlePointOnPath, middleLength - lastDistance);

            int distance = Libs.Geometry.PointLine.computePointToPathDistance(g, middle, oldPath);

            // The comparison is strict, so a distance equal to the threshold counts as off the
            // path.
            if (distance < Config.PathEqualityTreshold)
            {
                onPath++;
            }

            // Both halves keep newPath's order and share the midpoint, so the next samples split
            // each half in turn.
            Stack<Point> pl1 = new Stack<Point>();
            pl1.Push(new Point(middle.X, middle.Y));
            for (int i = middlePointOnPath - 1; i >= 0; i--)
            {
                Point tmpP = newPath.ElementAt(i);
                pl1.Push(new Point(tmpP.X, tmpP.Y));
            }

            Stack<Point> pl2 = new Stack<Point>();
            for (int i = newPath.Count() - 1; i >= middlePointOnPath; i--)
            {
                Point tmpP = newPath.ElementAt(i);
                pl2.Push(new Point(tmpP.X, tmpP.Y));
            }
            pl2.Push(new Point(middle.X, middle.Y));

            compute(g, pl1, oldPath, LineSegment.pathLength(pl1) / 2, currentDepth);
            compute(g, pl2, oldPath, LineSegment.pathLength(pl2) / 2, currentDepth);
        }
    }
}
