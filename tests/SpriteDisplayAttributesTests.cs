/*
 * Checks that ModulationColorWithOpacity scales the color by opacity, that Reset brings an
 * instance back equal to a new one, and that Equals compares field values.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

namespace Xen2D.Tests
{
    public class SpriteDisplayAttributesTests
    {
        [Fact]
        public void ModulationFollowsColorAndOpacityAndResetRestoresDefaults()
        {
            var attributes = new SpriteDisplayAttributes();
            attributes.Opacity = 0.5f;
            // White's 255 scaled by 0.5 is expected as 127 in every channel, alpha included; red
            // keeps 0 for green and blue.
            Assert.Equal(new Color(127, 127, 127, 127), attributes.ModulationColorWithOpacity);
            attributes.ModulationColor = Color.Red;
            Assert.Equal(new Color(127, 0, 0, 127), attributes.ModulationColorWithOpacity);
            attributes.SpriteEffects = SpriteEffects.FlipHorizontally;

            attributes.Reset();
            Assert.Equal(Color.White, attributes.ModulationColorWithOpacity);
            Assert.Equal(1.0f, attributes.Opacity);
            Assert.True(attributes.Equals(new SpriteDisplayAttributes()));
            attributes.LayerDepth = 0.5f;
            // A different LayerDepth alone is enough to make the two instances unequal.
            Assert.False(attributes.Equals(new SpriteDisplayAttributes()));
        }
    }
}
