/*
 * Checks, on the shared device game, that descriptors and caches load the built font and texture,
 * both through an explicit ContentManager and through Globals.Content. It also checks that a cache
 * fails when its enumeration names an asset that was never built.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

namespace Xen2D.Tests
{
    [Collection("Device")]
    public class ContentTests
    {
        /// <summary>
        /// The nonzero values show that caches key each asset by its member's integer value, not by
        /// its position in the enumeration.
        /// </summary>
        private enum Fonts { Font = 3 }
        private enum Textures { Square = 5 }
        private enum TexturesWithMissing { Square, Missing }

        private readonly DeviceFixture _device;

        public ContentTests(DeviceFixture device)
        {
            _device = device;
        }

        [Fact]
        public void DescriptorsLoadTheBuiltFontAndTexture()
        {
            _device.Run(game =>
            {
                var font = new SpriteFontDescriptor(game.Content, "Font");
                Assert.Equal(font.Asset.MeasureString("Hi"), font.MeasureString("Hi"));
                Assert.True(font.MeasureString("Hi").X > 0);
                Assert.True(font.LineSpacing > 0);

                // Must be set before the constructors that take no ContentManager, because they
                // read Globals.Content.
                Globals.Content = game.Content;
                var texture = new Texture2DDescriptor("Square");
                Assert.Equal(new Rectangle(0, 0, 6, 4), texture.SourceRectangle);
                Assert.Equal(font.LineSpacing, new SpriteFontDescriptor("Font").LineSpacing);
            });
        }

        [Fact]
        public void CachesLoadEveryEnumerationMember()
        {
            _device.Run(game =>
            {
                var fonts = new FontCache(game.Content, typeof(Fonts));
                Assert.True(fonts[(int)Fonts.Font].LineSpacing > 0);

                ITextureCache textures = new TextureCache(game.Content, typeof(Textures));
                Assert.Equal(6, textures[(int)Textures.Square].Width);

                // Missing names no built asset, so loading in the constructor throws
                // ContentLoadException and no cache is ever returned.
                Assert.Throws<ContentLoadException>(() => new TextureCache(game.Content, typeof(TexturesWithMissing)));
            });
        }
    }
}
