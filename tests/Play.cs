using System;
using System.Collections.Concurrent;
using System.Reflection;
using System.Threading;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using MightyMower;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// One Game1 as Program creates it, stepped a frame at a time. MonoGame binds its GL context
    /// to the thread that creates the first Game, so every game of the run lives on one thread.
    /// </summary>
    public class Play : IDisposable
    {
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static Play()
        {
            Thread thread = new Thread(() => { foreach (Action action in work.GetConsumingEnumerable()) action(); });
            thread.IsBackground = true;
            thread.Start();
        }

        public Game1 game;
        Keys[] held = new Keys[0];

        public Play()
        {
            MightyMower.GamePad.keyboard = () => new KeyboardState(held);
            Do(() =>
            {
                game = new Game1();
                game.IsFixedTimeStep = false;
            });
            // Spawns and coins drawn the same way every run.
            typeof(Game1).GetField("randomizer", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(game, new Random(1));
        }

        /// <summary>Runs an action on the game thread and waits for it.</summary>
        public void Do(Action action)
        {
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    try { action(); }
                    catch (Exception e) { error = e; }
                    done.Set();
                });
                done.Wait();
            }
            if (error != null) throw new Exception("on the game thread", error);
        }

        /// <summary>
        /// Steps frames with these keys held (the pad stand-in reads them); only the last frame is
        /// drawn, as drawing on a software renderer is slow and Draw changes no state.
        /// </summary>
        public void Step(int frames = 1, params Keys[] keys)
        {
            held = keys;
            Do(() =>
            {
                for (int i = 1; i < frames; i++)
                {
                    game.SuppressDraw();
                    game.RunOneFrame();
                }
                game.RunOneFrame();
            });
        }

        /// <summary>One frame with the key held, one with it let go.</summary>
        public void Press(Keys key)
        {
            Step(1, key);
            Step(1);
        }

        /// <summary>From the logo to Options, player 1 joining on pad One, player 2 on pad Two.</summary>
        public void Join(int players)
        {
            Step(750);
            Step(1, Keys.Enter);
            Step(1, players == 2 ? Keys.Tab : Keys.Space);
            Step(80);
        }

        /// <summary>From Options, A on "mow" with this level and game type chosen.</summary>
        public void Choose(int level, int gameType)
        {
            manager.level = level;
            manager.gameType = gameType;
            Step(1, Keys.Up);
            Step(1, Keys.Space);
        }

        /// <summary>
        /// A game joined, with the level chosen and the countdown run into play; no zombies spawn
        /// unless a test asks.
        /// </summary>
        public static Play Playing(int players, int level, int gameType)
        {
            Play play = new Play();
            play.Join(players);
            play.Choose(level, gameType);
            play.Step(252);
            play.manager.zombies = int.MaxValue;
            return play;
        }

        /// <summary>A private field of Game1.</summary>
        public T Get<T>(string name)
        {
            return (T) typeof(Game1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(game);
        }

        /// <summary>Whether the game has been told to exit (MonoGame's platform then ends its loop).</summary>
        public bool Exiting
        {
            get
            {
                object platform = typeof(Game).GetField("Platform", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(game);
                return (int) platform.GetType().GetField("_isExiting", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(platform) > 0;
            }
        }

        public Manager manager
        {
            get { return Get<Manager>("manager"); }
        }

        public Player player1
        {
            get { return Get<Player>("player1"); }
        }

        public Player player2
        {
            get { return Get<Player>("player2"); }
        }

        public void Dispose()
        {
            Do(() => game.Dispose());
        }
    }
}
