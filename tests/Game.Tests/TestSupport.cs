using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in keeps its state in statics: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    /// <summary>A fresh play session for each test: a clean engine, its own data folder, and the game's
    /// once-per-session statics back at their start values, as Unity's domain reload leaves them.</summary>
    public abstract class GameTestBase : IDisposable
    {
        protected readonly string DataDir;

        protected GameTestBase()
        {
            EnginePlayer.Reset();
            DataDir = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(DataDir);
            Application.persistentDataPath = DataDir;
            SetStatic(typeof(GameLogic.GameConstData), "_first_awake", false);
            SetStatic(typeof(GameLogic.GameConstData), "_GCD", null);
        }

        protected static void SetStatic(Type type, string name, object value)
        {
            type.GetField(name, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).SetValue(null, value);
        }

        public virtual void Dispose()
        {
            EnginePlayer.Reset();
            try { Directory.Delete(DataDir, true); } catch (IOException) { }
        }
    }
}
