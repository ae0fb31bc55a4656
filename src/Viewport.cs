namespace Xen2D
{
    /// <summary>
    /// Passes itself as the type argument so base members can use Viewport.
    /// </summary>
    public class Viewport : Xen2D.RectangularExtentBase<Xen2D.Viewport>
    {

        public Viewport()
        {
        }
    }
}
