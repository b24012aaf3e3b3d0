using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Microsoft.Xna.Framework.Input;
using WindowsGame1;
using Xunit;

// The game keeps its state in statics, so no two tests may run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WindowsGame1.Tests
{
    /// <summary>
    /// Runs the real Game1 frame by frame, as Program starts it, with the keys a test holds.
    /// Saves go to a temporary folder of its own. A game is never disposed: MonoGame's OpenAL
    /// does not start again in the same process once a game has shut it down.
    /// </summary>
    class GameDriver
    {
        // Kept alive, so that no game is finalized, and so shut down, under a later one.
        private static readonly List<Game1> games = new List<Game1>();

        private static readonly MethodInfo setKeys =
            typeof(Keyboard).GetMethod("SetKeys", BindingFlags.Static | BindingFlags.NonPublic);

        public readonly Game1 Game;
        public readonly string SaveFolder;

        /// <summary>
        /// A new start of the program; with a save folder, one that reads the saves left there.
        /// </summary>
        public GameDriver(string saveFolder = null)
        {
            SaveFolder = saveFolder ?? NewSaveFolder();
            FreshStatics();
            Game = new Game1();
            games.Add(Game);
            // One Update and one Draw per RunOneFrame, without waiting for the 60 Hz clock.
            Game.IsFixedTimeStep = false;
            Step(1);
        }

        /// <summary>
        /// Points the storage stand-in at a new empty folder, and returns it.
        /// </summary>
        public static string NewSaveFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "WindowsGame1.Tests", Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", folder);
            return folder;
        }

        /// <summary>
        /// The statics as a new process has them.
        /// </summary>
        public static void FreshStatics()
        {
            KeyChange.bool_up = KeyChange.bool_down = KeyChange.bool_left = KeyChange.bool_right = true;
            KeyChange.bool_shot = KeyChange.bool_bomb = KeyChange.bool_row = KeyChange.bool_planD = true;
            Score.canHighScore = true;
            Score.highScore = 0;
            Game1.gameExit = false;
            Pause.porse = false;
        }

        public static void SetKeys(params Keys[] keys)
        {
            setKeys.Invoke(null, new object[] { new List<Keys>(keys) });
        }

        public void Step(int frames, params Keys[] keys)
        {
            SetKeys(keys);
            for (int i = 0; i < frames; i++)
            {
                Game.RunOneFrame();
            }
        }

        /// <summary>
        /// Holds the keys for a few frames, then lets them go for a few.
        /// </summary>
        public void Press(params Keys[] keys)
        {
            Step(3, keys);
            Step(3);
        }

        public object Scene
        {
            get { return Field<object>(Field<object>(Game, "sceneManager"), "currentScene"); }
        }

        /// <summary>
        /// A private field of the current scene.
        /// </summary>
        public T SceneField<T>(string name)
        {
            return Field<T>(Scene, name);
        }

        public Sound Sound
        {
            get { return Field<Sound>(Game, "sound"); }
        }

        /// <summary>
        /// A private field of the game's own objects, as the game has joined them.
        /// </summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        public string SaveFile
        {
            get { return Path.Combine(SaveFolder, "WindowsGame1", "SaveData", "savegame.sav"); }
        }
    }
}
