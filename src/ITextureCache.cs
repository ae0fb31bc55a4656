/*
 * Looks up a Texture2D by integer identifier through a read-only indexer.
 */
using Microsoft.Xna.Framework.Graphics;

namespace Xen2D
{
    public interface ITextureCache
    {
        Texture2D this[int identifier] { get; }
    }
}
