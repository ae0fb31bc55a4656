using System.Text;

namespace Xen2D
{
    /* Text is intended to draw text only. Background boxes and such are best done manually via SpriteBatch.Draw.
     * Sub-spritebatches can be used if swapping parameters is the interest is rendering something like a surface,
     * that contains both background and foreground (text) objects.
    */
    public interface IText : IRenderable2D
    {
        ISpriteFontInfo SpriteFontInfo { get; }
        /// <summary>
        /// The StringBuilder is mutable, so callers may change the drawn text without allocating.
        /// </summary>
        StringBuilder Text { get; }
    }
}
