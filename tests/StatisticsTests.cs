/*
 * Checks the Statistics screen: A after a win moves to the next level up to 20, and A after a loss
 * replays the level. B returns to the menu, and a new round empties the mine list. WinAndPressA
 * and Quit reach the screen by a win and by quitting from pause.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework.Input;
using MightyMower;
using Xunit;

namespace Tests
{
    public class StatisticsTests
    {
        /// <summary>Plays level 1 and wins it as the given level; A on the statistics screen.</summary>
        static Play WinAndPressA(int level)
        {
            Play play = Play.Playing(1, 1, 1);
            play.manager.level = level;
            // Setting levelGrass to levelFlowers is expected to make the next frame count as a win
            // (end condition 1) at whatever level was set.
            play.manager.levelGrass = play.manager.levelFlowers;
            play.Step();
            Assert.Equal("Statistics", play.manager.GameState);
            Assert.Equal(1, play.manager.endCondition);
            // The screen is given 29 frames before A is pressed.
            play.Step(29);
            play.Step(1, Keys.Space);
            return play;
        }

        /// <summary>Pauses and quits with Back, a loss.</summary>
        static void Quit(Play play)
        {
            // 30 frames of play, Start, then 30 paused frames before Back. Quit then waits 29
            // frames on Statistics before the caller's key.
            play.Step(30);
            play.Step(1, Keys.Enter);
            play.Step(30);
            play.Step(1, Keys.Escape);
            Assert.Equal("Statistics", play.manager.GameState);
            play.Step(29);
        }

        [Fact]
        public void WinningLevel19StartsLevel20()
        {
            using (Play play = WinAndPressA(19))
            {
                Assert.Equal("LevelStart", play.manager.GameState);
                Assert.Equal(20, play.manager.level);
            }
        }

        [Fact]
        public void WinningLevel20StaysOnStatistics()
        {
            using (Play play = WinAndPressA(20))
            {
                // Level 20 is the last, so A leaves Statistics showing.
                Assert.Equal("Statistics", play.manager.GameState);
                Assert.Equal(20, play.manager.level);
            }
        }

        [Fact]
        public void ALossReplaysTheLevelAndBReturnsToTheMenu()
        {
            using (Play play = Play.Playing(1, 2, 1))
            {
                Quit(play);
                play.Step(1, Keys.Space);
                Assert.Equal("LevelStart", play.manager.GameState);
                Assert.Equal(2, play.manager.level);

                play.Step(252);
                Quit(play);
                // RightShift is B on pad One. 80 frames after Menu, Options opens again without a
                // new join.
                play.Step(1, Keys.RightShift);
                Assert.Equal("Menu", play.manager.GameState);
                play.Step(80);
                Assert.Equal("Options", play.manager.GameState);
            }
        }

        [Fact]
        public void ANewRoundClearsTheMines()
        {
            using (Play play = Play.Playing(1, 1, 1))
            {
                play.Get<List<Mine>>("myMineList").Add(new Mine());
                // initializeLevel runs on the game thread through Do, where every game of the run
                // lives.
                play.Do(() => play.game.initializeLevel());
                Assert.Empty(play.Get<List<Mine>>("myMineList"));
            }
        }
    }
}
