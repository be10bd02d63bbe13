/*
 * Back on the press-start menu goes to GameOver, and the game keeps running the next frame. Start
 * then asks MonoGame to exit, which is read through Play.Exiting. 780 frames clear the logo and
 * the frames in which Back is ignored.
 */
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Tests
{
    public class GameOverTests
    {
        [Fact]
        public void BackInTheMenuShowsTheThankYouScreenAndStartEndsTheGame()
        {
            using (Play play = new Play())
            {
                play.Step(780);
                play.Step(1, Keys.Escape);
                Assert.Equal("GameOver", play.manager.GameState);
                play.Step(1);
                Assert.False(play.Exiting);
                play.Step(1, Keys.Enter);
                Assert.True(play.Exiting);
            }
        }
    }
}
