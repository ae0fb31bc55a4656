using System;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Xen2D
{
    /// <summary>
    ///     Cache for XNA SpriteFonts
    /// </summary>
    /// <remarks>Keys must match the names of the SpriteFont fields in the class
    /// given by ContentElementEnumeration (this enumeration is automatically
    /// populated as content is loaded)</remarks>
    public class FontCache : XenCache<SpriteFont>
    {
        #region Constructors

        /// <summary>
        /// This overload reads Globals.Content when it runs, so the content manager must already be
        /// set before the cache is constructed.
        /// </summary>
        public FontCache(Type contentElementEnumeration)
            : this(Globals.Content, contentElementEnumeration)
        { }

        public FontCache(ContentManager content, Type contentElementEnumeration)
            : base(content, contentElementEnumeration)
        { }
        #endregion Constructors
    }
}
