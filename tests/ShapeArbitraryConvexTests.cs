/*
 * Exercises the pooled convex polygon shape: building it from vertex lists, point containment,
 * closest points, intersection with polygons and circles, moving it by setting Center, and pool
 * reuse with reset notification. The squares are built from corner coordinates. A small private
 * class implements ICircularShape so the circle checks run against a caller's own type.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Xunit;

namespace Xen2D.Tests
{
    public class ShapeArbitraryConvexTests
    {
        /// <summary>
        /// The caller's circle, as a game hands one in.
        /// </summary>
        private sealed class Circle : ICircularShape
        {
            public Circle(float x, float y, float radius) { Center = new Vector2(x, y); Radius = radius; }
            public Vector2 Center { get; }
            public float Radius { get; }
            /// <summary>
            /// Compares squared distances, so no square root is taken; a point exactly on the rim
            /// counts as inside.
            /// </summary>
            public bool Contains(Vector2 point) => Vector2.DistanceSquared(point, Center) <= Radius * Radius;
        }

        private static List<Vector2> Square(float x0, float y0, float x1, float y1)
        {
            // The corners go (x0,y0), (x0,y1), (x1,y1), (x1,y0), following one winding order
            // around the square.
            return new List<Vector2> { new Vector2(x0, y0), new Vector2(x0, y1), new Vector2(x1, y1), new Vector2(x1, y0) };
        }

        [Fact]
        public void AcquireAveragesVerticesAndRejectsBadPointCounts()
        {
            var shape = ShapeArbitraryConvex.Acquire(new List<Vector2> { new Vector2(0, 0), new Vector2(0, 4), new Vector2(4, 4), new Vector2(8, 0) });
            Assert.Equal(4, shape.NumSides);
            // The center is the vertex average, not the area centroid: x is (0+0+4+8)/4 = 3 and y
            // is (0+4+4+0)/4 = 2.
            Assert.Equal(new Vector2(3, 2), shape.Center);

            // Setting Center is expected to move the whole shape by (10,10), which leaves the old
            // center (3,2) outside.
            shape.Center = new Vector2(13, 12);
            Assert.Equal(new Vector2(13, 12), shape.Center);
            Assert.True(shape.Contains(new Vector2(13, 12)));
            Assert.False(shape.Contains(new Vector2(3, 2)));

            var tooMany = new List<Vector2>();
            // i runs up to MaxSides inclusive, which gives MaxSides + 1 points, one more than
            // allowed.
            for (int i = 0; i <= ShapeArbitraryConvex.MaxSides; ++i)
            {
                tooMany.Add(new Vector2(i, i));
            }
            Assert.Throws<ArgumentException>(() => shape.Reset(tooMany));
            Assert.Throws<ArgumentException>(() => shape.Reset(new List<Vector2> { new Vector2(0, 0), new Vector2(1, 1) }));
            // A rejected Reset must leave the sides and the center as they were.
            Assert.Equal(4, shape.NumSides);
            Assert.Equal(new Vector2(13, 12), shape.Center);
        }

        [Fact]
        public void ContainsInsideOutsideEdgeAndAfterMove()
        {
            var shape = ShapeArbitraryConvex.Acquire(Square(0, 0, 4, 4));
            Assert.True(shape.Contains(new Vector2(2, 2)));
            Assert.False(shape.Contains(new Vector2(5, 2)));
            // (4,2) lies on the right edge, so points on an edge count as inside.
            Assert.True(shape.Contains(new Vector2(4, 2)));

            shape.Center = new Vector2(12, 12);
            Assert.True(shape.Contains(new Vector2(12, 12)));
            Assert.False(shape.Contains(new Vector2(2, 2)));
        }

        [Fact]
        public void ClosestPointsAreClampedToEdges()
        {
            // Projecting (3,4) onto the segment from (0,0) to (10,0) lands at x = 3; points past
            // either end clamp to the nearer endpoint.
            Assert.Equal(new Vector2(3, 0), ShapeArbitraryConvex.CalculateClosestPointOnEdge(new Vector2(3, 4), new Vector2(0, 0), new Vector2(10, 0)));
            Assert.Equal(new Vector2(0, 0), ShapeArbitraryConvex.CalculateClosestPointOnEdge(new Vector2(-5, 1), new Vector2(0, 0), new Vector2(10, 0)));
            Assert.Equal(new Vector2(10, 0), ShapeArbitraryConvex.CalculateClosestPointOnEdge(new Vector2(15, 1), new Vector2(0, 0), new Vector2(10, 0)));

            var shape = ShapeArbitraryConvex.Acquire(Square(0, 0, 4, 4));
            Assert.Equal(new Vector2(4, 2), shape.FindClosestPoint(new Vector2(6, 2)));
            // (6,7) lies beyond the corner: clamping on the edge x = 4 and on the edge y = 4 both
            // give (4,4).
            Assert.Equal(new Vector2(4, 4), shape.FindClosestPoint(new Vector2(6, 7)));
            Assert.Equal(new Vector2(2, 0), shape.FindClosestPoint(new Vector2(2, -3)));
            shape.Center = new Vector2(12, 12);
            Assert.Equal(new Vector2(14, 12), shape.FindClosestPoint(new Vector2(16, 12)));
        }

        [Fact]
        public void IntersectsPolygonsAndCircles()
        {
            var shape = ShapeArbitraryConvex.Acquire(Square(0, 0, 4, 4));
            Assert.True(shape.Intersects(ShapeArbitraryConvex.Acquire(Square(2, 2, 6, 6))));
            Assert.False(shape.Intersects(ShapeArbitraryConvex.Acquire(Square(10, 10, 12, 12))));

            // The circle at (5,2) with radius 2 reaches left to x = 3, past the square's edge at x
            // = 4.
            Assert.True(shape.Intersects(new Circle(5, 2, 2)));
            // A circle lying wholly inside the square still counts as intersecting.
            Assert.True(shape.Intersects(new Circle(2, 2, 0.5f)));
            Assert.False(shape.Intersects(new Circle(10, 2, 1)));
        }

        [Fact]
        public void MovedShapeIntersectsWhereItStandsNow()
        {
            var inner = ShapeArbitraryConvex.Acquire(Square(0, 0, 1, 1));
            inner.Center = new Vector2(15, 15);
            // After the move the unit square spans (14.5,14.5) to (15.5,15.5), wholly inside the
            // larger square, so the check must use the moved vertices.
            Assert.True(inner.Intersects(ShapeArbitraryConvex.Acquire(Square(10, 10, 20, 20))));

            var movedAway = ShapeArbitraryConvex.Acquire(Square(1, 1, 2, 2));
            movedAway.Center = new Vector2(50, 50);
            Assert.False(movedAway.Intersects(ShapeArbitraryConvex.Acquire(Square(0, 0, 4, 4))));

            var movedIn = ShapeArbitraryConvex.Acquire(Square(100, 100, 101, 101));
            movedIn.Center = new Vector2(5, 5);
            // Here the moved shape is the argument, so the receiving shape must read the other
            // shape's current vertices.
            Assert.True(ShapeArbitraryConvex.Acquire(Square(0, 0, 10, 10)).Intersects(movedIn));
        }

        [Fact]
        public void PoolHandsBackResetInstancesAndResetNotifies()
        {
            var attributes = SpriteDisplayAttributes.Acquire();
            attributes.ModulationColor = Color.Red;
            attributes.Release();
            var reused = SpriteDisplayAttributes.Acquire();
            Assert.Same(attributes, reused);
            // The pooled instance is expected back with ModulationColor restored to White.
            Assert.Equal(Color.White, reused.ModulationColor);

            var shape = ShapeArbitraryConvex.Acquire(Square(0, 0, 4, 4));
            Vector2 centerSeen = Vector2.Zero;
            shape.OnReset.Subscribe(() => centerSeen = shape.Center);
            shape.Reset(Square(10, 10, 12, 12));
            // OnReset fires after the new vertices are in place: the handler sees (11,11), the
            // average of the new square's corners.
            Assert.Equal(new Vector2(11, 11), centerSeen);
        }
    }
}
