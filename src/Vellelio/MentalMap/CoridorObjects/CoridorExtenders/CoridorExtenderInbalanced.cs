/*
 * Moves one pair of the corridor's four indexed points by unequal amounts. A nearestOneIndex of 0
 * or 1 selects points 0 and 3, and any other value selects points 1 and 2. One point of the pair
 * gets the full distance and the other gets half, then the corridor's points stack is returned.
 */
using Vellelio.GraphObjects;
using Vellelio.Libs.Geometry;
using System.Collections.Generic;
using System.Drawing;

namespace Vellelio.MentalMap.CoridorObjects.CoridorExtenders
{
    class CoridorExtenderInbalanced
    {
        internal static Stack<Point> extend(Graphics g, Coridor edgeBox, int distance, int nearestOneIndex)
        {

            if (nearestOneIndex == 0 || nearestOneIndex == 1)
            {
                //bod najdalej oddelieny od vrcholu sa vraci na povodne miesto o polovicu oneskorenia
                if (nearestOneIndex == 0)
                {
                    CoridorExtenderHelper.moveOnePoint(g, edgeBox, 0, distance);
                    // The half uses integer division, so a distance of 7 moves this point by 3.
                    CoridorExtenderHelper.moveOnePoint(g, edgeBox, 3, distance / 2);
                }
                else
                {
                    CoridorExtenderHelper.moveOnePoint(g, edgeBox, 0, distance / 2);
                    CoridorExtenderHelper.moveOnePoint(g, edgeBox, 3, distance);
                }
            }
            else
            {
                if (nearestOneIndex == 3)
                {
                    CoridorExtenderHelper.moveOnePoint(g, edgeBox, 1, distance);
                    CoridorExtenderHelper.moveOnePoint(g, edgeBox, 2, distance / 2);
                }
                else
                {
                    // This branch runs for index 2 and also for any value outside 0 to 3.
                    CoridorExtenderHelper.moveOnePoint(g, edgeBox, 1, distance / 2);
                    CoridorExtenderHelper.moveOnePoint(g, edgeBox, 2, distance);
                }
            }
            return edgeBox.points;
        }
    }
}
