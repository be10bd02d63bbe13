/*
 * Checks zombies: spawning off screen and turning toward a mower, chasing the nearer mower or
 * wandering when near another zombie, being mowed by a fast mower, and hurting a slow one.
 * AddZombie, also used by CoinTests, puts a zombie straight into the game's list.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using MightyMower;
using Xunit;

namespace Tests
{
    public class ZombieTests
    {
        public static Zombie AddZombie(Play play, Vector2 position)
        {
            Zombie zombie = new Zombie();
            zombie.position = position;
            // number is the list size plus one before the add, so zombies added in turn to an
            // empty list get 1, 2, 3.
            zombie.number = play.Get<List<Zombie>>("myZombieList").Count + 1;
            play.Get<List<Zombie>>("myZombieList").Add(zombie);
            return zombie;
        }

        [Fact]
        public void ZombiesSpawnOffScreenAtTheLevelsRateAndTurnToTheMower()
        {
            using (Play play = Play.Playing(1, 1, 1))
            {
                // Playing set zombies to int.MaxValue so none spawn. Lowering it to 11 lets them
                // spawn: within 60 frames at least one appears, all outside the 1280 by 720 screen
                // and all already rotated.
                play.manager.zombies = 11;
                play.Step(60);
                List<Zombie> zombies = play.Get<List<Zombie>>("myZombieList");
                Assert.NotEmpty(zombies);
                Assert.All(zombies, z => Assert.False(new Rectangle(0, 0, 1280, 720).Contains(z.position)));
                Assert.All(zombies, z => Assert.NotEqual(0f, z.rotation));
            }
        }

        [Fact]
        public void ZombiesChaseTheNearerMowerAndWanderWhenCrowded()
        {
            using (Play play = Play.Playing(2, 1, 2))
            {
                // The chaser is 140 px from player 2 at (840, 360) and 260 px from player 1 at
                // (440, 360). Starting at PiOver2, its rotation should fall, with AI 1.
                Zombie chaser = AddZombie(play, new Vector2(700, 360));
                chaser.rotation = MathHelper.PiOver2;
                // These two are 50 px apart, and the first is expected to switch to AI 2.
                Zombie crowded = AddZombie(play, new Vector2(700, 650));
                AddZombie(play, new Vector2(750, 650));
                play.Step();
                Assert.True(chaser.rotation < MathHelper.PiOver2);
                Assert.Equal(1, chaser.AI);
                Assert.Equal(2, crowded.AI);
            }
        }

        [Fact]
        public void AFastMowerKillsAZombieIsCreditedAndRumbles()
        {
            using (Play play = Play.Playing(1, 1, 1))
            {
                Zombie zombie = AddZombie(play, play.player1.position);
                // At speed 2 the zombie is mowed in one frame, and the next frame p1VibeD is 15.
                // After 60 more frames the zombie is gone and counted, the rumble is 0 and health
                // is still 100.
                play.player1.speed = 2;
                play.Step();
                Assert.True(zombie.mowed);
                play.Step();
                Assert.Equal(15, play.manager.p1VibeD);
                play.Step(60);
                Assert.Empty(play.Get<List<Zombie>>("myZombieList"));
                Assert.Equal(1, play.player1.zombiesKilled);
                Assert.Equal(0, play.manager.p1VibeD);
                Assert.Equal(100, play.player1.health);
            }
        }

        [Fact]
        public void ASlowMowerLosesHealthAndDiesBelowZero()
        {
            using (Play play = Play.Playing(1, 1, 1))
            {
                // With no speed set the zombie isn't mowed, and it takes 1 health in a frame.
                Zombie zombie = AddZombie(play, play.player1.position);
                play.Step();
                Assert.False(zombie.mowed);
                Assert.Equal(99, play.player1.health);
                // The zombie still on the mower takes health from 0 to below zero. Within two
                // frames the mower is dead with one explosion, and winner 4 follows a frame later.
                play.player1.health = 0;
                play.Step(2);
                Assert.False(play.player1.isAlive);
                Assert.Single(play.Get<List<Explode>>("myExplodeList"));
                play.Step();
                Assert.Equal(4, play.manager.winner);
            }
        }
    }
}
