using Microsoft.Xna.Framework.Content;

namespace Xen2D
{
    /// <summary>
    /// Describes an asset loaded through a ContentManager when the descriptor is built.
    /// </summary>
    public abstract class AssetDescriptor<T>
    {
        /// <summary>
        /// The loaded asset.
        /// </summary>
        public T Asset { get; private set; }

        protected AssetDescriptor(ContentManager contentManager, string assetIdentifier)
        {
            Asset = contentManager.Load<T>(assetIdentifier);
        }
    }
}
