/*
 * Keyboard-driven cursor for a grid of two columns and four rows: columns at X 30 and 480, rows at
 * Y 105, 200, 295 and 390. Update moves the cursor one cell per key press and clamps it. It then
 * copies the clamped position into the public cursorPositionX and cursorPositionY fields for other
 * code to read.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace WindowsGame1
{
    class OptionCursor
    {
        private bool isPressKey;
        public int cursorPositionX;
        public int cursorPositionY;

        private Vector2 position;

        public OptionCursor()
        {
            position = new Vector2(0, 0);
        }

        public void Initialize()
        {
            position.X = 30;
            position.Y = 105;
            cursorPositionX = (int)position.X;
            cursorPositionY = (int)position.Y;

        }


        public void Update()
        {
            Move();
            InScreen();
        }

        private void Move()
        {
            // isPressKey blocks further moves until the keys are released; pressing Up and Down
            // together in one frame cancels out.
            if (!this.isPressKey)
            {
                //カーソルを上に
                KeyboardState ks = Keyboard.GetState();
                if (ks.IsKeyDown(Keys.Up))
                {
                    position.Y -= 95;
                    isPressKey = true;
                }

                //カーソルを下に
                ks = Keyboard.GetState();
                if (ks.IsKeyDown(Keys.Down))
                {
                    position.Y += 95;
                    isPressKey = true;
                }

                //カーソルを右に
                ks = Keyboard.GetState();
                if (ks.IsKeyDown(Keys.Right))
                {
                    position.X += 450;
                    isPressKey = true;
                }

                //カーソルを左に
                ks = Keyboard.GetState();
                if (ks.IsKeyDown(Keys.Left))
                {
                    position.X -= 450;
                    isPressKey = true;
                }
            }

            KeyboardState ks2 = Keyboard.GetState();
            //短押し対策
            if (ks2.IsKeyUp(Keys.Up))
            {
                if (Keyboard.GetState().IsKeyUp(Keys.Down))
                {
                    isPressKey = false;
                }
            }
        }

        public void InScreen()
        {
            Vector2 min = new Vector2(30, 105);
            Vector2 max = new Vector2(480, 390);

            // Clamping to the grid bounds means a move past an edge leaves the cursor where it is.
            this.position = Vector2.Clamp(this.position, min, max);
            this.cursorPositionY = (int)this.position.Y;
            this.cursorPositionX = (int)this.position.X;
        }

        public void Draw(Renderer renderer)
        {

            renderer.DrawText("title_cursor", new Vector2(this.position.X, this.position.Y), 0);
        }
    }
}
