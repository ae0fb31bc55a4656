using Microsoft.Xna.Framework;

namespace Xen2D
{
    /// <summary>
    /// Represents a shape placed in the world.
    /// </summary>
    public interface IShape
    {
        /// <summary>
        /// Center point of the shape.
        /// </summary>
        Vector2 Center { get; }
    }
}
