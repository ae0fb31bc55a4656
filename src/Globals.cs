using Microsoft.Xna.Framework.Content;

namespace Xen2D
{
    /// <summary>
    /// Game-wide settings that the game sets at start-up.
    /// </summary>
    public static class Globals
    {
        /// <summary>
        /// Content manager read by the constructors that take no ContentManager.
        /// </summary>
        public static ContentManager Content { get; set; }
    }
}
