using Microsoft.Xna.Framework;

namespace Xen2D
{
    /// <summary>
    /// Polygon counterpart of ICircularShape for collision checks; NumSides is expected to match
    /// Vertices.Length.
    /// </summary>
    public interface IPolygonShape : IShape, IRegion
    {
        /// <summary>
        /// Number of sides on this polygon.
        /// <para>NOTE: This should equal the number of vertices on this Shape.</para>
        /// </summary>
        int NumSides { get; }

        /// <summary>
        /// The vertices of this polygon, relative to the position of this object.
        /// </summary>
        Vector2[] Vertices { get; }
    }
}
