/*
 * Stack and list helpers for Point collections, which compare points by X and Y only. The copy
 * helpers differ in the order they leave behind: copyStackToStack keeps the source order,
 * copyStackToStackReverse inverts it, and removePointFromList inverts twice so the stack keeps its
 * order after filtering.
 */
using System;
using Vellelio.MentalMap.CoridorObjects;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
namespace Vellelio.Libs
{
    class StackHelper
    {
        /// <summary>
        /// Writes the searched point and each visited point to the console, stopping at the first
        /// match.
        /// </summary>
        public static Boolean isPointInStack(Stack<Point> stack, Point toFind)
        {
            Console.WriteLine(toFind.X + "||" + toFind.Y);
            foreach (Point p in stack)
            {
                Console.WriteLine(p.X + "||" + p.Y);
                if (p.X == toFind.X && p.Y == toFind.Y)
                {
                    return true;
                }
            }
            return false;
        }

        public static Boolean isPointInStack(Point p, Stack<Point> s)
        {
            
            foreach (Point stackPoint in s)
            {
                if (stackPoint.X == p.X && stackPoint.Y == p.Y)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reversing twice keeps the order. If the source was pushed A, B, C (top C), sourceCopy
        /// ends with A on top, and pushing A, B, C onto dest leaves C on top again, above anything
        /// dest already held.
        /// </summary>
        public static void copyStackToStack(Stack<Point> source, Stack<Point> dest)
        {
            Stack<Point> sourceCopy = new Stack<Point>();
            foreach (Point p in source)
            {
                sourceCopy.Push(p);
            }
                foreach (Point p in sourceCopy)
            { 
                dest.Push(p);
            }
        }

        /// <summary>
        /// ElementAt(0) is the top, so the top is pushed first and ends up at the bottom of dest.
        /// </summary>
        public static void copyStackToStackReverse(Stack<Point> source, Stack<Point> dest)
        {
            for (int i = 0; i < source.Count(); i++)
            {
                dest.Push(source.ElementAt(i));
            }
        }

        public static void copyListToStack(List<Point> source, Stack<Point> dest)
        {
            foreach (Point p in source)
            {
                dest.Push(p);
            }
        }
        /// <summary>
        /// Removes every occurrence and keeps the rest in order. For top C, B, A minus B, help
        /// holds top A over C, and reversing back gives top C over A.
        /// </summary>
        public static void removePointFromList(Stack<Point> stack, Point toRemove)
        {

            Stack<Point> help = new Stack<Point>();
            for (int i=0;i<stack.Count;i++)
            {
                if(stack.ElementAt(i).X == toRemove.X && stack.ElementAt(i).Y == toRemove.Y)
                {
                    continue;
                }
                else
                {
                    help.Push(stack.ElementAt(i));
                }
                                 
            }
            stack.Clear();
            copyStackToStackReverse(help, stack);

        }
    }
}
