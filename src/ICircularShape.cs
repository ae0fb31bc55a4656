using Microsoft.Xna.Framework;

namespace Xen2D
{
    /// <summary>
    /// Represents an IShape whose inherent shape is a circle.
    /// <remarks>This interface is important for Circle-Circle collision or Circle-Polygon collision detection.</remarks>
    /// </summary>
    public interface ICircularShape : IShape, IRegion
    {
        /// <summary>
        /// The radius of this circular shape.
        /// </summary>
        float Radius { get; }
    }
}
