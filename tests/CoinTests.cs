/*
 * Checks coins in a running level by putting them straight into the game's private coin list
 * through Play.Get, stepping frames, then reading back alpha, coin counters, power-ups, mines and
 * the zombie and explosion lists. Each test starts from Play.Playing(1, 1, 1), where no zombies
 * spawn on their own, so any zombie present is one the test placed.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using MightyMower;
using Xunit;

namespace Tests
{
    public class CoinTests
    {
        /// <summary>
        /// Builds a coin of the given type at a position and appends it to the list the game
        /// updates, so the next Step sees it. Type 1 raises silverCoin and type 2 raises goldCoin,
        /// as the tests below show.
        /// </summary>
        static Coin AddCoin(Play play, Vector2 position, int type)
        {
            Coin coin = new Coin();
            coin.position = position;
            coin.type = type;
            // Alpha starts at 0 so the fade-in can be measured from zero.
            coin.color.A = 0;
            play.Get<List<Coin>>("myCoinList").Add(coin);
            return coin;
        }

        [Fact]
        public void CoinsFadeInAndOut()
        {
            using (Play play = Play.Playing(1, 1, 1))
            {
                Coin coin = AddCoin(play, new Vector2(1100, 150), 1);
                play.Step(10);
                // Ten frames after alpha 0 the test expects 20, a rise of 2 per frame.
                Assert.Equal(20, coin.color.A);
                // Moving timer to life starts the fade-out: the coin must still be listed after 9
                // frames and gone after the 10th.
                coin.timer = coin.life;
                play.Step(9);
                Assert.Contains(coin, play.Get<List<Coin>>("myCoinList"));
                play.Step();
                Assert.DoesNotContain(coin, play.Get<List<Coin>>("myCoinList"));
            }
        }

        [Fact]
        public void FiveSilverCoinsGiveSpikesUntilTheThreshold()
        {
            using (Play play = Play.Playing(1, 1, 1))
            {
                // With four silver coins held, the one placed on the mower makes five. The test
                // expects that to give power-up 1 and reset the count to 0.
                play.player1.silverCoin = 4;
                AddCoin(play, play.player1.position, 1);
                play.Step(2);
                Assert.Equal(1, play.player1.powerUp);
                Assert.Equal(0, play.player1.silverCoin);

                // The test sets no speed, yet the zombie on the mower is mowed. In ZombieTests the
                // same placement leaves the zombie unmowed.
                Zombie zombie = ZombieTests.AddZombie(play, play.player1.position);
                play.Step();
                Assert.True(zombie.mowed);

                // After 2 + 1 + 1197 = 1200 frames from the pickup the power-up still holds, and
                // it ends on frame 1201.
                play.Step(1197);
                Assert.Equal(1, play.player1.powerUp);
                play.Step();
                Assert.Equal(0, play.player1.powerUp);
            }
        }

        [Fact]
        public void TwoGoldCoinsDropAMineThatTakesZombiesWithin100Px()
        {
            using (Play play = Play.Playing(1, 1, 1))
            {
                // One gold coin held plus the one picked up makes two. The test expects that to
                // drop a mine at the mower's position and reset the count.
                play.player1.goldCoin = 1;
                AddCoin(play, play.player1.position, 2);
                play.Step(2);
                List<Mine> mines = play.Get<List<Mine>>("myMineList");
                Assert.Single(mines);
                Assert.Equal(play.player1.position, mines[0].position);
                Assert.Equal(0, play.player1.goldCoin);

                // 95 px lies inside the 100 px radius and 150 px lies outside it, so a single step
                // tests both sides.
                Zombie near = ZombieTests.AddZombie(play, mines[0].position + new Vector2(0, 95));
                Zombie far = ZombieTests.AddZombie(play, mines[0].position + new Vector2(0, 150));
                play.Step();
                List<Zombie> zombies = play.Get<List<Zombie>>("myZombieList");
                Assert.DoesNotContain(near, zombies);
                Assert.Contains(far, zombies);
                Assert.Empty(mines);
                Assert.Single(play.Get<List<Explode>>("myExplodeList"));
                // A zombie taken by a mine isn't counted in zombiesKilled.
                Assert.Equal(0, play.player1.zombiesKilled);
            }
        }
    }
}
