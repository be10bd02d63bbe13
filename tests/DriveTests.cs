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
                play.Step(1, Keys.Up);
                play.Step(1, Keys.Space);
                Assert.Equal("LevelStart", play.manager.GameState);
                Assert.Equal(1, play.manager.level);
                play.Step(252);
                Assert.Equal("Gameplay", play.manager.GameState);

                Player player1 = play.Get<Player>("player1");
                int mowed = player1.mowed;
                play.Step(200, Keys.Space, Keys.Right);
                Assert.True(player1.speed > 1f);
                Assert.True(player1.mowed > mowed + 5);
            }
        }
    }
}
