using Microsoft.Xna.Framework;

namespace Xen2D
{
    /// <summary>
    /// Shared vector values.
    /// </summary>
    public static class VectorUtility
    {
        /// <summary>
        /// The zero vector.
        /// </summary>
        public static readonly Vector2 Zero = Vector2.Zero;
    }
}
