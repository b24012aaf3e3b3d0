/*
 * Wraps a SpriteBatch and a texture cache keyed by name. LoadTexture fills the cache from the
 * content pipeline, and Begin and End bracket a batch. Each draw method looks its texture up by
 * name and draws it whole, scaled, or as a rectangle cut from a sprite sheet. A name must be
 * loaded before it is drawn, because the dictionary indexer throws KeyNotFoundException for an
 * unknown key, and draws must fall between Begin and End. The number, life and mark helpers lay
 * out repeated glyphs from a computed starting X.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

namespace WindowsGame1
{
    class Renderer
    {
        private ContentManager contentManager;
        private SpriteBatch spriteBatch;
        private GraphicsDevice graphicsDevice;

        private Dictionary<string, Texture2D> textures = new Dictionary<string, Texture2D>();

        /*初期設定*/
        public Renderer(ContentManager content, GraphicsDevice graphics)
        {
            contentManager = content;
            // Names passed to LoadTexture are resolved under the Content directory.
            contentManager.RootDirectory = "Content";
            graphicsDevice = graphics;
            spriteBatch = new SpriteBatch(graphics);
        }

        /*LOAD関数*/
        public void LoadTexture(string name)
        {
            // This uses indexer assignment, so loading the same name twice replaces the entry
            // instead of throwing.
            textures[name] = contentManager.Load<Texture2D>(name);
        }

        public void Begin()
        {
            spriteBatch.Begin();
        }

        public void End()
        {
            spriteBatch.End();
        }

        public void DrawTexture(string name, Vector2 position)
        {
            spriteBatch.Draw(textures[name], position, Color.White);
        }

        public void DrawTexture(string name, Vector2 position, int blend)
        {
            // blend goes into all four channels: 255 matches Color.White, and lower values scale
            // the sprite's color and alpha down together.
            spriteBatch.Draw(textures[name], position, new Color(blend, blend, blend, blend));
        }

        public void Unload()
        {
            textures.Clear();
            // Unload empties the cache along with the content manager's assets, so textures must
            // be loaded again before any further drawing.
            contentManager.Unload();
        }
        //スコア表示
        public void DrawNumber(string name, Vector2 position, int number, int digit)//digitは桁数
        {
            if (number < 0)
            {
                number = 0;
            }

            // Digits are drawn right to left, starting at the rightmost slot. For example, 507
            // with digit 4 draws 7, 0, 5 and 0 at X offsets 96, 66, 36 and 6, leading zeros
            // included. Higher digits beyond the digit count are dropped.
            position.X += (digit - 1) * 32;
            for (int i = 0; i < digit; i++)
            {
                int data = number % 10;
                // The source cell for digit d is 32 by 64 at X d * 32, so the sheet holds 0 to 9
                // from left to right.
                spriteBatch.Draw(textures[name], position,
                    new Rectangle(data * 32, 0, 32, 64),
                    Color.White);

                number /= 10;
                position.X -= 30;
            }
        }
        //タイトル画面スコア表示
        public void DrawTitleNumber(string name, Vector2 position, int number, int digit)
        {
            if (number < 0)
            {
                number = 0;
            }

            // This uses the same layout with 22-pixel cells. The offset uses 22 but the step is
            // 30, so three digits land at offsets 44, 14 and -16.
            position.X += (digit - 1) * 22;

            for (int i = 0; i < digit; i++)
            {
                int data = number % 10;
                spriteBatch.Draw(textures[name], position,
                    new Rectangle(data * 22, 0, 22, 64),
                    Color.White);

                number /= 10;
                position.X -= 30;
            }
        }

        public void DrawLife(string name, Vector2 position, int life)
        {
            // With more than 5 lives, life - 5 copies of name are drawn, then one lifemark2 in the
            // next slot. For example, life 7 draws icons at offsets -74 and -37, then lifemark2 at
            // 0.
            if (life > 5)
            {
                position.X -= (life - 4 - 1) * 37;
                for (int i = 0; i < (life-5); i++)
                { spriteBatch.Draw(textures[name], position, Color.White);
                position.X += 37; 
                }
                name = "lifemark2";
                spriteBatch.Draw(textures[name], position, Color.White);
            }

            else
            {
                // With 5 lives or fewer, the row ends at the given X: life 3 draws at -74, -37 and
                // 0. Life 0 or less draws nothing.
                position.X -= (life - 1) * 37;
                for (int i = 0; i < life; i++)
                {
                    spriteBatch.Draw(textures[name], position, Color.White);
                    position.X += 37;
                }
            }
        }

        public void DrawBombmark(string name, Vector2 position, int bombmark)
        {
            // The start offset uses 20 per mark but each step is 70, so 3 marks land at -40, 30
            // and 100.
            position.X -= (bombmark - 1) * 20;
            for (int i = 0; i < bombmark; i++)
            {
                spriteBatch.Draw(textures[name], position, Color.White);
                position.X += (20 + 50);
            }
        }
        /* アニメーションの描画に使う関数 */
        public void DrawAnimation(string name, Vector2 position, int sizeX, int sizeY, int animeTimer, int animeLane)
        {
            // The column is animeTimer / 10 using integer division, and the row is animeLane. For
            // example, timer 25 on lane 2 with 128-pixel cells reads the cell at (256, 256).
            spriteBatch.Draw(
                textures[name], position,
                new Rectangle(
                    ((animeTimer / 10 ) * sizeX),
                    (animeLane * sizeY),
                    sizeX, sizeY),
                Color.White);

        }

        public void DrawText(string name, Vector2 position, int key)
        {
            // Cuts the key-th 100x70 cell from a horizontal strip.
            spriteBatch.Draw(textures[name], position,
                new Rectangle(key * 100, 0, 100, 70),
                Color.White);
        }

        public void DrawCommand(string name, Vector2 position, int key)
        {
           // Cuts the key-th 200x70 cell from a vertical strip.
           spriteBatch.Draw(textures[name], position,
               new Rectangle(0, key * 70, 200, 70),
               Color.White);
        }

        public void DrawScall(string name, Vector2 position, float scale)
        {
            // Scales uniformly about the top-left corner (origin zero), with no rotation, no flip
            // and layer depth 0.
            spriteBatch.Draw(
                textures[name], position, null,
                Color.White, 0f, Vector2.Zero, scale, SpriteEffects.None, 0f);
        }
    }
}
