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
    }
}
