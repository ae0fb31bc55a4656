/*
 * Wraps a SpriteFont obtained through the AssetDescriptor base so it can serve as ISpriteFontInfo.
 * Each property and measurement is forwarded straight to that asset.
 */
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using System.Text;

namespace Xen2D
{
    public class SpriteFontDescriptor : AssetDescriptor<SpriteFont>, ISpriteFontInfo
    {
        /// <summary>
        /// Reads Asset on every call rather than caching the value.
        /// </summary>
        public float Spacing { get { return Asset.Spacing; } }

        public int LineSpacing { get { return Asset.LineSpacing; } }

        /// <summary>
        /// Returns the unscaled size in the font's own units; Text2D uses it as its rendering
        /// extent.
        /// </summary>
        public Vector2 MeasureString(StringBuilder text)
        {
            return Asset.MeasureString(text);
        }
        public Vector2 MeasureString(string text)
        {
            return Asset.MeasureString(text);
        }
        /// <summary>
        /// Passes Globals.Content as the content manager.
        /// </summary>
        public SpriteFontDescriptor(string assetIdentifier)
            : this(Globals.Content, assetIdentifier)
        { }
        public SpriteFontDescriptor(ContentManager contentManager, string assetIdentifier)
            : base(contentManager, assetIdentifier)
        { }
    }
}
