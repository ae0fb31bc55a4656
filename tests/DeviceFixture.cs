/*
 * Runs every test action on one dedicated worker thread that owns the game and its graphics
 * device. Run queues the action, blocks the caller until it finishes, and rethrows any exception
 * on the caller's thread. All tests in the Device collection share this single fixture, and test
 * parallelization is turned off for the whole assembly.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.ExceptionServices;
using System.Threading;
using Microsoft.Xna.Framework;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Xen2D.Tests
{
    /// <summary>
    /// One game with a real GraphicsDevice and the built content, run on a thread of its own so
    /// that every GL call comes from the thread that made the context.
    /// </summary>
    public sealed class DeviceFixture : IDisposable
    {
        private readonly BlockingCollection<Action> _work = new BlockingCollection<Action>();
        private readonly Thread _thread;
        private Game _game;

        public DeviceFixture()
        {
            _thread = new Thread(() =>
            {
                foreach (Action action in _work.GetConsumingEnumerable())
                {
                    action();
                }
            });
            _thread.Start();
            // This is the first queued action, so the game exists and has run one frame before any
            // test's action reaches the queue.
            Run(_ =>
            {
                _game = new Game();
                new GraphicsDeviceManager(_game);
                _game.Content.RootDirectory = "content";
                _game.RunOneFrame();
            });
        }

        public void Run(Action<Game> action)
        {
            ExceptionDispatchInfo error = null;
            using (var done = new ManualResetEventSlim())
            {
                _work.Add(() =>
                {
                    try { action(_game); }
                    catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
                    finally { done.Set(); }
                });
                done.Wait();
            }
            // Rethrowing through ExceptionDispatchInfo keeps the stack trace from the worker
            // thread.
            error?.Throw();
        }

        public void Dispose()
        {
            Run(game => game.Dispose());
            // Runs after the dispose action and ends the consuming loop, so Join can return.
            _work.CompleteAdding();
            _thread.Join();
        }
    }

    [CollectionDefinition("Device")]
    public class DeviceCollection : ICollectionFixture<DeviceFixture>
    { }
}
