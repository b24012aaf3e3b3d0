/*
 * A sprite that starts at (350, 241), waits 120 updates, then rises 3 pixels per update; once its
 * Y is 96 or less it sets the shared Player.isBanana flag on every update and, after counting a
 * further 120 updates there, starts rising again.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Audio;

namespace WindowsGame1
{
    //説明画面に行くためのバナナ
    class Banana : Character
    {
        int bananaTimer;

        // コンストラクタ
        public Banana()
            : base("banana", new Vector2(32, 32), 15, 1, 150.0f, 0, 2)
        {
            position = new Vector2(350.0f, 241.0f);
            timer = 0;
            effects.Clear();
        }

        // 初期化処理。
        public override void Initialize()
        {
        }

        // 更新処理。
        public override void Update()
        {
            this.timer++;
            if (timer >= 120)
            {
                BananaMove();
            }
        }

        //描画処理。
        public override void Draw(Renderer renderer)
        {
            renderer.DrawTexture(name, position - (halfSize));
        }

        //バナナの動き
        public void BananaMove()
        {
            // Rising from 241 by 3, Y passes 96 on the 49th move and lands at 94, so the sprite
            // pauses at 94 until bananaTimer reaches 120.
            if (position.Y <= 96)
            {
                Player.isBanana = true;
                bananaTimer++;
                if (bananaTimer >= 120)
                {
                    position.Y += -3;
                }
            }
            else
            {
                position.Y += -3;
            }
        }
    }
}
