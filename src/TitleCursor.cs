/*
 * Moves the title-screen cursor among three rows at Y 306, 386 and 466 with the Up and Down
 * arrows. It wraps at both ends and plays a select sound on each move. isPressKey latches after a
 * move and clears only once both arrows are released, so holding a key moves the cursor once.
 * cursorPosition mirrors the row for other code to read.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace WindowsGame1
{
    class TitleCursor : Character
    {
        bool isPressKey;

        public float cursorPosition;

        Sound sound;
        int selectSENumber;
        
        public TitleCursor(Sound sound) : base("title_cursor", new Vector2(60, 60), 0, 0, 0.0f, 0, 0)
        {
            this.sound = sound;
        }

        /// <summary>
        /// Must run before first use, since the constructor here sets no position.
        /// </summary>
        public override void Initialize()
        {
            position.X = 317;
            position.Y = 306;
            cursorPosition = position.Y;
            name = "title_cursor";
        }

        public override void Update()
        { 
           Move();
        }

        void Move()
        {
            if (isPressKey == false)
            {
                KeyboardState key = Keyboard.GetState();
                if(key.IsKeyDown(Keys.Up))
                    {
                        PlaySelectSE();
                        // Row 306 wraps to 466; from any other row the cursor rises one 80-unit
                        // row.
                        if(position.Y > 310)
                        position.Y -= 80;
                        else
                        position.Y = 466;
                        isPressKey = true;
                    }
                    KeyboardState key2 = Keyboard.GetState();
                    // Skipped when Up has just moved the cursor, so a frame moves it at most once.
                    if (key2.IsKeyDown(Keys.Down) && !isPressKey)
                    {
                        PlaySelectSE();
                        if(position.Y < 450)
                        position.Y += 80;
                        else
                        position.Y = 306;
                        isPressKey = true;
                    }
                    cursorPosition = position.Y;
            }
            KeyboardState state = Keyboard.GetState();
            if (state.IsKeyUp(Keys.Up))
            {
                KeyboardState state3 = Keyboard.GetState();
                if (state3.IsKeyUp(Keys.Down))
                {
                    isPressKey = false;
                }
            }
        }

        /// <summary>
        /// Alternates between two sound cues and stops the other cue first, so only one of the pair
        /// plays at a time.
        /// </summary>
        void PlaySelectSE()
        {
            if(selectSENumber == 0)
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
            if(selectSENumber > 1)
            selectSENumber = 0;
        }
    }
}
