using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using XenAspects;

namespace Xen2D
{
    /// <summary>
    ///     Polygonal shape with an arbitrary number of sides (provided it's convex)
    /// </summary>
    public class ShapeArbitraryConvex : ComposableObject<ShapeArbitraryConvex>, IPolygonShape
    {
        #region Constants

        /// <summary>
        ///     Maximum number of sides for polygon
        /// </summary>
        /// <remarks>If you need more sides than this, you should instead tessellate the
        /// polygon</remarks>
        public static int MaxSides = 16;
        #endregion Constants

        #region Fields

        /// <summary>
        ///     Points defining ledges of the shape
        /// </summary>
        /// <remarks>Only NumSides elements of this array are valid</remarks>
        private Vector2[] _pointList;

        /// <summary>
        ///     Event upon reset
        /// </summary>
        /// <remarks>When the shape is reused from the pool, this event is invoked so dependent
        /// parties may be notified to invalidate cache</remarks>
        private IEvent _onReset = new Event();

        /// <summary>
        ///     Calculated center point
        /// </summary>
        private Vector2 _center;

        /// <summary>
        ///     Offset from calculated center point
        /// </summary>
        private Vector2 _offset;
        #endregion Fields

        #region Methods

        /// <summary>
        ///     Acquire a polygon shape from the object pool
        /// </summary>
        /// <param name="clockwisePointList">Point list in clockwise order</param>
        /// <returns>Reusable instance</returns>
        public static ShapeArbitraryConvex Acquire(List<Vector2> clockwisePointList)
        {
            // A pooled instance may hold an earlier shape; Reset overwrites its points, center and
            // offset before it is handed out.
            ShapeArbitraryConvex result = _pool.Acquire();
            result.Reset(clockwisePointList);
            return result;
        }
        #endregion Methods

        #region Properties

        /// <summary>
        ///     Number of sides belonging to the polygon
        /// </summary>
        /// <remarks>Because this object is capable of being pooled and reused, the
        /// length of the Vertices array will remain the max-side free-store regardless
        /// of the number of sides.</remarks>
        public int NumSides
        {
            get;
            set;
        }

        /// <summary>
        ///     Event invoked when reset is triggered
        /// </summary>
        /// <remarks>It's recommended that any class holding a reference to a shape that
        /// depends on sides or center invalidate the object when this event fires</remarks>
        public IEvent OnReset
        {
            get
            {
                return _onReset;
            }
        }

        /// <summary>
        ///     Points defining ledges of the shape
        /// </summary>
        public Vector2[] Vertices
        {
            get
            {
                return _pointList;
            }
            set
            {
                // The array replaces the pool storage as it is, and NumSides is not changed, so
                // its length must be at least NumSides.
                _pointList = value;
                _center = CalculateCenterPoint(this);
                _offset = Vector2.Zero;
            }
        }

        /// <summary>
        ///     Center point of shape
        /// </summary>
        /// <remarks>Setting the center moves the shape by an offset from the calculated
        /// center point</remarks>
        public Vector2 Center
        {
            get
            {
                return _center + _offset;
            }
            set
            {
                // Only the offset is stored. Moving the center from (2,2) to (5,1) gives an offset
                // of (3,-1), which every query adds to each stored vertex.
                _offset = value - _center;
            }
        }
        #endregion Properties

        #region Constructors

        /// <summary>
        ///     Constructor
        /// </summary>
        /// <remarks>This constructor should only be used when the object needs to be
        /// fetched from free-store (such as when the pool runs out of spare objects)</remarks>
        public ShapeArbitraryConvex()
        {
            _pointList = new Vector2[MaxSides];
            NumSides = 0;
        }
        #endregion Constructors

        #region Methods

        /// <summary>
        ///     Constructions the actual shape with the given points
        /// </summary>
        /// <param name="clockwisePointList">List of vertices in clockwise order to resemble the shape</param>
        public void Reset(List<Vector2> clockwisePointList)
        {
            // The limit is checked before any copy, so an oversized list leaves the shape's
            // previous state untouched.
            if (clockwisePointList.Count > MaxSides)
            {
                throw new ArgumentException("Too many sides");
            }
            // Fewer than 3 points would leave no edge pair for the loops below, and zero points
            // would make CalculateCenterPoint divide by zero.
            if (clockwisePointList.Count < 3)
            {
                throw new ArgumentException("You must have at least 3 points");
            }

            // NumSides must be set before CalculateCenterPoint, which only averages the first
            // NumSides entries.
            NumSides = clockwisePointList.Count;

            for (int i = 0; i < NumSides; ++i)
            {
                // Entries past NumSides keep stale points from earlier use and are never read.
                _pointList[i] = clockwisePointList[i];
            }

            _center = CalculateCenterPoint(this);
            // Any offset from an earlier use is dropped, so Center starts at the new vertex
            // average.
            _offset = VectorUtility.Zero;
            // Notify runs last so that listeners see the new points and center.
            _onReset.Notify();
        }

        /// <summary>
        ///     Check whether a point is contained within the polygon
        /// </summary>
        /// <param name="point">Point to test against polygon</param>
        /// <returns>True if point is contained within polygon</returns>
        public bool Contains(Vector2 point)
        {
            Vector3 pointTest = new Vector3(point.X, point.Y, 0.0f);
            Vector3 offset = new Vector3(_offset.X, _offset.Y, 0.0f);

            for (int i = 0; i < NumSides; ++i)
            {
                Vector3 p0;
                if (i == NumSides - 1)
                {
                    // Wrap around last point
                    p0 = new Vector3(_pointList[0].X, _pointList[0].Y, 0.0f) + offset;
                }
                else
                {
                    // Next vertex along the edge
                    p0 = new Vector3(_pointList[i + 1].X, _pointList[i + 1].Y, 0.0f) + offset;
                }
                Vector3 p1 = new Vector3(_pointList[i].X, _pointList[i].Y, 0.0f) + offset;
                Vector3 e0 = p0 - p1;
                Vector3 p1ToP = pointTest - p1;
                // With Z = 0, cross.Z equals p1ToP.X*e0.Y - p1ToP.Y*e0.X. For a point inside,
                // every edge gives Z >= 0 under the clockwise vertex order that Reset documents. A
                // point on an edge gives Z = 0 and counts as inside.
                Vector3 cross = Vector3.Cross(p1ToP, e0);
                if (cross.Z < 0.0f)
                {
                    return false;
                }
            }
            // True only when no edge has the point strictly on its outer side.
            return true;
        }

        /// <summary>
        ///     Find closest point on this shape to a given point
        /// </summary>
        /// <param name="point">Point to locate with method</param>
        /// <returns>Closest point on the shape</returns>
        public Vector2 FindClosestPoint(Vector2 point)
        {
            // Seed for closest point
            Vector2 closestPoint = CalculateClosestPointOnEdge(point, _pointList[0] + _offset, _pointList[1] + _offset);
            // The seed covers edge 0 to 1, so the loop below starts at 1, and its last step closes
            // the loop back to vertex 0.
            float closestPointLengthSquared = (closestPoint - point).LengthSquared();
            for (int i = 1; i < NumSides; ++i)
            {
                Vector2 nextPoint;
                if (i == NumSides - 1)
                {
                    // Test edge distance from the closest point on that edge to the provided point
                    nextPoint = CalculateClosestPointOnEdge(point, _pointList[i] + _offset, _pointList[0] + _offset);
                }
                else
                {
                    // Test edge distance from the closest point on that edge to the provided point
                    nextPoint = CalculateClosestPointOnEdge(point, _pointList[i] + _offset, _pointList[i + 1] + _offset);
                }
                float nextPointLengthSquared = (nextPoint - point).LengthSquared();
                // Strict less-than keeps the earlier edge on a tie, such as a shared vertex.
                if (nextPointLengthSquared < closestPointLengthSquared)
                {
                    closestPoint = nextPoint;
                    closestPointLengthSquared = nextPointLengthSquared;
                }
            }
            return closestPoint;
        }

        /// <summary>
        ///     Check for intersection between this polygon and another polygon
        /// </summary>
        /// <param name="other">Other polygon</param>
        /// <returns>True if polygons intersect</returns>
        public bool Intersects(IPolygonShape other)
        {
            for (int i = 0; i < NumSides; ++i)
            {
                // This shape's vertices are tested where the shape stands now, with _offset. The
                // other shape's Vertices are moved by its own offset below.
                if (other.Contains(_pointList[i] + _offset))
                {
                    return true;
                }
            }

            ShapeArbitraryConvex otherConvex = other as ShapeArbitraryConvex;
            Vector2 otherOffset = (otherConvex != null) ? otherConvex._offset : VectorUtility.Zero;
            for (int i = 0; i < other.NumSides; ++i)
            {
                if (Contains(other.Vertices[i] + otherOffset))
                {
                    return true;
                }
            }

            // The test only asks whether one shape holds a vertex of the other. Two shapes that
            // cross with no vertex inside the other, like a plus sign made of two bars, return
            // false.
            return false;
        }

        /// <summary>
        ///     Intersect a circular shape with a polygonal shape
        /// </summary>
        /// <param name="other">Circular shape to check intersection against</param>
        /// <returns>True if shapes intersect</returns>
        /// <remarks>Check the closest point on each edge to the circle's center, then
        /// the center point itself.</remarks>
        public bool Intersects(ICircularShape other)
        {
            Vector2 otherCenter = other.Center;

            for (int i = 0; i < NumSides; ++i)
            {
                Vector2 closestPoint;
                if (i == NumSides - 1)
                {
                    // Final wrap around
                    closestPoint = CalculateClosestPointOnEdge(otherCenter, _pointList[i] + _offset, _pointList[0] + _offset);
                }
                else
                {
                    // Sequential edge approach
                    closestPoint = CalculateClosestPointOnEdge(otherCenter, _pointList[i] + _offset, _pointList[i + 1] + _offset);
                }
                // The closest point on an edge to the circle's center lies inside the circle
                // exactly when that edge passes within the radius.
                if (other.Contains(closestPoint))
                {
                    return true;
                }
            }

            // This catches a circle that lies wholly inside the polygon and touches no edge.
            if (Contains(other.Center))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        ///     Calculate closest point on line segment
        /// </summary>
        /// <param name="point">Point in space</param>
        /// <param name="edgeStart">Start of edge</param>
        /// <param name="edgeEnd">End of edge</param>
        /// <returns>Closest point on edge</returns>
        public static Vector2 CalculateClosestPointOnEdge(Vector2 point, Vector2 edgeStart, Vector2 edgeEnd)
        {
            // Edge is defined by two points p0 and p1
            // Vector from edge to end
            Vector2 edgeToEnd = edgeEnd - edgeStart;
            // Vector from edge to point
            Vector2 edgeToPoint = point - edgeStart;
            // Normalize dot-product between edgeToPoint and edgeToEnd
            // This gives us the "distance" from edgeStart to the closest point on the line
            // with roughly the right stretch
            float distance = Vector2.Dot(edgeToPoint, edgeToEnd);
            // A zero-length edge divides 0 by 0 and gives NaN. Both comparisons below are false
            // for NaN, so the result is NaN.
            distance /= edgeToEnd.LengthSquared();
            // The value is clamped to [0,1]. For a point (3,4) on the edge (0,0) to (10,0), the
            // value is 30/100 = 0.3, which returns (3,0).
            if (distance <= 0.0f)
            {
                // x is beyond the start of the edge
                return edgeStart;
            }
            if (distance >= 1.0f)
            {
                // x is beyond the end of the edge
                return edgeEnd;
            }

            // Otherwise, take the scale along the calculated vector that distances edgeStart to the 
            // closest point on the line and add that to the original point to produce the
            // projection of x on the line within the edge
            return (distance * edgeToEnd) + edgeStart;
        }

        /// <summary>
        ///     Calculate the center point of a polygon (encoded as list of n-sides)
        /// </summary>
        /// <param name="shape">Polygon to measure</param>
        /// <returns>Center point of shape as the average of its vertices</returns>
        public static Vector2 CalculateCenterPoint(ShapeArbitraryConvex shape)
        {
            // This point is the average of the vertices of the shape
            Vector2 summativePoints = VectorUtility.Zero;
            for (int i = 0; i < shape.NumSides; ++i)
            {
                summativePoints += shape._pointList[i];
            }
            // This is the average of the vertices, not the area centroid. Vertices are weighted
            // equally, so a cluster of points pulls the center toward it.
            return summativePoints / shape.NumSides;
        }
        #endregion Methods
    }
}
