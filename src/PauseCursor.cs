/*
 * A keyboard-driven cursor for a pause menu that steps between three vertical slots at Y 185, 260
 * and 335, wrapping at either end. Update polls the keyboard each frame and moves the cursor at
 * most one slot per key press. It plays a select sound on each move and copies the resulting Y
 * into cursorPosition for other code to read. Initialize places it at the top slot.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

namespace WindowsGame1
{
    class PauseCursor : Character
    {
        /// <summary>
        /// Set after a move and cleared only once both Up and Down are released, so holding a key
        /// moves the cursor a single slot.
        /// </summary>
        bool isPressKey;
        public float cursorPosition;
        Sound sound;
        int selectSENumber;
        public PauseCursor(Sound sound)
            : base("", new Vector2(0, 0), 0, 0, 0, 0, 0)
        {
            this.sound = sound;
        }

        public override void Initialize()
        {
            isPressKey = false;
            position.X = 100;
            position.Y = 185;
        }

        public override void Update()
        {
            Move();
        }

        public override void Draw(Renderer renderer)
        {
            renderer.DrawTexture("title_cursor", position);
        }

        void Move()
        {
            if (isPressKey == false)
            {
                KeyboardState state = Keyboard.GetState();
                if (state.IsKeyDown(Keys.Up) == true)
                {
                    PlaySelectSE();
                    // Up from the top slot (185) wraps to the bottom slot 335; otherwise the
                    // cursor goes up one slot, e.g. 260 becomes 185.
                    if (position.Y < 190)
                    {
                        position.Y = 335;
                    }
                    else
                    {
                        position.Y -= 75;
                    }
                    isPressKey = true;
                }
                KeyboardState state2 = Keyboard.GetState();
                // Skipped when Up has just moved the cursor, so a frame moves it at most once.
                if (state2.IsKeyDown(Keys.Down) == true && isPressKey == false)
                {
                    PlaySelectSE();
                    // Down from the bottom slot (335) wraps to 185; otherwise the cursor goes down
                    // one slot, e.g. 260 becomes 335.
                    if (position.Y > 330)
                    {
                        position.Y = 185;
                    }
                    else
                    {
                        position.Y += 75;
                    }
                    isPressKey = true;
                }
                cursorPosition = position.Y;
            }

            // Runs every frame, even while latched, so releasing both keys unlocks the next move.
            KeyboardState state1 = Keyboard.GetState();
            if (state1.IsKeyUp(Keys.Up) == true)
            {
                if (Keyboard.GetState().IsKeyUp(Keys.Down) == true)
                {
                    isPressKey = false;
                }
            }
        }
        void PlaySelectSE()
        {
            // Alternates between "select" and "select2", stopping the other one first; the counter
            // cycles 0, 1, 0.
            if (selectSENumber == 0)
            {
                sound.Stop("select2");
                sound.Play("select");
            }
            else
            {
                sound.Stop("select");
                sound.Play("select2");
            }
            selectSENumber++;

            if (selectSENumber > 1)
            {
                selectSENumber = 0;
            }
        }
    }
}
