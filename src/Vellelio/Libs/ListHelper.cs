/*
 * Static list helpers that match points by their X and Y values, so lookups and removal depend on
 * position and not on object identity.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Vellelio.MentalMap.CoridorObjects;
using Vellelio.MentalMap;
namespace Vellelio.Libs
{
    class ListHelper
    {
        public static bool isPointInList(List<System.Drawing.Point> list, Point toFind)
        {
            foreach (Point p in list)
            {
                if (p.X == toFind.X && p.Y == toFind.Y)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same coordinate match for CoridorPoint lists; an empty list gives false.
        /// </summary>
        public static bool isPointInList(List<CoridorPoint> list, CoridorPoint toFind)
        {
            foreach (CoridorPoint p in list)
            {
                if (p.X == toFind.X && p.Y == toFind.Y)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Scans the whole list and keeps the index of the last point with equal coordinates, so
        /// with duplicates only that last one is removed; with no match the list is left unchanged.
        /// </summary>
        public static void removePointFromList(List<Point> stack, Point toRemove)
        {

            int toRemoveNum = -1;
            for (int i=0;i<stack.Count;i++)
            {
                if (stack.ElementAt(i).X == toRemove.X && stack.ElementAt(i).Y == toRemove.Y)
                {
                    toRemoveNum = i;
                }
            }
            if(toRemoveNum!=-1)
            stack.RemoveAt(toRemoveNum);
        }
    }
}
