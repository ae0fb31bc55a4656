/*
 * Checks, on the shared device, that Text2D measures its text with the font, draws at its origin
 * in its modulation color, draws nothing when hidden, and comes back from the pool reset.
 * RenderToPixels draws one Text2D into an off-screen target cleared to black and reads the pixels
 * back. A lit pixel at index i therefore sits at column i % width and row i / width.
 */
using System.Linq;
using System.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

namespace Xen2D.Tests
{
    [Collection("Device")]
    public class Text2DTests
    {
        private readonly DeviceFixture _device;

        public Text2DTests(DeviceFixture device)
        {
            _device = device;
        }

        /// <summary>
        /// Renders the text into a black target and returns its pixels, row by row.
        /// </summary>
        private static Color[] RenderToPixels(GraphicsDevice device, Text2D text, int width, int height)
        {
            using (var target = new RenderTarget2D(device, width, height))
            using (var spriteBatch = new SpriteBatch(device))
            {
                device.SetRenderTarget(target);
                device.Clear(Color.Black);
                spriteBatch.Begin();
                text.Render(spriteBatch);
                spriteBatch.End();
                // Drawing goes back to the back buffer before the target's pixels are read.
                device.SetRenderTarget(null);
                var pixels = new Color[width * height];
                target.GetData(pixels);
                return pixels;
            }
        }

        [Fact]
        public void AcquireMeasuresAndRenderDrawsAtOriginInItsColor()
        {
            _device.Run(game =>
            {
                var font = new SpriteFontDescriptor(game.Content, "Font");
                var text = Text2D.Acquire(font, new StringBuilder("##"), new Vector2(10, 5));
                Vector2 size = font.MeasureString("##");
                Assert.Equal(size.X, text.RenderingExtent.Width);
                Assert.Equal(size.Y, text.RenderingExtent.Height);
                Assert.Equal(new Vector2(10, 5), text.RenderingExtent.Origin);

                text.DisplayAttributes = new SpriteDisplayAttributes { ModulationColor = Color.Red };
                Color[] pixels = RenderToPixels(game.GraphicsDevice, text, 64, 48);
                int[] lit = Enumerable.Range(0, pixels.Length).Where(i => pixels[i] != Color.Black).ToArray();
                Assert.NotEmpty(lit);
                // Every lit pixel must lie at or right of column 10 and at or below row 5, the
                // origin, and have no green or blue, since the text is tinted red.
                Assert.All(lit, i => Assert.True(i % 64 >= 10 && i / 64 >= 5 && pixels[i].G == 0 && pixels[i].B == 0));
                // At least one fully red pixel shows that the color reached the glyphs themselves
                // and not only their blended edges.
                Assert.Contains(lit, i => pixels[i] == Color.Red);

                text.IsVisible = false;
                Assert.All(RenderToPixels(game.GraphicsDevice, text, 64, 48), p => Assert.Equal(Color.Black, p));

                text.Release();
                // This Acquire takes no origin, so the reused instance is expected at the zero
                // origin, visible, holding Default attributes, with its width measured from the
                // new text.
                var reused = Text2D.Acquire(font, new StringBuilder("i"));
                Assert.Same(text, reused);
                Assert.True(reused.IsVisible);
                Assert.Same(SpriteDisplayAttributes.Default, reused.DisplayAttributes);
                Assert.Equal(Vector2.Zero, reused.RenderingExtent.Origin);
                Assert.Equal(font.MeasureString("i").X, reused.RenderingExtent.Width);
            });
        }
    }
}
