/*
 * Widens one corridor box unevenly next to a chosen corner. That corner moves by the full distance
 * and its partner on the same side moves by a third of it, each through
 * CoridorExtenderHelper.moveOnePoint.
 */
using Vellelio.Configs;
using System;
using System.Collections.Generic;
using System.Drawing;
using Vellelio.Libs;

namespace Vellelio.MentalMap.CoridorObjects
{
    static class CoridorExtenderDirected
    {

        /// <summary>
        /// Rozsiruje stvorec ked vyberu vektor, ktory ukazuje inam ako smer cesty. Rozsiruje namiesto jednej strany, 1/3 vzdialenosti pre 1 stranu a celu vzdialenost pre druhu stranu.
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="edgeBox"></param>
        /// <param name="distance"></param>
        /// <param name="nearestOneIndex"></param>
        /// <returns></returns>
        internal static Stack<Point> extend(Graphics g, Coridor edgeBox, int distance, int nearestOneIndex)
        {
            // This is integer division: a distance of 31 gives 10, and a distance of 2 gives 0,
            // which leaves the partner corner in place.
            int rectSize = distance / 3;
            Console.WriteLine(nearestOneIndex + " " + distance);

            // Corners 0 and 3 form one pair, and corners 1 and 2 form the other. Any index other
            // than 0, 1 or 3 takes the branch for corner 2, moving corner 2 by the full distance
            // and corner 1 by a third.
            if (nearestOneIndex == 0 || nearestOneIndex == 3)
            {
                if (nearestOneIndex == 0)
                {
                    CoridorExtenderHelper.moveOnePoint(g, edgeBox, 3, rectSize);
                    CoridorExtenderHelper.moveOnePoint(g, edgeBox, 0, distance);
                }
                else
                {
                    CoridorExtenderHelper.moveOnePoint(g, edgeBox, 3, distance);
                    CoridorExtenderHelper.moveOnePoint(g, edgeBox, 0, rectSize);
                }
            }
            else
            {
                if (nearestOneIndex == 1)
                {
                    CoridorExtenderHelper.moveOnePoint(g, edgeBox, 2, rectSize);
                    CoridorExtenderHelper.moveOnePoint(g, edgeBox, 1, distance);
                }
                else
                {
                    CoridorExtenderHelper.moveOnePoint(g, edgeBox, 2, distance);
                    CoridorExtenderHelper.moveOnePoint(g, edgeBox, 1, rectSize);
                }
               
            }

            // The box's point stack is returned after both moves.
            return edgeBox.points;
        }
    }
}
