/*
 * Checks the press-start menu: joining with Start and A on pad One, joining a second player with
 * Tab (A on pad Two), and the frames in which Back is ignored.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Tests
{
    public class MenuTests
    {
        [Fact]
        public void OnePlayerJoinsWithStartAndGoesOnWithA()
        {
            using (Play play = new Play())
            {
                play.Step(750);
                // Start on pad One joins one player, and a second press doesn't add another.
                play.Press(Keys.Enter);
                Assert.Equal(1, play.manager.players);
                play.Press(Keys.Enter);
                Assert.Equal(1, play.manager.players);
                // A, then 80 frames, reaches Options with still one player.
                play.Step(1, Keys.Space);
                play.Step(80);
                Assert.Equal("Options", play.manager.GameState);
                Assert.Equal(1, play.manager.players);
            }
        }

        [Fact]
        public void TwoPlayersJoinOnTwoPads()
        {
            using (Play play = new Play())
            {
                play.Join(2);
                Assert.Equal("Options", play.manager.GameState);
                Assert.Equal(2, play.manager.players);
                // Game1's private controllingPlayer2 is read to check that player 2 is on pad Two.
                Assert.Equal(PlayerIndex.Two, play.Get<PlayerIndex>("controllingPlayer2"));
            }
        }

        [Fact]
        public void BackIsIgnoredUntilPadThreshold()
        {
            using (Play play = new Play())
            {
                play.Step(750);
                // Menu opens at frame 750. Back held for the next 28 frames does nothing, and on
                // the 29th it goes to GameOver.
                play.Step(28, Keys.Escape);
                Assert.Equal("Menu", play.manager.GameState);
                play.Step(1, Keys.Escape);
                Assert.Equal("GameOver", play.manager.GameState);
            }
        }
    }
}
