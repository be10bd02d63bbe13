/*
 * Checks pausing in play: Start pauses and resumes, and nothing moves while paused even with A
 * held. Back while paused ends in Statistics with end condition 2, as a loss does in the round
 * tests.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Tests
{
    public class PauseTests
    {
        [Fact]
        public void StartPausesAndResumesAndBackQuitsAsALoss()
        {
            using (Play play = Play.Playing(1, 1, 1))
            {
                play.Step(30);
                play.Press(Keys.Enter);
                Assert.True(play.manager.gamePaused);
                Vector2 position = play.player1.position;
                // 29 paused frames with A held must leave the mower in place, with the curtain
                // alpha at 150.
                play.Step(29, Keys.Space);
                Assert.Equal(position, play.player1.position);
                Assert.Equal(150, play.manager.curtainColor.A);
                play.Press(Keys.Enter);
                Assert.False(play.manager.gamePaused);

                play.Step(30);
                play.Press(Keys.Enter);
                Assert.True(play.manager.gamePaused);
                play.Step(29);
                play.Step(1, Keys.Escape);
                Assert.False(play.manager.gamePaused);
                Assert.Equal("Statistics", play.manager.GameState);
                Assert.Equal(2, play.manager.endCondition);
            }
        }
    }
}
