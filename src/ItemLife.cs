/*
 * Life pickup that is pushed away from its spawn point, eases that push toward zero, then sinks
 * slowly until it is removed below Y 600. The move flag separates the easing stage from the
 * sinking stage. Crossing X 0 or 700 puts the item back at 15 or 699.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

namespace WindowsGame1
{
    class ItemLife : Character
    {
        float moveX;
        float moveY;

        bool move = true;

        public ItemLife(Vector2 position, int moveX, int moveY)
            : base("ItemLife", new Vector2(32.0f, 32.0f), 48, 1, 3.0f, (int)ItemStatus.LIFE, 0)
        {
            this.position = position;
            rand = new Random();
            this.moveX = moveX;
            this.moveY = moveY;

            // A zero push becomes 1, so the item always moves on both axes.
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

            if (position.Y > 600)
            {
                isDead = true; 
            }
        }

        public void ItemMove()
        {
            position.X += moveX;
            position.Y += moveY;

            // Hitting either edge zeroes the X push and puts the item back at 699 or 15.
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

            if (move)
            {
                // Each Update moves both pushes 0.05 toward zero. For example, a push of 3 takes
                // about 56 Updates to come within 0.2.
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
                // Once both pushes are within 0.2 of zero, whichever way they point, the ease-off
                // ends and the item begins to fall.
                if (Math.Abs(moveX) <= 0.2f && Math.Abs(moveY) <= 0.2f)
                {
                    move = false;
                    moveX = 0;
                    moveY = 0;
                }
            }
            if (move == false)
            {
                // The fall speed grows 0.005 per Update and stops growing once it passes 1; from 0
                // this takes about 200 Updates.
                if (moveY <= 1)
                {
                    moveY += 0.005f;
                }
            }
        }
    }
}
