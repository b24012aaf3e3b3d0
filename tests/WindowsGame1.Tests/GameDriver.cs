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
        private static readonly MethodInfo setKeys =
            typeof(Keyboard).GetMethod("SetKeys", BindingFlags.Static | BindingFlags.NonPublic);

        public readonly Game1 Game;
        public readonly string SaveFolder;

        public GameDriver()
        {
            SaveFolder = Path.Combine(Path.GetTempPath(), "WindowsGame1.Tests", Guid.NewGuid().ToString());
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", SaveFolder);
            FreshStatics();
            Game = new Game1();
            // One Update and one Draw per RunOneFrame, without waiting for the 60 Hz clock.
            Game.IsFixedTimeStep = false;
            Step(1);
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
        }

        public void Step(int frames, params Keys[] keys)
        {
            setKeys.Invoke(null, new object[] { new List<Keys>(keys) });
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
            get
            {
                object manager = Field(Game, "sceneManager");
                return Field(manager, "currentScene");
            }
        }

        public static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        public string SaveFile
        {
            get { return Path.Combine(SaveFolder, "WindowsGame1", "SaveData", "savegame.sav"); }
        }
    }
}
