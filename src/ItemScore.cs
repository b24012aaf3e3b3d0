/*
 * Moves a score item that drifts with a starting velocity, slows to a near stop, then falls until
 * it passes Y 600 and is flagged dead. Update calls ItemMove once per frame, and the move flag
 * switches it from the slowing phase to the falling phase.
 */
using System;
using Microsoft.Xna.Framework;
namespace WindowsGame1
{
    class ItemScore : Character
    {
        float moveX, moveY;
        bool move = true;

        public ItemScore(Vector2 position, int moveX, int moveY)
            : base("ItemScore", new Vector2(32f, 32f), 48, 1, 3.0f, 1, 0)
        {
            this.position = position;

            rand = new Random();

            this.moveX = moveX;
            this.moveY = moveY;

            // A zero component becomes 1, so the item still drifts before it slows.
            if (moveX == 0)
            {
                this.moveX = 1;
            }

            if (moveY == 0)
            {
                this.moveY = 1;
            }
        }

        public override void Update()
        {
            ItemMove();

            if (position.Y > 600) isDead = true;
        }

        public void ItemMove()
        {
            position.X += moveX;
            position.Y += moveY;

            // Touching either side edge cancels horizontal speed and puts the item back inside.
            if (position.X >= 700)
            {
                moveX = 0;
                position.X = 699;
            }

            if (position.X <= 0)
            {
                moveX = 0;
                position.X = 15;
            }

            // Each component shrinks by 0.05 a frame, so a moveX of 3 needs about 56 frames to
            // fall within 0.2.
            if (move)
            {
                if (moveX < 0)
                {
                    moveX += 0.05f;
                }
                else
                {
                    moveX -= 0.05f;
                }

                if (moveY < 0)
                {
                    moveY += 0.05f;
                }
                else
                {
                    moveY -= 0.05f;
                }

                // Both components must be within 0.2 of zero, whichever way they point.
                if (Math.Abs(moveX) <= 0.2f && Math.Abs(moveY) <= 0.2f)
                {
                    move = false;
                    moveX = 0;
                    moveY = 0; 
                }
            }

            // The falling speed grows by 0.005 a frame and stops growing once it passes 1.
            if (!move && moveY <= 1)
            {
                moveY += 0.005f;
            }
        }
    }
}
