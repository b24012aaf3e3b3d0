/*
 * One-shot explosion animation at a given point. Each Update advances a frame counter and a row
 * index. Draw passes both to Renderer.DrawAnimation, which cuts a 128x128 cell from the
 * explosion01 sheet.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

namespace WindowsGame1
{
    class Effect : Character
    {
        private const int animeSpeed = 1;
        private const int sizeX = 128;
        private const int sizeY = 128;

        private int animeTimer;
        private int animeLane;

        public Effect(float x, float y) :
            base("", new Vector2(0.0f, 0.0f), 0, 0, 0.0f, 0, 0)
        {
            position.X = x;
            position.Y = y;

            animeTimer = 0;
            animeLane = 0;
        }

        public override void Initialize()
        {
        }

        public override void Update()
        {
            Animation();
        }

        public override void Draw(Renderer renderer)
        {
            renderer.DrawAnimation("explosion01", position, sizeX, sizeY, animeTimer, animeLane);
        }

        private void Animation()
        {
            animeTimer ++;

            // The counter runs from 0 to 39, and DrawAnimation picks column animeTimer / 10, so
            // each row shows four columns for 10 Updates each before the next row starts.
            if(animeTimer > 39)
            {
                animeTimer = 0;
                animeLane ++;

                // After rows 0 to 3, which take 160 Updates, the effect marks itself dead with
                // animeTimer left at 40.
                if(animeLane > 3)
                {
                    animeTimer = 40;
                    isDead = true;
                }
            }




        }
    }
}
