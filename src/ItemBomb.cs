/*
 * A bomb-energy pickup that flies off with its given velocity and slows each component by 0.05 a
 * frame until both are within 0.2 of zero. It then sinks with a speed that grows by 0.005 a frame
 * to just over 1. It is kept inside X 0 to 700 and flagged dead once Y passes 600.
 */
using System;
using Microsoft.Xna.Framework;

namespace WindowsGame1
{
    //ボムエネルギー
    class ItemBomb : Character
    {
        #region フィールド
        private float moveX;  //ランダム移動用
        private float moveY;  //ランダム移動用

        private bool move = true;
        #endregion

        #region コンストラクタ
        public ItemBomb(Vector2 position, int moveX, int moveY)
            : base("ItemBomb", new Vector2(32, 32), 48, 1, 3, 3, 0)
        {
            this.position = position;

            rand = new System.Random();

            this.moveX = moveX;
            this.moveY = moveY;
            // Zero components become 1, so the item always starts moving.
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

            // Hitting either side zeroes the horizontal speed; the left edge puts the item back at
            // X 15.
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

            // A component sitting at 0 steps to -0.05 and back, so it toggles around zero instead
            // of staying still until the stop test below catches it.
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
            // Starting from 0, the sink speed passes 1 after about 200 frames and then stays just
            // above it.
            if (!move && moveY <= 1)
            {
                moveY += 0.005f;
            }
        }

        #endregion

    }
}
