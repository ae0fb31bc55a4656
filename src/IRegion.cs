using Microsoft.Xna.Framework;

namespace Xen2D
{
    /// <summary>
    /// Represents an area that points can be tested against.
    /// </summary>
    public interface IRegion
    {
        /// <summary>
        /// True if the point lies within the region.
        /// </summary>
        bool Contains(Vector2 point);
    }
}
