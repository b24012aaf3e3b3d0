/*
 * Runs the title scene and saves and restores settings through XNA storage. Initialize loads the
 * save file first, which copies the high score, key bindings and the Option screen's labels and
 * positions into static fields and clears the KeyChange flags and Score.canHighScore. Any flags
 * still set then pick default bindings and labels. Update watches the cursor and Space, Next maps
 * the chosen cursor position to the following scene, and Save writes the same statics back to the
 * file Load reads.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Input;
using System.IO;
using System.Xml.Serialization;
using System;
using System.IO.IsolatedStorage;

namespace WindowsGame1
{
    class Title : IScene
    {
        private bool isEnd;
        private Sound sound;
        private TitleCursor cursor;
        private float cursorPosition;
        private IAsyncResult result;

        public Title(Sound sound)
        {
            this.cursor = new TitleCursor(sound);
            this.sound = sound;
        }
        public void Initialize()
        {
            // EndShowSelector follows BeginShowSelector at once, so this blocks until a storage
            // device is chosen.
            result = StorageDevice.BeginShowSelector(PlayerIndex.One, null, null);
            StorageDevice device = StorageDevice.EndShowSelector(result);
            // Load must run before the switches below. A successful read clears every KeyChange
            // flag and Score.canHighScore, so the saved bindings are kept. With no file, or one
            // that fails to parse, the flags are untouched and any set flag applies its default.
            Load(device);

            this.isEnd = false;
            cursor.Initialize();
            KeysSelect.Initialize();
            cursorPosition = cursor.cursorPosition;

            // Each set flag replaces that action's binding in Player with the matching KeysSelect
            // default; a cleared flag leaves the current binding as it is.
            switch (KeyChange.bool_shot)
            {
                case true:
                    Player.key_shot = KeysSelect.A;
                    break;
            }
            switch (KeyChange.bool_up)
            {
                case true:
                    Player.key_up = KeysSelect.Up;
                    break;
            }
            switch (KeyChange.bool_down)
            {
                case true:
                    Player.key_down = KeysSelect.Down;
                    break;
            }
            switch (KeyChange.bool_left)
            {
                case true:
                    Player.key_left = KeysSelect.Left;
                    break;
            }
            switch (KeyChange.bool_right)
            {
                case true:
                    Player.key_right = KeysSelect.Right;
                    break;
            }
            switch (KeyChange.bool_bomb)
            {
                case true:
                    Player.key_bomb = KeysSelect.S;
                    break;
            }
            switch (KeyChange.bool_planD)
            {
                case true:
                    Player.key_planD = KeysSelect.D;
                    break;
            }
            switch (KeyChange.bool_row)
            {
                case true:
                    Player.key_row = KeysSelect.L_Shift;
                    break;
            }
            // If still set, this flag zeroes the high score; a save read by Load clears it first.
            switch (Score.canHighScore)
            {
                case true:
                    Score.highScore = 0;
                    break;
            }
            // Only bool_up gates the Option screen's default labels and cursor positions, and it
            // does so for every action, not just the up key.
            switch (KeyChange.bool_up)
            {
                case true:
                    Option.changeKey_up = "方向キー";
                    Option.changeKey_down = "方向キー";
                    Option.changeKey_left = "方向キー";
                    Option.changeKey_right = "方向キー";
                    Option.changeKey_bomb = "O-Z";
                    Option.changeKey_row = "補助キー";
                    Option.changeKey_shot = "A-N";
                    Option.changeKey_PlanD = "A-N";
                    Option.changePosition_up = 1;
                    Option.changePosition_down = 3;
                    Option.changePosition_left = 0;
                    Option.changePosition_right = 2;
                    Option.changePosition_bomb = 4;
                    Option.changePosition_row = 0;
                    Option.changePosition_shot = 0;
                    Option.changePosition_PlanD = 3;
                    break;
            }
        }
        public void Update()
        {
            // Called every frame; Sound.Play does nothing while the title track is already
            // playing.
            sound.Play("title");
            cursor.Update();
            if (Keyboard.GetState().IsKeyDown(Keys.Space))
            {
                // The values 306 and 386 lie 30 below the Y of the arcade and option textures
                // drawn at 276 and 356. Space on either ends the scene and stops the music; Space
                // on any other cursor position sets Game1.gameExit.
                switch (cursor.cursorPosition == 306 || cursor.cursorPosition == 386)
                {
                    case true:
                        this.isEnd = true;
                        this.sound.Stop("title");
                        break;
                    case false:
                        Game1.gameExit = true;
                        break;
                }
            }
        }

        public void Draw(Renderer renderer)
        {
            renderer.DrawTexture("title", new Vector2(0, 0));
            renderer.DrawTexture("title_arcade", new Vector2(362, 276));
            renderer.DrawTexture("title_option", new Vector2(362, 356));
            renderer.DrawTexture("title_end", new Vector2(362, 436));
            renderer.DrawTexture("title_highscore", new Vector2(662, 276));
            renderer.DrawTitleNumber("title_number", new Vector2(780, 316), Score.highScore, 10);
            cursor.Draw(renderer);
        }

        public bool IsEnd()
        {
            return isEnd;
        }

        public Scene Next()
        {
            // Only 306 leads to GamePlay. Every other value leads to Option, which in practice
            // means 386, since Update ends the scene only on 306 or 386.
            switch (cursor.cursorPosition == 306)
            {
                case true:
                    return Scene.GamePlay;
                default:
                    return Scene.Option;
            }
        }

        /// <summary>
        /// Copies the high score, the eight Player bindings and the Option labels and positions
        /// into a SaveGameData. It then writes that object as XML to savegame.sav in the SaveData
        /// container, deleting any existing file of that name first.
        /// </summary>
        public static void Save(StorageDevice device)
        {
            SaveGameData data = new SaveGameData();
            data.highScore = Score.highScore;

            data.key_up = Player.key_up;
            data.key_down = Player.key_down;
            data.key_right = Player.key_right;
            data.key_left = Player.key_left;
            data.key_shot = Player.key_shot;
            data.key_bomb = Player.key_bomb;
            data.key_row = Player.key_row;
            data.key_planD = Player.key_planD;

            data.changeKey_up = Option.changeKey_up;
            data.changeKey_down = Option.changeKey_down;
            data.changeKey_left = Option.changeKey_left;
            data.changeKey_right = Option.changeKey_right;
            data.changeKey_bomb = Option.changeKey_bomb;
            data.changeKey_row = Option.changeKey_row;
            data.changeKey_shot = Option.changeKey_shot;
            data.changeKey_PlanD = Option.changeKey_PlanD;

            data.changePosition_up = Option.changePosition_up;
            data.changePosition_down = Option.changePosition_down;
            data.changePosition_left = Option.changePosition_left;
            data.changePosition_right = Option.changePosition_right;
            data.changePosition_bomb = Option.changePosition_bomb;
            data.changePosition_row = Option.changePosition_row;
            data.changePosition_shot = Option.changePosition_shot;
            data.changePosition_PlanD = Option.changePosition_PlanD;

            IAsyncResult result =
            device.BeginOpenContainer("SaveData", null, null);

            // Blocks until the container is open; the wait handle is closed once EndOpenContainer
            // has returned the container.
            result.AsyncWaitHandle.WaitOne();
            StorageContainer container = device.EndOpenContainer(result);
            result.AsyncWaitHandle.Close();
            string filename = "savegame.sav";
            if (container.FileExists(filename))
                container.DeleteFile(filename);

            Stream stream = container.CreateFile(filename);

            XmlSerializer serializer = new XmlSerializer(typeof(SaveGameData));
            serializer.Serialize(stream, data);
            stream.Close();
            container.Dispose();
        }

        /// <summary>
        /// Reads the container and file name that Save writes. When the file exists and parses, it
        /// overwrites the same statics and clears every KeyChange flag and Score.canHighScore. A
        /// missing file returns with nothing changed.
        /// </summary>
        private static void Load(StorageDevice device)
        {
            IAsyncResult result =
            device.BeginOpenContainer("SaveData", null, null);

            result.AsyncWaitHandle.WaitOne();
            StorageContainer container = device.EndOpenContainer(result);
            result.AsyncWaitHandle.Close();
            string filename = "savegame.sav";
            if (!container.FileExists(filename))
            {
                container.Dispose();
                return;
            }
            
            Stream stream = container.OpenFile(filename, FileMode.Open);
            XmlSerializer serializer = new XmlSerializer(typeof(SaveGameData));
            SaveGameData data;
            // A corrupt or cut-off save file counts as no save file.
            try
            {
                data = (SaveGameData)serializer.Deserialize(stream);
            }
            catch (InvalidOperationException)
            {
                stream.Close();
                container.Dispose();
                return;
            }

            // Nothing is assigned until deserialization has succeeded, so a file that fails to
            // parse leaves every static as it was.
            Score.highScore = data.highScore;
            
            Player.key_up = data.key_up;
            Player.key_down = data.key_down;
            Player.key_right = data.key_right;
            Player.key_left = data.key_left;
            Player.key_shot = data.key_shot;
            Player.key_bomb = data.key_bomb;
            Player.key_row = data.key_row;
            Player.key_planD = data.key_planD;

            Option.changeKey_up = data.changeKey_up;
            Option.changeKey_down = data.changeKey_down;
            Option.changeKey_left = data.changeKey_left;
            Option.changeKey_right = data.changeKey_right;
            Option.changeKey_bomb = data.changeKey_bomb;
            Option.changeKey_row = data.changeKey_row;
            Option.changeKey_shot = data.changeKey_shot;
            Option.changeKey_PlanD = data.changeKey_PlanD;

            Option.changePosition_up = data.changePosition_up;
            Option.changePosition_down = data.changePosition_down;
            Option.changePosition_left = data.changePosition_left;
            Option.changePosition_right = data.changePosition_right;
            Option.changePosition_bomb = data.changePosition_bomb;
            Option.changePosition_row = data.changePosition_row;
            Option.changePosition_shot = data.changePosition_shot;
            Option.changePosition_PlanD = data.changePosition_PlanD;

            KeyChange.bool_up = false;
            KeyChange.bool_down = false; 
            KeyChange.bool_right = false;
            KeyChange.bool_left = false;
            KeyChange.bool_shot = false;
            KeyChange.bool_bomb = false;
            KeyChange.bool_row = false;
            KeyChange.bool_planD = false;
            Score.canHighScore = false;

            stream.Close();
            container.Dispose();
        }
    }
}
