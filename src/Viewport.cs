/*
 * Declares Viewport, which adds no members and inherits everything from RectangularExtentBase
 * closed over Viewport itself.
 */
namespace Xen2D
{
    public class Viewport : RectangularExtentBase<Viewport>
    {
    }
}
