/*
 * Checks how rounds end: time running out, cooperative play lost only with both mowers dead, and
 * the two ways to win a mow-off. Winner 4 and end condition 2 are what these tests see on a loss.
 * MowOff plays game type 3 with two players in full mode and restores Guide.IsTrialMode whatever
 * the round throws.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework.GamerServices;
using MightyMower;
using Xunit;

namespace Tests
{
    public class RoundTests
    {
        [Fact]
        public void TimeOutIsGameOverThenStatisticsAsALoss()
        {
            using (Play play = Play.Playing(1, 1, 1))
            {
                // With no seconds left and splitsRemaining 2, the next frame sets winner 4.
                // Gameplay then holds for 253 more frames, and Statistics opens on frame 255.
                play.manager.secondsRemaining = 0;
                play.manager.splitsRemaining = 2;
                play.Step();
                Assert.Equal(4, play.manager.winner);
                play.Step(253);
                Assert.Equal("Gameplay", play.manager.GameState);
                play.Step();
                Assert.Equal("Statistics", play.manager.GameState);
                Assert.Equal(2, play.manager.endCondition);
            }
        }

        [Fact]
        public void CooperativeIsLostOnlyWhenBothMowersAreDead()
        {
            using (Play play = Play.Playing(2, 1, 2))
            {
                // Health below zero is expected to kill a mower within two frames. With player 2
                // still alive the round goes on, so winner is 0.
                play.player1.health = -1;
                play.Step(2);
                Assert.False(play.player1.isAlive);
                Assert.Equal(0, play.manager.winner);
                play.player2.health = -1;
                play.Step(2);
                Assert.Equal(4, play.manager.winner);
            }
        }

        /// <summary>
        /// Mow-off needs full mode, so trial mode is turned off for the round and set back to true
        /// in finally, even when an assertion in round fails.
        /// </summary>
        static void MowOff(System.Action<Play> round)
        {
            Guide.IsTrialMode = false;
            try
            {
                using (Play play = Play.Playing(2, 1, 3))
                {
                    round(play);
                }
            }
            finally
            {
                Guide.IsTrialMode = true;
            }
        }

        [Fact]
        public void MowOffALeadTheOtherCannotCatchWins()
        {
            MowOff(play =>
            {
                int grassLeft = play.Get<List<Grass>>("myGrassList").Count;
                // A lead equal to all the tiles still in the list doesn't win. A lead 50 more than
                // that makes player 2 the winner, and Statistics follows within 256 frames.
                play.player2.mowed = grassLeft + play.player1.mowed;
                play.Step();
                Assert.Equal(0, play.manager.winner);
                play.player2.mowed = grassLeft + play.player1.mowed + 50;
                play.Step();
                Assert.Equal(2, play.manager.winner);
                play.Step(255);
                Assert.Equal("Statistics", play.manager.GameState);
            });
        }

        [Fact]
        public void MowOffTheOtherMowerDeadWins()
        {
            MowOff(play =>
            {
                // Player 2 dead makes player 1 the winner, giving winner 1.
                play.player2.health = -1;
                play.Step(2);
                Assert.Equal(1, play.manager.winner);
            });
        }
    }
}
