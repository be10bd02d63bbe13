using System;
using System.Collections.Concurrent;
using System.Reflection;
using System.Threading;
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

        public Play()
        {
            Do(() =>
            {
                game = new Game1();
                game.IsFixedTimeStep = false;
            });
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
        /// Steps frames; only the last is drawn, as drawing on a software renderer is slow and
        /// Draw changes no state.
        /// </summary>
        public void Step(int frames = 1)
        {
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

        /// <summary>A private field of Game1.</summary>
        public T Get<T>(string name)
        {
            return (T) typeof(Game1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(game);
        }

        public Manager manager
        {
            get { return Get<Manager>("manager"); }
        }

        public void Dispose()
        {
            Do(() => game.Dispose());
        }
    }
}
