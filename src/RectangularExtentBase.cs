using Microsoft.Xna.Framework;
using XenAspects;

namespace Xen2D
{
    /// <summary>
    ///     Axis-aligned rectangle placed at an origin
    /// </summary>
    public abstract class RectangularExtentBase<T> : ComposableObject<T> where T : RectangularExtentBase<T>, new()
    {
        #region Properties

        /// <summary>
        ///     Where the extent stands
        /// </summary>
        public Vector2 Origin { get; set; }

        public float Width { get; set; }

        public float Height { get; set; }
        #endregion Properties

        #region Methods

        /// <summary>
        ///     Starts a new extent of the given size with its origin at zero
        /// </summary>
        public void Reset(float width, float height)
        {
            Reset();
            Width = width;
            Height = height;
        }

        protected override void ResetDirectState()
        {
            base.ResetDirectState();
            Origin = VectorUtility.Zero;
            Width = 0.0f;
            Height = 0.0f;
        }
        #endregion Methods
    }
}
