/*
 * Checks the Options screen: items and game types wrap, the level stays in 1 to 20, Back and B
 * return to the menu with no players, and trial mode refuses some choices. Guide.IsTrialMode is a
 * static shared by every game of the run. The full-mode test sets it false and restores true in
 * finally; tests don't run in parallel, so no other test sees the change.
 */
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Tests
{
    public class OptionsTests
    {
        [Fact]
        public void ItemAndTypeWrapAndLevelStaysWithin1To20()
        {
            using (Play play = new Play())
            {
                play.Join(1);
                // From item 1, Up wraps to 3 and Down returns to 1. With game type 1, Left wraps
                // to 3 and Right returns to 1.
                play.Press(Keys.Up);
                Assert.Equal(3, play.manager.currentItem);
                play.Press(Keys.Down);
                Assert.Equal(1, play.manager.currentItem);
                play.Press(Keys.Left);
                Assert.Equal(3, play.manager.gameType);
                play.Press(Keys.Right);
                Assert.Equal(1, play.manager.gameType);

                // Down moves to item 2, where Left and Right change the level. Left at 1 keeps 1.
                play.Press(Keys.Down);
                play.Press(Keys.Left);
                Assert.Equal(1, play.manager.level);
                play.Press(Keys.Right);
                Assert.Equal(2, play.manager.level);
                play.manager.level = 20;
                // Right at level 20 leaves it at 20.
                play.Press(Keys.Right);
                Assert.Equal(20, play.manager.level);
            }
        }

        [Fact]
        public void BackAndBReturnToThePressStartMenu()
        {
            using (Play play = new Play())
            {
                play.Join(2);
                play.Press(Keys.Escape);
                Assert.Equal("Menu", play.manager.GameState);
                Assert.Equal(0, play.manager.players);

                play.Step(30);
                // After 30 frames on the menu, Start and then Tab (A on pad Two) join again. G,
                // which is B on pad Two, then returns to Menu.
                play.Step(1, Keys.Enter);
                play.Step(1, Keys.Tab);
                play.Step(80);
                Assert.Equal("Options", play.manager.GameState);
                play.Press(Keys.G);
                Assert.Equal("Menu", play.manager.GameState);
                Assert.Equal(0, play.manager.players);
            }
        }

        [Fact]
        public void TrialRefusesLevel4AndMowOff()
        {
            using (Play play = new Play())
            {
                play.Join(2);
                // In trial mode level 4 is refused, and A leaves the game in Options.
                play.Choose(4, 1);
                Assert.Equal("Options", play.manager.GameState);
                play.manager.level = 1;
                // Mow-off, game type 3, on level 1 is also refused. The keyless frame releases A
                // before it is pressed again.
                play.manager.gameType = 3;
                play.Step();
                play.Step(1, Keys.Space);
                Assert.Equal("Options", play.manager.GameState);
            }
        }

        [Fact]
        public void CooperativeNeedsTwoPads()
        {
            using (Play play = new Play())
            {
                play.Join(1);
                // Cooperative, game type 2, with one pad joined is refused.
                play.Choose(1, 2);
                Assert.Equal("Options", play.manager.GameState);
            }
        }

        [Fact]
        public void FullModeStartsMowOffWithTwoPads()
        {
            // Mow-off needs full mode; finally sets trial back for the tests after this one.
            Guide.IsTrialMode = false;
            try
            {
                using (Play play = new Play())
                {
                    play.Join(2);
                    play.Choose(1, 3);
                    Assert.Equal("LevelStart", play.manager.GameState);
                    Assert.Equal("Mowoff", play.manager.GameType);
                    Assert.True(play.player2.isAlive);
                }
            }
            finally
            {
                Guide.IsTrialMode = true;
            }
        }
    }
}
