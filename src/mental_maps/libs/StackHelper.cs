using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace mental_maps.libs
{
    static class StackHelper
    {
        /// <summary>
        /// copy one stack to another , but in reverse order. Because pushing to stack stacks reverse we copy stack reverse
        /// </summary>
        /// <param name="source">source stack</param>
        /// <param name="dest">destionation stack</param>
        internal static void copyStackToStack(Stack<Point> source, Stack<Point> dest)
        {
            // we put contect to intermidium list 
            Stack<Point> list = new Stack<Point>();
            // Two reversals cancel, so dest enumerates source's items in the same order, above its
            // existing contents.
            foreach (Point item in source)
            {
                list.Push(item);
            }

            // we dump intermediumr list to dest stack
            foreach (Point item in list)
            {
                dest.Push(item);
            }

        }

        internal static void copyStackToStackReverse(Stack<Point> source, Stack<Point> dest)
        {
            // ElementAt walks the stack from the top each call, making this quadratic. The result
            // comes out reversed.
            for (int i = 0; i < source.Count(); i++)
            {
                dest.Push(source.ElementAt(i));
            }
        }

        internal static void copyListToStack(List<Point> source, Stack<Point> dest)
        {
            // The last list item ends on top, so enumerating dest yields the list backwards.
            foreach (Point item in source)
            {
                dest.Push(item);
            }
        }
    }
}
