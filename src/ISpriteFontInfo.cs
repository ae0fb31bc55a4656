/*
 * Exposes a sprite font's spacing, line spacing and text measurement, plus the underlying
 * SpriteFont itself.
 */
using System.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Xen2D
{
    public interface ISpriteFontInfo
    {
        SpriteFont Asset { get; }
        float Spacing { get; }
        int LineSpacing { get; }
        Vector2 MeasureString(StringBuilder text);
        Vector2 MeasureString(string text);
    }
}
