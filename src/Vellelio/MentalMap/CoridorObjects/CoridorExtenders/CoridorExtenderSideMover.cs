/*
 * Moves one pair of the corridor's indexed points by half the distance each. A nearestOneIndex of
 * 0 or 1 selects points 0 and 3, and any other value selects points 1 and 2. The points stack is
 * then returned.
 */
using Vellelio.GraphObjects;
using Vellelio.Libs.Geometry;
using System.Collections.Generic;
using System.Drawing;

namespace Vellelio.MentalMap.CoridorObjects.CoridorExtenders
{
    class CoridorExtenderSideMover
    {
        internal static Stack<Point> extend(Graphics g,Coridor edgeBox, int distance, int nearestOneIndex)
        {
            if (nearestOneIndex == 0 || nearestOneIndex == 1)
            {
                CoridorExtenderHelper.moveOnePoint(g, edgeBox, 0, distance /2);
                CoridorExtenderHelper.moveOnePoint(g, edgeBox, 3, distance /2);
            }
            else
            {
                CoridorExtenderHelper.moveOnePoint(g, edgeBox, 1, distance / 2);
                CoridorExtenderHelper.moveOnePoint(g, edgeBox, 2, distance /2);
            }

            return edgeBox.points;
        }
    }
}
