namespace Xen2D
{
    /// <summary>
    /// Represents a renderable object placed in 2D.
    /// </summary>
    public interface IRenderable2D : IRenderable
    {
        /// <summary>
        /// Where the object stands and how large it is.
        /// </summary>
        RectangularExtent RenderingExtent { get; }

        /// <summary>
        /// How the object is drawn.
        /// </summary>
        SpriteDisplayAttributes DisplayAttributes { get; }
    }
}
