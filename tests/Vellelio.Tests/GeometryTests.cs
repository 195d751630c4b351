/*
 * Checks the plain geometry helpers and two path measurements on small inputs whose answers can be
 * worked out by hand. The cases are point-to-line distance, segment crossing, a point in a concave
 * polygon, path length, and how closely a new path follows an old one.
 */
using System.Collections.Generic;
using System.Drawing;
using Vellelio.Configs;
using Vellelio.Libs.Geometry;
using Vellelio.Measurements;
using Xunit;

namespace Vellelio.Tests
{
    public class GeometryTests
    {
        private static Stack<Point> path(params Point[] points)
        {
            // prvy bod cesty je na vrchu zasobnika
            Stack<Point> stack = new Stack<Point>();
            // Pushing in reverse leaves points[0] on top.
            for (int i = points.Length - 1; i >= 0; i--)
                stack.Push(points[i]);
            return stack;
        }

        [Fact]
        public void DistanceFromLineAndFromSegmentWhoseFootFallsOutside()
        {
            double[] a = { 0, 0 }, b = { 10, 0 }, c = { 20, 5 };

            // To the line through (0,0) and (10,0) the distance is 5. As a segment the nearest
            // point is the end (10,0), giving sqrt(100 + 25) ≈ 11.180340. For (4,-3) the foot
            // falls inside the segment, so the distance is 3.
            Assert.Equal(5, PointLine.LineToPointDistance2D(a, b, c, false), 6);
            Assert.Equal(11.180340, PointLine.LineToPointDistance2D(a, b, c, true), 6);
            Assert.Equal(3, PointLine.LineToPointDistance2D(a, b, new double[] { 4, -3 }, true), 6);
        }

        [Fact]
        public void BinaryAndPathEqualityMeasureTheNewPathAgainstTheOldOne()
        {
            Stack<Point> newPath = path(new Point(0, 0), new Point(50, 0), new Point(100, 0));
            Stack<Point> same = path(new Point(0, 0), new Point(100, 0));
            Stack<Point> beside = path(new Point(0, 20), new Point(100, 20));

            // The last argument chooses the target: 1 writes the mental-map value and 2 the
            // algorithm value.
            PathEquality.evaluate(null, newPath, same, 1);
            Assert.Equal(100, MeasurementBin.PathEqualityMMLastValue);

            PathEquality.evaluate(null, newPath, beside, 2);
            Assert.Equal(0, MeasurementBin.PathEqualityAlgoLastValue);

            Binary.evaluate(null, newPath, beside, 1);
            // Paths lying 20 apart give 20.
            Assert.Equal(20, MeasurementBin.MeasurementBinLastValue);
        }

        [Fact]
        public void SegmentsCrossButDoNotWhenTheyTouchOrAreParallel()
        {
            Assert.True(LineSegment.DoLineSegmentsIntersect(0, 0, 10, 10, 0, 10, 10, 0));
            // Touching at the end (10,10) is not a crossing, and neither are parallel or collinear
            // disjoint segments.
            Assert.False(LineSegment.DoLineSegmentsIntersect(0, 0, 10, 10, 10, 10, 20, 0));
            Assert.False(LineSegment.DoLineSegmentsIntersect(0, 0, 10, 0, 0, 5, 10, 5));
            Assert.False(LineSegment.DoLineSegmentsIntersect(0, 0, 10, 0, 20, 0, 30, 0));
        }

        [Fact]
        public void PointInConcavePolygon()
        {
            // U: dno 0..30 x 20..30, ramena 0..10 a 20..30 az po y = 0
            Stack<Point> u = path(new Point(0, 0), new Point(10, 0), new Point(10, 20), new Point(20, 20),
                new Point(20, 0), new Point(30, 0), new Point(30, 30), new Point(0, 30));

            Assert.True(PointInPolygon.isPointInPolygon(null, u, new Point(5, 5)));
            Assert.True(PointInPolygon.isPointInPolygon(null, u, new Point(15, 25)));
            // (15,5) lies in the gap between the arms.
            Assert.False(PointInPolygon.isPointInPolygon(null, u, new Point(15, 5)));
            Assert.False(PointInPolygon.isPointInPolygon(null, u, new Point(40, 5)));
        }

        [Fact]
        public void PathLengthSumsFlooredSegments()
        {
            // Each segment is sqrt(8) ≈ 2.83, floored to 2, so the total is 4 rather than 5.
            Assert.Equal(2 + 2, LineSegment.pathLength(path(new Point(0, 0), new Point(2, 2), new Point(4, 4))));
        }
    }
}
