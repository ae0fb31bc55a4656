using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using XenAspects;

namespace Xen2D
{
    /// <summary>
    ///     Display information for sprites
    /// </summary>
    /// <remarks>Even though we invoke Opacity and ModulationColor
    /// by the same names as they appear in SpriteBatch.Draw, this is a wrapper
    /// around XNA's SpriteBatch.Draw method; XNA takes those parameters as separate
    /// parameters</remarks>
    public class SpriteDisplayAttributes : ComposableObject<SpriteDisplayAttributes>, IEquatable<SpriteDisplayAttributes>
    {
        #region Fields

        /// <summary>
        ///     Default instance
        /// </summary>
        private static SpriteDisplayAttributes s_default = new SpriteDisplayAttributes();

        /// <summary>
        ///     Multiplied with each pixel in the sprite to produce a different
        ///     colored result when rendered to the screen
        /// </summary>
        /// <remarks>Passed directly into SpriteBatch.Draw</remarks>
        private Color _modulationColor;

        /// <summary>
        ///     Cached value of _modulationColor * _opacity
        /// </summary>
        /// <remarks>Cache is updated whenever the ModulationColor and/or Opacity changes.
        /// This is an optimization. You can use it to determine the actual color
        /// modulation used when rendering.</remarks>
        private Color _modulationColorWithOpacity;

        /// <summary>
        ///     Override depth layer on which the sprite should be rendered
        /// </summary>
        /// <remarks>Passed directly into SpriteBatch.Draw</remarks>
        private float _layerDepth;

        /// <summary>
        ///     Alpha blend
        /// </summary>
        /// <remarks>This value is normalized so that 0.0f is completely transparent and
        /// 1.0f is completely opaque.</remarks>
        private float _opacity;

        /// <summary>
        ///     Standard sprite effects (such as flipping) to use when rendering a sprite
        /// </summary>
        /// <remarks>Passed directly into SpriteBatch.Draw</remarks>
        private SpriteEffects _spriteEffects;
        #endregion Fields

        #region Properties

        /// <summary>
        ///     Default SpriteDisplayAttributes singleton instance
        /// </summary>
        /// <remarks>Do NOT alter this default instance as it's used globally as the
        /// default book-keeping for sprites</remarks> 
        public static SpriteDisplayAttributes Default
        {
            // Returns one shared instance; any change through a setter affects every caller that
            // holds Default.
            get { return s_default; }
        }

        /// <summary>
        ///     Multiplied with each pixel in the sprite to produce a different
        ///     colored result when rendered to the screen
        /// </summary>
        /// <remarks>Passed directly into SpriteBatch.Draw</remarks>
        public Color ModulationColor
        {
            get { return _modulationColor; }
            set
            {
                _modulationColor = value;
                // Keeps the cached product in step with the new color; without it
                // ModulationColorWithOpacity keeps the old tint.
                UpdateModulationColor();
            }
        }

        /// <summary>
        ///     Computed ModulationColor with Opacity included
        /// </summary>
        /// <remarks>Cached as soon as ModulationColor or Opacity is changed. This prevents
        /// expensive recalculation for every sprite each frame. Use this when rendering
        /// the sprite.</remarks>
        /// <seealso cref="UpdateModulationColor"/>
        public Color ModulationColorWithOpacity
        {
            get { return _modulationColorWithOpacity; }
        }

        /// <summary>
        ///     Alpha blend
        /// </summary>
        /// <remarks>This value is normalized so that 0.0f is completely transparent and
        /// 1.0f is completely opaque.</remarks>
        public float Opacity
        {
            get { return _opacity; }
            set
            {
                _opacity = value;
                // Same as the ModulationColor setter: the cache is refreshed on every opacity
                // write, even when the value is unchanged.
                UpdateModulationColor();
            }
        }

        /// <summary>
        ///     Override depth layer on which the sprite should be rendered
        /// </summary>
        /// <remarks>Passed directly into SpriteBatch.Draw</remarks>
        public float LayerDepth
        {
            get { return _layerDepth; }
            set { _layerDepth = value; }
        }

        /// <summary>
        ///     Standard sprite effects (such as flipping) to use when rendering a sprite
        /// </summary>
        /// <remarks>Passed directly into SpriteBatch.Draw</remarks>
        public SpriteEffects SpriteEffects
        {
            get { return _spriteEffects; }
            set { _spriteEffects = value; }
        }

        #endregion Properties

        #region Constructors

        /// <summary>
        ///     Constructor
        /// </summary>
        public SpriteDisplayAttributes()
        {
            // Reset sets the same defaults as pool reuse, so new and reused instances start
            // identical.
            Reset();
        }
        #endregion Constructors

        #region Methods

        /// <summary>
        ///     Restore all fields to default state
        /// </summary>
        /// <remarks>This is also called when object is returned to object pool</remarks>
        public override void Reset()
        {
            // Every field is rewritten here, so a pooled instance keeps nothing from its previous
            // use.
            _modulationColor = Color.White;
            // Kept equal to White times opacity 1.0, so the cache matches the reset fields without
            // calling UpdateModulationColor.
            _modulationColorWithOpacity = Color.White;
            _layerDepth = 0.0f;
            _opacity = 1.0f;
            _spriteEffects = SpriteEffects.None;
        }

        /// <summary>
        ///     Recalculate cached value of the ModulationColor with Opacity included
        /// </summary>
        /// <remarks>The cached value "_modulationColorWithOpacity" is ONLY
        /// updated when ModulationColor is changed with the accessor, or whenever
        /// Opacity is changed (also through the accessor). Simply altering the values
        /// in _modulationColor or _opacity will not trigger recalculation. If you intend
        /// to calculate values yourself, updating _modulationColor directly, be sure
        /// to call this method immediately afterwards to update the cache.</remarks>
        /// <seealso cref="ModulationColorWithOpacity"/>
        private void UpdateModulationColor()
        {
            // Color times float scales all four channels, so opacity 0.5 on White
            // (255,255,255,255) yields (127,127,127,127), a premultiplied tint. Any path that
            // writes _modulationColor or _opacity must then call this method.
            _modulationColorWithOpacity = _modulationColor * _opacity;
        }

        /// <summary>
        ///     Compare for equality
        /// </summary>
        /// <returns>True if object parameters match</returns>
        public bool Equals(SpriteDisplayAttributes other)
        {
            // Dereferences other with no null check, so passing null throws
            // NullReferenceException. The cached product is compared as well as its inputs.
            return _modulationColor == other._modulationColor &&
                _modulationColorWithOpacity == other._modulationColorWithOpacity &&
                _layerDepth == other._layerDepth &&
                _opacity == other._opacity &&
                _spriteEffects == other._spriteEffects;
        }
        #endregion Methods
    }
}
