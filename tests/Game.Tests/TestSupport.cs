using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in keeps its state in statics: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    /// <summary>A fresh launch for each test, through the host's own boot: a clean engine, its own data folder,
    /// the game's statics back at their start values, and the scene builders registered.</summary>
    public abstract class GameTestBase : IDisposable
    {
        protected readonly string DataDir;

        protected GameTestBase()
        {
            DataDir = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(DataDir);
            Host.Boot(DataDir);
        }

        public virtual void Dispose()
        {
            EnginePlayer.Reset();
            try { Directory.Delete(DataDir, true); } catch (IOException) { }
        }
    }
}
