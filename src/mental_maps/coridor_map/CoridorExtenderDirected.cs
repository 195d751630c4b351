/*
 * Extends a four-corner corridor towards one side: the corner index picks the pair of corners to
 * move, either 0 and 3 or 1 and 2. The chosen corner moves by the full distance and its partner by
 * a third of it, both through CoridorExtenderHelper.moveOnePoint. The corridor's point stack is
 * then returned.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace mental_maps.coridor_map
{
    static class CoridorExtenderDirected
    {

        internal static Stack<Point> extend(Graphics g, Coridor edgeBox, int distance, int nearestOneIndex)
        {
            // Integer division, so a distance of 10 gives 3 and a distance below 3 gives 0, which
            // leaves the partner corner unmoved.
            int newDistance = distance / 3;
            Console.WriteLine(nearestOneIndex + " " + distance);

            if (nearestOneIndex == 0 || nearestOneIndex == 3)
            {
                if (nearestOneIndex == 0)
                {
                    CoridorExtenderHelper.moveOnePoint(g, edgeBox, 3, newDistance);
                    CoridorExtenderHelper.moveOnePoint(g, edgeBox, 0, distance);
                }
                else
                {
                    CoridorExtenderHelper.moveOnePoint(g, edgeBox, 3, distance);
                    CoridorExtenderHelper.moveOnePoint(g, edgeBox, 0, newDistance);
                }
            }
            else
            {
                // Any index other than 0, 1 or 3 falls through to this branch and is handled like
                // 2.
                if (nearestOneIndex == 1)
                {
                    CoridorExtenderHelper.moveOnePoint(g, edgeBox, 2, newDistance);
                    CoridorExtenderHelper.moveOnePoint(g, edgeBox, 1, distance);

                }
                else
                {
                    CoridorExtenderHelper.moveOnePoint(g, edgeBox, 2, distance);
                    CoridorExtenderHelper.moveOnePoint(g, edgeBox, 1, newDistance);
                }
            }
            return edgeBox.points;
        }
    }
}
