/*
 * Base for pooled drawables. Render checks IsVisible and passes the SpriteBatch to the subclass's
 * RenderInternal. Reset, which Release runs, puts the display attributes and visibility back to
 * their defaults before the instance returns to the pool.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using XenAspects;

namespace Xen2D
{
    /// <summary>
    ///     Pooled object that renders itself to a SpriteBatch
    /// </summary>
    public abstract class Renderable2DBase<T> : ComposableObject<T>, IRenderable2D where T : Renderable2DBase<T>, new()
    {
        #region Fields

        /// <summary>
        /// Created once per instance and kept across pooling. ResetDirectState here leaves it
        /// alone, so its origin and size survive Release unless a subclass resets them.
        /// </summary>
        private readonly RectangularExtent _renderingExtent = new RectangularExtent();
        #endregion Fields

        #region Properties

        public RectangularExtent RenderingExtent
        {
            get { return _renderingExtent; }
        }

        /// <summary>
        /// Starts out holding the shared Default instance itself, and ResetDirectState assigns that
        /// same instance again.
        /// </summary>
        public SpriteDisplayAttributes DisplayAttributes { get; set; } = SpriteDisplayAttributes.Default;

        public bool IsVisible { get; set; } = true;
        #endregion Properties

        #region Methods

        /// <summary>
        ///     Draws this object when it is visible
        /// </summary>
        public void Render(SpriteBatch spriteBatch)
        {
            if (IsVisible)
            {
                RenderInternal(spriteBatch);
            }
        }

        protected abstract void RenderInternal(SpriteBatch spriteBatch);

        public virtual void Update(GameTime gameTime)
        { }

        protected override void ResetDirectState()
        {
            base.ResetDirectState();
            DisplayAttributes = SpriteDisplayAttributes.Default;
            IsVisible = true;
        }
        #endregion Methods
    }
}
