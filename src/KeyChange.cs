/*
 * Rebinding screen for one player action. Initialize reads which action from Option.commandSelect.
 * Update turns the most recent pressed key into a candidate binding plus a display group and slot.
 * Draw shows the screen and applies the candidate through Change. Change writes the key into
 * Player's static binding for that action and the label into Option, but only when no other action
 * already uses that key. A fresh Space press ends the scene, and Next returns to the Option scene.
 * The public static flags and labels survive between visits.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace WindowsGame1
{
    class KeyChange : IScene
    {
        // シーン終了フラグ
        private bool isEnd;
        /// <summary>
        /// True means Space was down on the previous Update. Starting true means a Space still held
        /// on entry counts only after it is released and pressed again.
        /// </summary>
        private bool isPressKey;
        /// <summary>
        /// Integer value of the last pressed key seen. Update's switch maps it to a candidate
        /// binding, and it is reset to 0 on each Initialize.
        /// </summary>
        private int key;
        /// <summary>
        /// Which action is being rebound: 0 up, 1 down, 2 left, 3 right, 4 bomb, 5 planD, 6 row, 7
        /// shot.
        /// </summary>
        private int commandSelect;
        /// <summary>
        /// Candidate binding, kept across frames, so Change keeps reapplying the last captured key
        /// every Draw until another is pressed. None until a key is captured on this visit.
        /// </summary>
        private Keys keys;

        /// <summary>
        /// Each of these flags starts true, and Change sets the matching one to false once its
        /// action is rebound. Nothing in this class sets them back to true.
        /// </summary>
        public static bool bool_up = true;
        /// <summary>
        /// Group label for the captured key, drawn with changePosition as the slot inside that
        /// group. Both are static and not reset in Initialize, so the last capture stays shown
        /// until a new key maps.
        /// </summary>
        public static string changeKey;
        public static int changePosition;
        public static bool bool_down = true;
        public static bool bool_right = true;
        public static bool bool_left = true;
        public static bool bool_row = true;
        public static bool bool_shot = true;
        public static bool bool_planD = true;
        public static bool bool_bomb = true;

        public KeyChange()
        {

        }

        public void Initialize()
        {
            isEnd = false;
            isPressKey = true;
            // No key is captured yet on this visit.
            key = 0;
            keys = Keys.None;

            // Read on every Initialize, so Option must hold the chosen action before this scene
            // starts.
            commandSelect = Option.commandSelect;
        }

        public void Update()
        {
            // キーボードの入力状態を取得
            KeyboardState keyState = Keyboard.GetState();

            // Only a Space press that follows an Update with Space up ends the scene; holding
            // Space does nothing further.
            if (keyState.IsKeyDown(Keys.Space))
            {
                if (isPressKey == false)
                {
                    isEnd = true;
                    isPressKey = true;
                }
            }
            else
            {
                isPressKey = false;
            }
    
            // The last reported pressed key counts when several are down, so a key pressed while
            // Space is still held is taken; with none pressed, key keeps its last value.
            KeyboardState keyboardState = Keyboard.GetState();
            // This local array shadows the field of the same name, which is why the switch writes
            // through this.keys.
            Keys[] keys = keyboardState.GetPressedKeys();
            for (int i = 0; i < keys.Length; i++)
            {
                key = (int)keys[i];
            }
            // Each case maps a key value to a KeysSelect binding, a group label and a slot; for
            // example, 65 gives KeysSelect.A, group "A-N", slot 0. Because key keeps its last
            // value, the same case runs again on every Update until another key is pressed.
            // Unmatched values, Space included, leave the candidate as it was.
            switch (key)
            {
                case 48: this.keys = KeysSelect.Num0; changeKey = "0-9"; changePosition = 0; break;
                case 49: this.keys = KeysSelect.Num1; changeKey = "0-9"; changePosition = 1; break;
                case 50: this.keys = KeysSelect.Num2; changeKey = "0-9"; changePosition = 2; break;
                case 51: this.keys = KeysSelect.Num3; changeKey = "0-9"; changePosition = 3; break;
                case 52: this.keys = KeysSelect.Num4; changeKey = "0-9"; changePosition = 4; break;
                case 53: this.keys = KeysSelect.Num5; changeKey = "0-9"; changePosition = 5; break;
                case 54: this.keys = KeysSelect.Num6; changeKey = "0-9"; changePosition = 6; break;
                case 55: this.keys = KeysSelect.Num7; changeKey = "0-9"; changePosition = 7; break;
                case 56: this.keys = KeysSelect.Num8; changeKey = "0-9"; changePosition = 8; break;
                case 57: this.keys = KeysSelect.Num9; changeKey = "0-9"; changePosition = 9; break;

                case 37: this.keys = KeysSelect.Left; changeKey = "方向キー";changePosition = 0; break;
                case 38: this.keys = KeysSelect.Up; changeKey = "方向キー"; changePosition = 1; break;
                case 39: this.keys = KeysSelect.Right; changeKey = "方向キー"; changePosition = 2; break;
                case 40: this.keys = KeysSelect.Down; changeKey = "方向キー"; changePosition = 3; break;

                case 65: this.keys = KeysSelect.A; changeKey = "A-N"; changePosition = 0; break;
                case 66: this.keys = KeysSelect.B; changeKey = "A-N"; changePosition = 1; break;
                case 67: this.keys = KeysSelect.C; changeKey = "A-N"; changePosition = 2; break;
                case 68: this.keys = KeysSelect.D; changeKey = "A-N"; changePosition = 3; break;
                case 69: this.keys = KeysSelect.E; changeKey = "A-N"; changePosition = 4; break;
                case 70: this.keys = KeysSelect.F; changeKey = "A-N"; changePosition = 5; break;
                case 71: this.keys = KeysSelect.G; changeKey = "A-N"; changePosition = 6; break;
                case 72: this.keys = KeysSelect.H; changeKey = "A-N"; changePosition = 7; break;
                case 73: this.keys = KeysSelect.I; changeKey = "A-N"; changePosition = 8; break;
                case 74: this.keys = KeysSelect.J; changeKey = "A-N"; changePosition = 9; break;
                case 75: this.keys = KeysSelect.K; changeKey = "A-N"; changePosition = 10; break;
                case 76: this.keys = KeysSelect.L; changeKey = "A-N"; changePosition = 11; break;
                case 77: this.keys = KeysSelect.M; changeKey = "A-N"; changePosition = 12; break;
                case 78: this.keys = KeysSelect.N; changeKey = "A-N"; changePosition = 13; break;

                case 79: this.keys = KeysSelect.O; changeKey = "O-Z"; changePosition = 0; break;
                case 80: this.keys = KeysSelect.P; changeKey = "O-Z";changePosition = 1; break;
                case 81: this.keys = KeysSelect.Q; changeKey = "O-Z";changePosition = 2; break;
                case 82: this.keys = KeysSelect.R; changeKey = "O-Z";changePosition = 3; break;
                case 83: this.keys = KeysSelect.S; changeKey = "O-Z"; changePosition = 4; break;
                case 84: this.keys = KeysSelect.T; changeKey = "O-Z";changePosition = 5; break;
                case 85: this.keys = KeysSelect.U; changeKey = "O-Z";changePosition = 6; break;
                case 86: this.keys = KeysSelect.V; changeKey = "O-Z";changePosition = 7; break;
                case 87: this.keys = KeysSelect.W; changeKey = "O-Z";changePosition = 8; break;
                case 88: this.keys = KeysSelect.X; changeKey = "O-Z";changePosition = 9; break;
                case 89: this.keys = KeysSelect.Y; changeKey = "O-Z";changePosition = 10; break;
                case 90: this.keys = KeysSelect.Z; changeKey = "O-Z";changePosition = 11; break;

                case 160: this.keys = KeysSelect.L_Shift; changeKey = "補助キー";changePosition = 0; break;
                case 161: this.keys = KeysSelect.R_Shift; changeKey = "補助キー";changePosition = 1; break;
                // Enter takes slot 3 of this group after the two shifts at 0 and 1; no case here
                // uses slot 2.
                case 13: this.keys = KeysSelect.Enter; changeKey = "補助キー";changePosition = 3; break;

                case 186: this.keys = KeysSelect.Key_186; changeKey = "キーその他";changePosition = 0; break;
                case 187: this.keys = KeysSelect.Key_187; changeKey = "キーその他";changePosition = 1; break;
                case 188: this.keys = KeysSelect.Key_188; changeKey = "キーその他";changePosition = 2; break;
                case 189: this.keys = KeysSelect.Key_189; changeKey = "キーその他";changePosition = 3; break;
                case 190: this.keys = KeysSelect.Key_190; changeKey = "キーその他";changePosition = 4; break;
                case 191: this.keys = KeysSelect.Key_191; changeKey = "キーその他";changePosition = 5; break;
                case 192: this.keys = KeysSelect.Key_192; changeKey = "キーその他";changePosition = 6; break;
                case 219: this.keys = KeysSelect.Key_219; changeKey = "キーその他";changePosition = 7; break;
                case 221: this.keys = KeysSelect.Key_221; changeKey = "キーその他";changePosition = 8; break;
                case 222: this.keys = KeysSelect.Key_222; changeKey = "キーその他";changePosition = 9; break;
                case 226: this.keys = KeysSelect.Key_226; changeKey = "キーその他";changePosition = 10; break;
                // 220 is listed but, like any unmatched value, changes nothing.
                case 220: break;
                default: break;
            }
        }

        public void Draw(Renderer renderer)
        {
            // The background is drawn first so the prompt, command name and key label appear over
            // it.
            renderer.DrawTexture("haikei", new Vector2(0, 0));
            renderer.DrawTexture("Push_Key", new Vector2(100, 100));
            // commandSelect tells the renderer which action's name to show.
            renderer.DrawCommand("コマンド", new Vector2(282, 283), commandSelect);
            renderer.DrawTexture("KeyChange_Space", new Vector2(100, 480));
            renderer.DrawText(changeKey, new Vector2(512, 283), changePosition);

            // Runs from Draw, so the binding is applied every frame the scene draws once a key has
            // been captured on this visit.
            if (keys != Keys.None)
            {
                Change();
            }
        }

        /// <summary>
        /// Dispatches on commandSelect to a single action. Each branch checks the candidate against
        /// the other seven actions' current keys, and on any clash nothing is written. A key
        /// already bound elsewhere is therefore rejected silently. The action's own current key is
        /// not in its list, so choosing it again just rewrites the same values.
        /// </summary>
        public void Change()
        {
            switch(commandSelect)
            {
                case 0:
                    if(keys != Player.key_planD && keys != Player.key_down && keys != Player.key_left && keys != Player.key_right && keys != Player.key_bomb && keys != Player.key_row && keys != Player.key_shot) 
                    {
                        // The label and slot go to Option alongside the key written to Player, and
                        // the flag marks this action as rebound.
                        Option.changeKey_up = changeKey;
                        Option.changePosition_up = changePosition;
                        Player.key_up = keys;
                        bool_up = false; 
                    }break;
                case 1:
                    if (keys != Player.key_planD && keys != Player.key_up && keys != Player.key_left && keys != Player.key_right && keys != Player.key_bomb && keys != Player.key_row && keys != Player.key_shot) 
                    {
                        Option.changeKey_down = changeKey;
                        Option.changePosition_down = changePosition;
                        Player.key_down = keys;
                        bool_down = false; 
                    }break;
                case 2:
                    if (keys != Player.key_planD && keys != Player.key_down && keys != Player.key_up && keys != Player.key_right && keys != Player.key_bomb && keys != Player.key_row && keys != Player.key_shot) 
                    {
                        Option.changeKey_left = changeKey;
                        Option.changePosition_left = changePosition;
                        Player.key_left = keys;
                        bool_left = false; 
                    }break;
                case 3:
                    if (keys != Player.key_planD && keys != Player.key_down && keys != Player.key_left && keys != Player.key_up && keys != Player.key_bomb && keys != Player.key_row && keys != Player.key_shot)
                    {
                        Option.changeKey_right = changeKey;
                        Option.changePosition_right = changePosition;
                        Player.key_right = keys;
                        bool_right = false;
                    } break;
                case 4:
                    if (keys != Player.key_planD && keys != Player.key_down && keys != Player.key_left && keys != Player.key_right && keys != Player.key_up && keys != Player.key_row && keys != Player.key_shot) 
                    {
                        Option.changeKey_bomb = changeKey; 
                        Option.changePosition_bomb = changePosition;
                        Player.key_bomb = keys; 
                        bool_bomb = false; 
                    }break;
                case 5:
                    if (keys != Player.key_row && keys != Player.key_down && keys != Player.key_left && keys != Player.key_right && keys != Player.key_bomb && keys != Player.key_up && keys != Player.key_shot) 
                    {
                        Option.changeKey_PlanD = changeKey;
                        Option.changePosition_PlanD = changePosition;
                        Player.key_planD = keys;
                        bool_planD = false; 
                    }break;
                case 6:
                    if (keys != Player.key_up && keys != Player.key_down && keys != Player.key_left && keys != Player.key_right && keys != Player.key_bomb && keys != Player.key_planD && keys != Player.key_shot) 
                    {
                        Option.changeKey_row = changeKey; 
                        Option.changePosition_row = changePosition;
                        Player.key_row = keys; 
                        bool_row = false; 
                    }break;
                case 7:
                    if (keys != Player.key_row && keys != Player.key_down && keys != Player.key_left && keys != Player.key_right && keys != Player.key_bomb && keys != Player.key_up && keys != Player.key_planD)
                    {
                        Option.changeKey_shot = changeKey;
                        Option.changePosition_shot = changePosition;
                        Player.key_shot = keys;
                        bool_shot = false;
                    }break;
                // A commandSelect outside 0..7 leaves all bindings untouched.
                default: break;
            }
        }
        /// <summary>
        /// Becomes true only after a fresh Space press in Update, and Initialize resets it.
        /// </summary>
        public bool IsEnd()
        {
            return isEnd;
        }

        /// <summary>
        /// Always leads back to the Option scene, whatever was rebound.
        /// </summary>
        public Scene Next()
        {
            return Scene.Option;
        }
    }
}
