/*
 * Updates an edge's stored route after a new route has been computed, replacing only a limited
 * stretch of it so the drawing stays close to what was shown before. If the start or end point
 * moved, the changed end is rerouted through the drawing algorithm and the rest of the old route
 * is kept. Otherwise the shared prefix is kept, up to Config.maxDifferent new points are taken
 * after the first difference, and the route rejoins the nearest old segment. Those points, plus
 * the old points they bypass, are stored as the edge's difference polygon. The stored edge.path
 * serves both as the reference and as the place the result is written back to, and metrics are
 * evaluated before and after.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

using Vellelio.GraphObjects;
using Vellelio.DrawAlgorithms;
using Vellelio.Debug;

using Vellelio.Measurements;
using Vellelio.Configs;
using Vellelio.Libs;
using Vellelio.Libs.Geometry;

namespace Vellelio.MentalMap
{
    class MaxDifMap
    {

        private MainDraw MD;

        public MaxDifMap(MainDraw MD)
        {
            this.MD = MD;
        }

        /// <summary>
        /// Shared across calls; it is reassigned to alias edge.path on each run, not copied.
        /// </summary>
        Stack<Point> oldPath = new Stack<Point>();
        /// <summary>
        /// Returns path, which is refilled with the merged route. On the first call for an edge it
        /// only stores the route.
        /// </summary>
        public Stack<Point> maxDiferentPoints(Graphics g, Graph graf, DrawInterface algo, Edge edge, Stack<Point> path)
        {
            
            if (edge.path.Count() == 0)
            {
                StackHelper.copyStackToStack(path, edge.path);
                return path;
            }
            else
            {




                MyDebug.print("Aplikuje sa prvý model mentálnej mapy.");

                Stack<Point> origPath = new Stack<Point>();

                    // Metrics are evaluated on the raw new route first with argument 2, and on the
                    // merged route later with argument 1.
                    LengthProportion.evaluate(g, path, 2);
                    Binary.evaluate(g, path, edge.path, 2);
                    PathEquality.evaluate(g, path, edge.path, 2);


                // Keeps copies of the unmodified new route and the previous route on the edge,
                // before edge.path is rewritten.
                edge.algoPath.Clear();
                StackHelper.copyStackToStackReverse(path, edge.algoPath);

                edge.oldPath.Clear();
                StackHelper.copyStackToStackReverse(edge.path, edge.oldPath);



                Stack<Point> pathInvertedStack = new Stack<Point>();
                StackHelper.copyStackToStack(path, pathInvertedStack);


                Stack<Point> newPath = new Stack<Point>();
                // From here oldPath and edge.path are the same stack, so the Clear on edge.path at
                // the end empties oldPath too.
                oldPath = edge.path;

                int cnt = oldPath.Count;
                int i = 0;
                bool state = true;

                Point lastX = new Point();

                // ElementAt(0) is the stack top, so this compares the routes' first points. A
                // change there or at the last point is handled whole by the helpers, which skip
                // the difference logic below.
                if (edge.path.ElementAt(0).X != path.ElementAt(0).X
                   || edge.path.ElementAt(0).Y != path.ElementAt(0).Y)
                {
                    firstVerticeChange(g, graf, algo, edge, path, newPath);
                    return path;
                }
                else
                   if (edge.path.ElementAt(edge.path.Count() - 1).X != path.ElementAt(path.Count() - 1).X
                   || edge.path.ElementAt(edge.path.Count() - 1).Y != path.ElementAt(path.Count() - 1).Y)
                {
                    lastVerticeChange(g, graf, algo, edge, path, newPath);
                    return path;
                }


                //koniec upravy krajnych bodov hrany
                int dip = -1;
                // Walks both routes in step while points match, copying matches into newPath. dip
                // ends as the first differing index, or where the new route runs out.
                while (i < cnt && state)
                {
                    if (edge.path.Count() > i && path.Count() > i)
                        if (edge.path.ElementAt(i).X != path.ElementAt(i).X || edge.path.ElementAt(i).Y != path.ElementAt(i).Y)
                        {
                            // The last matching old point is pushed before the mismatch, so the
                            // difference polygon begins at the fork.
                            origPath.Push(edge.path.ElementAt(i));
                            state = false;
                            dip = i;
                        }
                        else
                        {
                            newPath.Push(edge.path.ElementAt(i));
                            lastX.X = edge.path.ElementAt(i).X;
                            lastX.Y = edge.path.ElementAt(i).Y;
                            i++;
                        }
                    else
                    {
                        state = false;
                        dip = i;
                    }
                }
                // The loop left i at dip, so this sets the end of the replaced window. With dip 3
                // and Config.maxDifferent 5, i becomes 8, or the last old index if the old route
                // is shorter.
                i += Config.maxDifferent;
                if (!(oldPath.Count() > i))
                {
                    i = oldPath.Count() - 1;
                }

                //vypnutím tejto IF klasuly sa vypne spracovanie nového modelu
                if (lastX.X == oldPath.ElementAt(i).X
                    && lastX.Y == oldPath.ElementAt(i).Y)
                {
                    //musí tu byť nechať tak ako to je k dopredu bolo dopredu v triede implementované
                    //lebo dojde k chybe pri druhom vstupe do tejto funkcie pri kreselný hrany
                }

                else {
                    //je potrebné pretiahnuť prvý bod x1 pretoze je potrebné napočítať korektný 
                    //polygón, predovšetálmi líniu, tú pretahnem až na bod x, kde najvzdialenejší
                    // prvok pretína X  index v path array;

                    // dip je index position, kde je najvzdialenejší prvok od stareho mm v novom mm


                    for (int j = dip; j < i; j++)
                    {
                        //TYTO BODY TIAZAJÚ DIFERENCE POLYGON
                        if (j < path.Count())
                        {
                            // New-route points in the window go both into the merged route and
                            // into the polygon outline.
                            Point fromList = path.ElementAt(j);
                            newPath.Push(fromList);
                            origPath.Push(fromList);
                        }
                    }

                    // newPath.ElementAt(0) is the most recently pushed point. Rejoining is skipped
                    // when that point already equals the old route's last point.
                    if (edge.path.ElementAt(edge.path.Count() - 1).X == newPath.ElementAt(0).X
                         && edge.path.ElementAt(edge.path.Count() - 1).Y == newPath.ElementAt(0).Y)
                    {
                        // ak je posledny bod priradem posledný bod nejakej cesty
                    }
                    else
                    {
                        //popredu v i bol posledný index

                        // najdem velmi najbližši bod z konečného bodu P2, aby ho móhol prepojit so
                        // skutočnou cestou, lebo ich môže spajat tam, kde nie je vrchol
                        i--;

                        // After i--, P is the last taken new point, the one that must be joined
                        // back onto the old route.
                        double[] P = new double[2];
                        P[0] = path.ElementAt(i).X;
                        P[1] = path.ElementAt(i).Y;


                        double minDist = -1;
                        int selectedOld = -1;
                        // Only old segments from index i onward are searched, so the rejoin point
                        // never lies before the window end. The same floor comparison as in
                        // LeeMMCM applies.
                        for (int j = i; j < edge.path.Count(); j++)
                        {

                            double[] V0 = new double[2];
                            double[] V1 = new double[2];

                            V0[0] = edge.path.ElementAt(j - 1).X;
                            V0[1] = edge.path.ElementAt(j - 1).Y;

                            V1[0] = edge.path.ElementAt(j).X;
                            V1[1] = edge.path.ElementAt(j).Y;

                            double distance2D = PointLine.LineToPointDistance2D(V0, V1, P, true);
                            if (minDist == -1)
                            {
                                minDist = Math.Floor(distance2D);
                                selectedOld = j;
                            }
                            else
                            {
                                if (distance2D < minDist)
                                {
                                    minDist = Math.Floor(distance2D);
                                    selectedOld = j;
                                }
                            }
                        }

                        //najdem najbližší bod k minimálnej vzdialenosti k P2 v pravem polygóne



                        for (int j = selectedOld; j >= i; j--)
                        {
                            // Walks the old route back from the rejoin index to i, closing the
                            // polygon along the old path.
                            origPath.Push(edge.path.ElementAt(j));
                        }

                        Stack<Point> newPath2 = new Stack<Point>();
                        // If P already lies on the chosen old point, it is added directly.
                        // Otherwise the drawing algorithm routes a connector between them, and all
                        // of its points are appended.
                        if (path.ElementAt(i).X == edge.path.ElementAt(selectedOld).X
                            && path.ElementAt(i).Y == edge.path.ElementAt(selectedOld).Y)
                        {
                            newPath.Push(path.ElementAt(i));
                        }
                        else
                        {
                            MyDebug.print("Hľadá sa nopojenie na pokračovanie cesty.");
                            //pokusit sa spojit na ľubovlný bod

                            newPath2 = algo.draw(g, graf, new Point(path.ElementAt(i).X, path.ElementAt(i).Y), new Point(edge.path.ElementAt(selectedOld).X, edge.path.ElementAt(selectedOld).Y), 600);
                            foreach (Point p in newPath2)
                            {
                                newPath.Push(p);
                            }

                        }


                        // The old route from the rejoin index to its end completes the merged
                        // route.
                        for (int j = selectedOld; j < oldPath.Count(); j++)
                        {
                            Point fromList = oldPath.ElementAt(j);
                            newPath.Push(fromList);

                        }


                        // The polygon is replaced on every rejoin, so it only reflects the latest
                        // change.
                        edge.diferencePolygon.Clear();

                        StackHelper.copyStackToStackReverse(origPath, edge.diferencePolygon);

                    }

                }




                Binary.evaluate(g, newPath, edge.path, 1);
                LengthProportion.evaluate(g, newPath, 1);
                PathEquality.evaluate(g, newPath, edge.path, 1);



                // path is refilled in place, so the caller's stack and the returned stack both
                // hold the merged route.
                path.Clear();


                StackHelper.copyStackToStackReverse(newPath, path);

                //uloz novu cestu
                edge.path.Clear();
                // Writing into edge.path makes this result the reference for the next call.
                StackHelper.copyStackToStackReverse(newPath, edge.path);
                return path;
            }

        }

        
        /// <summary>
        /// Reroutes from the centre of node1's vertex, position plus half its size, to the old
        /// route's second point. For example, pos (40,60) and size 20 give start (50,70). The new
        /// start, the connector and the old route without its first point make up the result. First
        /// throws if no vertex has node1Index.
        /// </summary>
        private void firstVerticeChange(Graphics g, Graph graf, DrawInterface algo, Edge edge, Stack<Point> path, Stack<Point> newPath) {
           Vertex v1 = graf.vertices.Where(vertex => vertex.index == edge.node1Index).First();
           Stack<Point> tmp = algo.draw(g, graf, new Point(Convert.ToInt32(v1.pos[0]) + v1.size / 2, Convert.ToInt32(v1.pos[1]) + v1.size / 2), new Point(edge.path.ElementAt(1).X, edge.path.ElementAt(1).Y), 600);
           newPath.Push(new Point(Convert.ToInt32(v1.pos[0]) + v1.size / 2, Convert.ToInt32(v1.pos[1]) + v1.size / 2));
           foreach(Point p in tmp)newPath.Push(p);

           // Pop removes the old first point from the stored route itself before the rest is
           // appended.
           edge.path.Pop();
           StackHelper.copyStackToStackReverse(edge.path, newPath);
           path.Clear(); //ak je to final path

           StackHelper.copyStackToStackReverse(newPath, path);
           edge.path.Clear();
           StackHelper.copyStackToStackReverse(newPath, edge.path); 
       }

       /// <summary>
       /// Mirror of firstVerticeChange for the end: it keeps the old route without its final point,
       /// then routes from the old second-to-last point to the centre of node2's vertex and appends
       /// that centre.
       /// </summary>
       private void lastVerticeChange(Graphics g, Graph graf, DrawInterface algo, Edge edge, Stack<Point> path, Stack<Point> newPath)
       {
           Vertex v2 = graf.vertices.Where(vertex => vertex.index == edge.node2Index).First();
           StackHelper.copyStackToStackReverse(edge.path, newPath);
           // Drops the top of newPath, which after the copy is meant to be the old end point being
           // replaced.
           newPath.Pop();
           Stack<Point> tmp = algo.draw(g, graf, new Point(edge.path.ElementAt(edge.path.Count() - 2).X, edge.path.ElementAt(edge.path.Count() - 2).Y), new Point(Convert.ToInt32(v2.pos[0]) + v2.size / 2, Convert.ToInt32(v2.pos[1]) + v2.size / 2), 600);
           foreach (Point p in tmp) newPath.Push(p);
           // The centre is pushed explicitly after the routed points so the route always ends at
           // the vertex centre.
           newPath.Push(new Point(Convert.ToInt32(v2.pos[0]) + v2.size / 2, Convert.ToInt32(v2.pos[1]) + v2.size / 2));

            path.Clear(); //ak je to final path

           StackHelper.copyStackToStackReverse(newPath, path);
            edge.path.Clear();
           StackHelper.copyStackToStackReverse(newPath, edge.path); 
       }

    }
}
