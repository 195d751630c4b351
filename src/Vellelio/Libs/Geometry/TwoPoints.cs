/*
 * Computes Manhattan distance, the sum of the absolute X and Y differences, for drawing points and
 * for corridor points.
 */
using Vellelio.MentalMap.CoridorObjects;
using System;
using System.Drawing;

namespace Vellelio.Libs.Geometry
{
    static class TwoPoints
    {
        public static int manhatan_distance(Point start, Point end)
        {
            // For example, (1,2) to (4,0) gives 3 + 2 = 5.
            return Math.Abs(start.X - end.X) + Math.Abs(start.Y - end.Y);
        }

        public static int manhatan_distance(CoridorPoint start, CoridorPoint end)
        {
            return Math.Abs(start.X - end.X) + Math.Abs(start.Y - end.Y);
        }

    }
}
