/*
 * The logo holds for 749 frames and Menu opens on frame 750. After the first frame exactly one
 * BloomComponent is among the game's components, and it is visible. Its Settings is compared with
 * Assert.Same, because the four presets are distinct objects with no fields to compare.
 */
using System.Linq;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        [Fact]
        public void LogoShowsFor750FramesThenTheMenu()
        {
            using (Play play = new Play())
            {
                play.Step();
                Assert.Equal("Logo", play.manager.GameState);
                play.Step(748);
                Assert.Equal("Logo", play.manager.GameState);
                play.Step();
                Assert.Equal("Menu", play.manager.GameState);
            }
        }

        [Fact]
        public void BloomIsAddedWithPreset3()
        {
            using (Play play = new Play())
            {
                play.Step();
                MightyMower.BloomComponent bloom = play.game.Components.OfType<MightyMower.BloomComponent>().Single();
                Assert.Same(MightyMower.BloomSettings.PresetSettings[3], bloom.Settings);
                Assert.True(bloom.Visible);
            }
        }
    }
}
