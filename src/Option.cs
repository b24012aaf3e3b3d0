/*
 * Key-binding options scene that shows eight bindings in two columns of four, with rows at Y 105,
 * 200, 295 and 390. The OptionCursor's position chooses an entry. Space on an entry stores the
 * choice in commandSelect, copies that binding's label and position into the static KeyChange
 * fields, and ends the scene, so Next goes to the key-change scene. Escape ends the scene instead,
 * and Next then asks for a storage device, passes it to Title.Save and returns to the title. The
 * static label and position fields are shared across scenes, and Delete resets them together with
 * Player's key bindings.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

namespace WindowsGame1
{
    class Option : IScene
    {
        //ストレージのフィールド
        IAsyncResult result;  //非同期処理の実装

        private bool isEnd;
        private bool isPressKey;

        OptionCursor cursor;

        /// <summary>
        /// Index of the binding being edited: 0 to 3 are up, down, left and right; 4 is bomb, 5
        /// PlanD, 6 row and 7 shot.
        /// </summary>
        public static int commandSelect;

        /// <summary>
        /// Label shown for each binding; Draw passes each label with its matching changePosition
        /// value to DrawText.
        /// </summary>
        public static string changeKey_up;
        public static string changeKey_down;
        public static string changeKey_left;
        public static string changeKey_right;
        public static string changeKey_bomb;
        public static string changeKey_row;
        public static string changeKey_shot;
        public static string changeKey_PlanD;

        public static int changePosition_up;
        public static int changePosition_down;
        public static int changePosition_left;
        public static int changePosition_right;
        public static int changePosition_bomb;
        public static int changePosition_row;
        public static int changePosition_shot;
        public static int changePosition_PlanD;

        /// <summary>
        /// Copied from the cursor only in Initialize; Update reads the cursor directly.
        /// </summary>
        public int cursorPositionX;
        public int cursorPositionY;

        //コンストラクタ
        public Option()
        {
            cursor = new OptionCursor();
        }

        //初期化
        public void Initialize()
        {
            cursor.Initialize();
            cursorPositionX = cursor.cursorPositionX;
            cursorPositionY = cursor.cursorPositionY;
            isEnd = false;
            // Starting as pressed means a Space key still held on entry does nothing until it has
            // been released.
            isPressKey = true;
        }

        public void LoadContent()
        {
        }


        //更新
        public void Update()
        {
            cursor.Update();

            KeyboardState state2 = Keyboard.GetState();
            // Checked every frame, so Default runs again for as long as Delete is held; it only
            // assigns fixed values.
            if (state2.IsKeyDown(Keys.Delete))
            {
                Default();
            }

            KeyboardState state = Keyboard.GetState();
            if (state.IsKeyDown(Keys.Space))
            {
                // X 30 is the left column of direction keys, drawn from X 140; X 480 is the right
                // column, drawn from X 610.
                if (cursor.cursorPositionX == 30 && !isPressKey)
                {
                    switch (cursor.cursorPositionY)
                    {
                        case 105:
                            commandSelect = 0;
                            KeyChange.changeKey = changeKey_up;
                            KeyChange.changePosition = changePosition_up;
                            break;
                        case 200:
                            commandSelect = 1;
                            KeyChange.changeKey = changeKey_down;
                            KeyChange.changePosition = changePosition_down;
                            break;
                        case 295:
                            commandSelect = 2;
                            KeyChange.changeKey = changeKey_left;
                            KeyChange.changePosition = changePosition_left;
                            break;
                        case 390:
                            commandSelect = 3;
                            KeyChange.changeKey = changeKey_right;
                            KeyChange.changePosition = changePosition_right;
                            break;
                    }
                    // The scene ends even when the cursor Y matches none of the four rows, and
                    // commandSelect and KeyChange then keep their previous values.
                    isEnd = true;
                    isPressKey = true;
                }
                else if (cursor.cursorPositionX == 480 && !isPressKey)
                {
                    switch (cursor.cursorPositionY)
                    {
                        case 105:
                            commandSelect = 4;
                            KeyChange.changeKey = changeKey_bomb;
                            KeyChange.changePosition = changePosition_bomb;
                            break;
                        case 200:
                            commandSelect = 5;
                            KeyChange.changeKey = changeKey_PlanD;
                            KeyChange.changePosition = changePosition_PlanD;
                            break;
                        case 295:
                            commandSelect = 6;
                            KeyChange.changeKey = changeKey_row;
                            KeyChange.changePosition = changePosition_row;
                            break;
                        case 390:
                            commandSelect = 7;
                            KeyChange.changeKey = changeKey_shot;
                            KeyChange.changePosition = changePosition_shot;
                            break;
                    }
                    isEnd = true;
                }
            }
            else
            {
                // Releasing Space re-arms selection for the next press.
                isPressKey = false;
            }
            if (Keyboard.GetState().IsKeyDown(Keys.Escape))
            {
                isEnd = true;
            }
        }

        //描画処理
        public void Draw(Renderer renderer)
        {
            renderer.DrawTexture("haikei", new Vector2(0, 0));
            renderer.DrawTexture("終了",new Vector2(100, 480));
            renderer.DrawTexture("Push_Space", new Vector2(100, 9));

            //方向キー
            renderer.DrawCommand("コマンド", new Vector2(140, 105), 0);
            renderer.DrawText(changeKey_up, new Vector2(345, 105), changePosition_up);
            // The command index passed here follows the commandSelect numbering, so each drawn row
            // and column lines up with Update's cases.
            renderer.DrawCommand("コマンド", new Vector2(140, 200), 1);
            renderer.DrawText(changeKey_down, new Vector2(345, 200), changePosition_down);
            renderer.DrawCommand("コマンド", new Vector2(140, 295), 2);
            renderer.DrawText(changeKey_left, new Vector2(345, 295), changePosition_left);
            renderer.DrawCommand("コマンド", new Vector2(140, 390), 3);
            renderer.DrawText(changeKey_right, new Vector2(345, 390), changePosition_right);

            //ボタン
            renderer.DrawCommand("コマンド", new Vector2(610, 105), 4);
            renderer.DrawText(changeKey_bomb, new Vector2(805, 105), changePosition_bomb);
            renderer.DrawCommand("コマンド", new Vector2(610, 200), 5);
            renderer.DrawText(changeKey_PlanD, new Vector2(805, 200), changePosition_PlanD);
            renderer.DrawCommand("コマンド", new Vector2(610, 295), 6);
            renderer.DrawText(changeKey_row, new Vector2(805, 295), changePosition_row);
            renderer.DrawCommand("コマンド", new Vector2(610, 390), 7);
            renderer.DrawText(changeKey_shot, new Vector2(805, 390), changePosition_shot);

            cursor.Draw(renderer);
        }

        //終了フラグのgetter
        public bool IsEnd()
        {
            return isEnd;
        }

        public Scene Next()
        {
            StorageDevice device;
            // This branch depends on Escape being down at the moment Next is called; otherwise the
            // key-change scene is chosen.
            if (Keyboard.GetState().IsKeyDown(Keys.Escape))
            {
                result = StorageDevice.BeginShowSelector(PlayerIndex.One, null, null);
                // EndShowSelector waits for the selector opened by BeginShowSelector to finish and
                // returns the chosen device, which is passed to Title.Save.
                device = StorageDevice.EndShowSelector(result);
                Title.Save(device);
                return Scene.Title;
            }
            else
            {
                return Scene.KeyChange;
            }
        }

        /// <summary>
        /// Restores the display labels, their position values and the Player key fields together,
        /// so the screen matches the active bindings.
        /// </summary>
        public void Default()
        {
            changeKey_up = "方向キー";
            changeKey_down = "方向キー";
            changeKey_left = "方向キー";
            changeKey_right = "方向キー";
            changeKey_bomb = "O-Z";
            changeKey_row = "補助キー";
            changeKey_shot = "A-N";
            changeKey_PlanD = "A-N";

            changePosition_up = 1;
            changePosition_down = 3;
            changePosition_left = 0;
            changePosition_right = 2;
            changePosition_bomb = 4;
            changePosition_row = 0;
            changePosition_shot = 0;
            changePosition_PlanD = 3;

            Player.key_shot = KeysSelect.A;
            Player.key_up = KeysSelect.Up;
            Player.key_down = KeysSelect.Down;
            Player.key_left = KeysSelect.Left;
            Player.key_right = KeysSelect.Right;
            Player.key_bomb = KeysSelect.S;
            Player.key_planD = KeysSelect.D;
            Player.key_row = KeysSelect.L_Shift;
        }
    }
}
