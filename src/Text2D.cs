/*
 * Text2D draws a StringBuilder in a sprite font. Acquire gets an instance from the base class,
 * Reset stores the font and text and sizes the rendering extent to their measured size, and then
 * the origin is applied. Drawing is handed to SpriteBatchEx.DrawText.
 */
using System.Text;
using System.Diagnostics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using XenAspects;

namespace Xen2D
{
    public class Text2D : Renderable2DBase<Text2D>, IText
    {
        private ISpriteFontInfo _spriteFontInfo;
        public virtual ISpriteFontInfo SpriteFontInfo
        {
            get => _spriteFontInfo;
            protected set => _spriteFontInfo = value;
        }

        private StringBuilder _text;
        public virtual StringBuilder Text
        {
            get => _text;
            protected set => _text = value;
        }

        /// <summary>
        /// The origin defaults to Vector2.Zero.
        /// </summary>
        public static Text2D Acquire(SpriteFontDescriptor spriteFont, StringBuilder text) { return Acquire(spriteFont, text, Vector2.Zero); }
        public static Text2D Acquire(SpriteFontDescriptor spriteFont, StringBuilder text, Vector2 origin)
        {
            Debug.Assert(null != spriteFont);
            Debug.Assert(null != text);
            var result = Acquire();
            result.Reset(spriteFont, text);
            // This runs after Reset, so the extent already has the text's size when the origin is
            // set.
            result.RenderingExtent.Origin = origin;
            return result;
        }

        protected override void ResetDirectState()
        {
            base.ResetDirectState();
            // Clears the extent along with the base state until Reset sizes it again.
            RenderingExtent.Reset();
        }
        public void Reset(SpriteFontDescriptor spriteFont, StringBuilder text)
        {
            SpriteFontInfo = spriteFont;
            Text = text;
            // The text is measured only here, so later edits to the same StringBuilder are not
            // re-measured until Reset runs again.
            var size = spriteFont.MeasureString(text);
            RenderingExtent.Reset(size.X, size.Y);
        }

        protected override void RenderInternal(SpriteBatch spriteBatch)
        {
            SpriteBatchEx.DrawText(spriteBatch, this);
        }
    }
}
