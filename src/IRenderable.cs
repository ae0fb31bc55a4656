using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
namespace Xen2D
{
    /// <summary>
    /// Represents an object that can render itself to a <see cref="SpriteBatch"/> via a flag.
    /// </summary>
    public interface IRenderable
    {
        /// <summary>
        /// determines if this object is visible or not.
        /// </summary>
        bool IsVisible { get; set; }

        /// <summary>
        /// Draws this object.
        /// </summary>
        void Render(SpriteBatch spriteBatch);

        /// <summary>
        /// Updates this object based on change in the game world.
        /// </summary>
        void Update(GameTime gameTime);    
    }
}
