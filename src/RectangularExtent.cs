namespace Xen2D
{
    /// <summary>
    /// Rectangular extent of a renderable object.
    /// </summary>
    public class RectangularExtent : RectangularExtentBase<RectangularExtent>
    {
    }
}
