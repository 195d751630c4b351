/*
 * Passes the same full distance to the helper's single-point move for indices 0, 1, 2 and 3 in
 * turn, then returns the corridor's points stack.
 */
using Vellelio.Libs.Geometry;
using System.Collections.Generic;
using System.Drawing;

namespace Vellelio.MentalMap.CoridorObjects
{
    static class CoridorExtenderSymetric
    {
        internal static Stack<Point> extend(Graphics g,Coridor edgeBox, int distance)
        {
            CoridorExtenderHelper.moveOnePoint(g ,edgeBox, 0, distance);
            CoridorExtenderHelper.moveOnePoint(g, edgeBox, 1, distance);
            CoridorExtenderHelper.moveOnePoint(g, edgeBox, 2, distance);
            CoridorExtenderHelper.moveOnePoint(g, edgeBox, 3, distance);
            return edgeBox.points;
        }
    }
}
