/*
 * Plays a short explosion animation at a given point and then marks itself dead so its owner can
 * drop it; Update advances two counters that Draw passes to the renderer together with a fixed 640
 * by 240 frame size.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Audio;

namespace WindowsGame1
{
    //爆発エフェクト
    class Effect2 : Character
    {
        private int animeTimer;
        private int animeLane;
        private const int animeSpeed = 100;

        private const int sizeX = 640;//横
        private const int sizeY = 240;//縦


        //コンストラクタ　　座標　文字　幅　高さ　速さ　アニメスピード　当たり判定用内半径　当たり判定用外半径
        public Effect2(float x, float y)
            : base("explosion02", new Vector2(sizeX, sizeY), 200 * 1, 0, 0.0f, 0, 0)
        {
            position.X = x;
            position.Y = y;

            animeTimer = 0;
            animeLane = 0;
        }

        //初期化
        public override void Initialize()
        {

        }
        //更新処理
        public override void Update()
        {
            Animation();
        }
        //描画処理
        public override void Draw(Renderer renderer)
        {
            // The drawing point is position minus (310, 130), close to half of the 640 by 240
            // frame size.
            renderer.DrawAnimation(name, position - new Vector2(310.0f, 130.0f), sizeX, sizeY, animeTimer, animeLane);
        }
        //アニメーションの描画を行う関数
        private void Animation()
        {
            // Since animeSpeed (100) is above 69, every call wraps: animeTimer goes back to 0 and
            // animeLane grows by one, so the lane reaches 7 on the seventh call and the effect
            // dies.
            animeTimer += animeSpeed;
            if (animeTimer > 69)
            {
                animeTimer = 0;
                animeLane++;
                if (animeLane > 6)
                {
                    animeTimer = 40;
                    isDead = true;
                }
            }
        }
    }

}
