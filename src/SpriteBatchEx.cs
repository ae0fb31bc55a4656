using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Xen2D
{
    /// <summary>
    /// Draws the library's renderables through a SpriteBatch.
    /// </summary>
    public static class SpriteBatchEx
    {
        /// <summary>
        /// Draws the text at its rendering extent's origin with its display attributes.
        /// </summary>
        public static void DrawText(this SpriteBatch spriteBatch, IText text)
        {
            SpriteDisplayAttributes attributes = text.DisplayAttributes;
            spriteBatch.DrawString(text.SpriteFontInfo.Asset, text.Text, text.RenderingExtent.Origin,
                attributes.ModulationColorWithOpacity, 0.0f, Vector2.Zero, 1.0f, attributes.SpriteEffects, attributes.LayerDepth);
        }
    }
}
