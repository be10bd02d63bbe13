/*
 * Checks level setup and round endings: tile, flower and rock counts, time, zombie rate and mower
 * positions after Choose, then the countdown, the flower limit and the rock knock-back. Setup-only
 * tests stop at LevelStart after Join and Choose; tests that need play start from Play.Playing.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using MightyMower;
using Xunit;

namespace Tests
{
    public class LevelTests
    {
        [Fact]
        public void Level2SetsUpGridFlowersRocksTimeAndZombieRate()
        {
            using (Play play = new Play())
            {
                play.Join(1);
                play.Choose(2, 1);
                Assert.Equal("LevelStart", play.manager.GameState);
                // Level 2 is expected to lay 612 grass tiles, 16 flowers and 10 rocks, with 280
                // seconds and a zombies value of 1250.
                Assert.Equal(612, play.Get<List<Grass>>("myGrassList").Count);
                Assert.Equal(16, play.Get<List<Flower>>("myFlowerList").Count);
                Assert.Equal(10, play.Get<List<Rock>>("myRockList").Count);
                Assert.Equal(280, play.manager.secondsRemaining);
                Assert.Equal(1250, play.manager.zombies);
                // Player 1 starts at (440, 360). With only one player joined, player 2 isn't
                // alive.
                Assert.Equal(new Vector2(440, 360), play.player1.position);
                Assert.False(play.player2.isAlive);
            }
        }

        [Fact]
        public void GrassLeftLeavesOutTheTilesUnderFlowersAndRocks()
        {
            using (Play play = Play.Playing(1, 2, 1))
            {
                play.Step();
                // Tiles under the 16 flowers and 10 rocks aren't counted, so level 2 starts with
                // 612 - 26 = 586 grass left.
                Assert.Equal(play.Get<List<Grass>>("myGrassList").Count - 16 - 10, play.manager.grassRemaining);
            }
        }

        [Fact]
        public void CooperativeHalvesTheTimeAndPlacesBothMowers()
        {
            using (Play play = new Play())
            {
                play.Join(2);
                play.Choose(2, 2);
                // Cooperative on level 2 gives 140 seconds, half the 280 of one player.
                Assert.Equal(140, play.manager.secondsRemaining);
                Assert.True(play.player2.isAlive);
                // Player 2 starts at (840, 360), 400 px to the right of player 1.
                Assert.Equal(new Vector2(840, 360), play.player2.position);
            }
        }

        [Fact]
        public void CountdownReadySetMowThenPlay()
        {
            using (Play play = new Play())
            {
                play.Join(1);
                play.Choose(1, 1);
                // After Choose the text is 1. It becomes 2 by frame 84 and 3 by frame 168 (84 + 10
                // + 10 + 64). Gameplay begins on frame 252.
                Assert.Equal(1, play.manager.currentText);
                play.Step(84);
                Assert.Equal(2, play.manager.currentText);
                play.Step(10);
                // The rumble intensity is expected to rise between frames 94 and 104.
                float rumble = play.manager.menuVibrationIntensity;
                play.Step(10);
                Assert.True(play.manager.menuVibrationIntensity > rumble);
                play.Step(64);
                Assert.Equal(3, play.manager.currentText);
                play.Step(83);
                Assert.Equal("LevelStart", play.manager.GameState);
                play.Step();
                Assert.Equal("Gameplay", play.manager.GameState);
                Assert.Equal(0, play.manager.currentText);
            }
        }

        [Fact]
        public void CuttingMoreThanFiveFlowersEndsTheRound()
        {
            using (Play play = Play.Playing(1, 2, 1))
            {
                List<Flower> flowers = play.Get<List<Flower>>("myFlowerList");
                // 25 px left of a flower doesn't cut it, but 15 px left does. The test then counts
                // one more cut for each of the four frames on the flower, making five.
                play.player1.position = flowers[0].position - new Vector2(25, 0);
                play.Step();
                Assert.Equal(0, play.player1.flowersMowed);
                play.player1.position = flowers[0].position - new Vector2(15, 0);
                play.Step();
                for (int i = 1; i < 5; i++)
                {
                    play.player1.position = flowers[0].position;
                    play.Step();
                }
                Assert.Equal(5, play.player1.flowersMowed);
                // Five cuts leave winner 0. The sixth ends the round with winner 4, the value
                // other tests read as a loss.
                Assert.Equal(0, play.manager.winner);
                play.player1.position = flowers[0].position;
                play.Step(2);
                Assert.Equal(4, play.manager.winner);
            }
        }

        [Fact]
        public void ARockThrowsTheMowerBack()
        {
            using (Play play = Play.Playing(1, 1, 1))
            {
                Rock rock = new Rock();
                // A rock 40 px right of a mower at speed 2 is expected to throw its speed below
                // -1.5 in one frame.
                rock.position = play.player1.position + new Vector2(40, 0);
                play.Get<List<Rock>>("myRockList").Add(rock);
                play.player1.speed = 2;
                play.Step();
                Assert.True(play.player1.speed < -1.5f);
            }
        }
    }
}
