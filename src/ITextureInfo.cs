using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Xen2D
{
    public interface ITextureInfo
    {
        /// <summary>
        /// The underlying texture, exposed so drawing code can pass it straight to SpriteBatch.
        /// </summary>
        Texture2D Asset { get; }

        /// <summary>
        /// The part of the texture to draw.
        /// </summary>
        Rectangle SourceRectangle { get; }
    }
}
