/*
 * Measures how much longer a path is than the straight line between its ends, and adds the ratio
 * to MeasurementBin counters. Mode 1 and mode 2 paths are kept in separate totals. evaluate writes
 * both lengths into static fields and then calls update, so those fields only hold values from the
 * latest evaluation.
 */
using Vellelio.Configs;
using Vellelio.Libs;
using Vellelio.Libs.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace Vellelio.Measurements
{
    class LengthProportion
    {
        static double shortest = 0;
        static double MMPathLength = 0;
        static double MMPathLengthNew = 0;
        static double AlgoPathLength = 0;
        static double AlgoPathLengthNew = 0;
        public static void evaluate(Graphics g, Stack<Point> path, int mode)
        {
            // An empty stack is skipped. First() is the top of the stack and Last() is the bottom,
            // which are the two ends of the path.
            if (path.Count > 0)
            {
                init();
                // get shortest
                shortest = Math.Round(Math.Sqrt(
                    Math.Pow(Math.Abs(path.First().X - path.Last().X), 2) +
                    Math.Pow(Math.Abs(path.First().Y - path.Last().Y), 2)));

                if (mode == 1)
                {
                    MMPathLengthNew = LineSegment.pathLength(path);
                }
                if (mode == 2)
                {
                    AlgoPathLengthNew = LineSegment.pathLength(path);
                }


                // shortest is rounded to a whole number, so ends less than about half a pixel
                // apart give 0, and no ratio is recorded, which avoids dividing by zero. Example:
                // ends (0,0) and (3,4) give 5, and a path length of 7 gives a ratio of 1.4, stored
                // as 140 in the All list.
                if (shortest > 0)
                    update(mode);
            }
        }
        private static void init()
        {
            shortest = 0;
        }
        /// <summary>
        /// Any mode other than 1 or 2 matches no branch and records nothing.
        /// </summary>
        private static void update(int mode)
        {
            if (mode == 1)
            {
                // increment count
                MeasurementBin.LengthProportionCountValue++;
                // last value
                MeasurementBin.LengthProportionMMLastValue = MMPathLengthNew / shortest;
                
                MeasurementBin.LengthProportionMMTogetherValue += MMPathLengthNew / shortest;
                // store all
                MeasurementBin.LengthProportionMMAll.Add((MMPathLengthNew / shortest) * 100);

                MMPathLength = MMPathLengthNew;
            }
            if (mode == 2)
            {
                // increment count
                MeasurementBin.LengthProportionAlgoCountValue++;
                // last value
                MeasurementBin.LengthProportionAlgoLastValue = AlgoPathLengthNew / shortest;

                MeasurementBin.LengthProportionAlgoTogetherValue += AlgoPathLengthNew / shortest;
                // store all
                MeasurementBin.LengthProportionAlgoAll.Add((AlgoPathLengthNew / shortest) * 100);


                AlgoPathLength = AlgoPathLengthNew;
            }
        }
    }
}
