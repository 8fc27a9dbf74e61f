using System;
using Xunit;

namespace TryGame1.Tests
{
    /// <summary>
    /// MonoGame holds one graphics and audio context a process: one Game1, started by its first
    /// frame, serves every test.
    /// </summary>
    public class GameFixture : IDisposable
    {
        public Game1 Game = new Game1();

        public GameFixture()
        {
            Game.RunOneFrame();
        }

        public void Dispose()
        {
            Game.Dispose();
        }
    }

    [CollectionDefinition("Game")]
    public class GameCollection : ICollectionFixture<GameFixture>
    {
    }
}
