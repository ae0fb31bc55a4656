using System;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Xen2D
{
    /// <summary>
    /// Caches Texture2D assets loaded through a ContentManager; the passed enumeration type lists
    /// the assets, and all loading happens in the XenCache base constructor. The single-argument
    /// constructor falls back to Globals.Content, so that must already be set when it runs.
    /// </summary>
    public class TextureCache : XenCache<Texture2D>, ITextureCache
    {
        /// <summary>
        /// Generates the texture cache by initializing all elements within the type over to the cache.
        /// </summary>
        /// <param name="contentElementEnumeration">Type of content element enumeration.</param>
        public TextureCache(Type contentElementEnumeration)
            : this(Globals.Content, contentElementEnumeration)
        {
        }

        /// <summary>
        /// Generates the texture cache by initializing all elements within the type over to the cache.
        /// </summary>
        /// <param name="content">Content Manager containing the Texture2D items.</param>
        /// <param name="contentElementEnumeration">Type of content element enumeration.</param>
        public TextureCache(ContentManager content, Type contentElementEnumeration)
            : base(content, contentElementEnumeration)
        {
        }
    }
}
