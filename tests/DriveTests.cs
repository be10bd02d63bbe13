using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using MightyMower;
using Xunit;

namespace Tests
{
    public class DriveTests
    {
        [Fact]
        public void KeysStartLevelOneAndTheMowerMows()
        {
            using (Play play = new Play())
            {
                play.Join(1);
                Assert.Equal("Options", play.manager.GameState);
                // Up, then A on Options, starts level 1, which is the level the test asserts.
                play.Step(1, Keys.Up);
                play.Step(1, Keys.Space);
                Assert.Equal("LevelStart", play.manager.GameState);
                Assert.Equal(1, play.manager.level);
                // 252 frames cover the countdown into Gameplay, the same count Play.Playing uses.
                play.Step(252);
                Assert.Equal("Gameplay", play.manager.GameState);

                Player player1 = play.player1;
                int mowed = player1.mowed;
                play.Step(200, Keys.Space, Keys.Right);
                Assert.True(player1.speed > 1f);
                Assert.True(player1.mowed > mowed + 5);
                // The grass left is expected to be 612 less what player 1 has mowed.
                Assert.Equal(612 - player1.mowed, play.manager.grassRemaining);
            }
        }

        [Fact]
        public void BrakingReversesTurningNeedsForwardAndTheMowerStaysOnScreen()
        {
            using (Play play = Play.Playing(1, 1, 1))
            {
                // RightShift is B on pad One. Held with Left for 80 frames, it brings speed to
                // about -1. Rotation stays 0 because turning needs forward speed, and the mower
                // backs left of its 440 start.
                play.Step(80, Keys.RightShift, Keys.Left);
                Assert.InRange(play.player1.speed, -1.05f, -0.95f);
                Assert.Equal(0f, play.player1.rotation);
                Assert.True(play.player1.position.X < 440);

                // A position past both edges is expected to be clamped to (1280, 0) within one
                // frame.
                play.player1.position = new Vector2(2000, -50);
                play.Step();
                Assert.Equal(new Vector2(1280, 0), play.player1.position);

                play.player1.position = new Vector2(335, 100);
                play.Step();
                // At (335, 100) the test expects redText alpha 80.
                Assert.Equal(80, play.manager.redText.A);
            }
        }
    }
}
