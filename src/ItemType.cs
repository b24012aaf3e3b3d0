/*
 * An item pickup that drifts with its starting velocity and brakes both components by 0.05 a frame
 * until each is within 0.2 of zero. It then falls with a speed that rises by 0.005 a frame to just
 * over 1. X is kept between 0 and 700, and the item is marked dead once Y passes 600.
 */
using System;
using Microsoft.Xna.Framework;

namespace WindowsGame1
{
    class ItemType : Character
    {
        #region フィールド
        private float moveX;  //ランダム移動用
        private float moveY;  //ランダム移動用

        private bool move = true;
        #endregion

        #region コンストラクタ
        public ItemType(Vector2 position, int moveX, int moveY)
            : base("ItemType", new Vector2(32, 32), 48, 1, 3, 2, 0)
        {
            this.position = position;

            rand = new System.Random();

            // The constructor's ints are stored as floats, and zeros become 1, so there is always
            // some initial motion.
            this.moveX = moveX;
            this.moveY = moveY;
            if (moveX == 0)
            {
                this.moveX = 1;
            }
            if (moveY == 0)
            {
                this.moveY = 1;
            }
        }
        #endregion

        #region メソッド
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

            // The right edge parks the item at X 699 and the left edge at X 15; both cut the
            // horizontal speed to 0.
            if (position.X >= 700)
            {
                moveX = 0;
                position.X = 699;
            }
            if (position.X <= 00)
            {
                moveX = 0;
                position.X = 15;
            }

            // Starting at (3, -2), X speed slows to 0.2 after 56 frames, while Y nears zero after
            // 40 and then toggles by 0.05, so braking ends around frame 56.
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
                if (Math.Abs(moveX) <= 0.2 && Math.Abs(moveY) <= 0.2)
                {
                    move = false;
                    moveX = 0;
                    moveY = 0;
                }

            }
            // Sinking starts only after braking has ended, because move is false from then on.
            if (!move && moveY <= 1)
            {
                moveY += 0.005f;
            }
        }

        #endregion

    }
}
