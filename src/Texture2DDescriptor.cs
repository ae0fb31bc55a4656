/*
 * Wraps a Texture2D from the AssetDescriptor base as ITextureInfo, with a source rectangle
 * spanning the whole texture.
 */
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace Xen2D
{
    public class Texture2DDescriptor : AssetDescriptor<Texture2D>, ITextureInfo
    {
        protected Rectangle _sourceRect;
        public virtual Rectangle SourceRectangle
        {
            get { return _sourceRect; }
        }
        public Texture2DDescriptor(string assetIdentifier)
            : this(Globals.Content, assetIdentifier)
        { }
        public Texture2DDescriptor(ContentManager contentManager, string assetIdentifier)
            : base(contentManager, assetIdentifier)
        {
            // Asset is read after the base constructor has run. For a 64x32 texture, this gives
            // (0, 0, 64, 32).
            _sourceRect = new Rectangle(0, 0, Asset.Width, Asset.Height);
        }
    }
}
