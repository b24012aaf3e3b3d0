/*
 * A black enemy that drops to Y 250, loops round a wide circle and then leaves to the right, and
 * is removed past X 901. Update moves it, fires shots given only its position and type 26 while
 * timer lies in [start*60, stop*60), and updates and prunes its shots. Draw keeps drawing them
 * after EnemyDead hides the body. In its last phase it sets EnemyShotFlag on its shots each
 * update.
 */
using System;
using Microsoft.Xna.Framework;

namespace WindowsGame1
{
    //黒X悪弾放物線左右移動
    class Enemy20e : Character
    {
        private const float ENEMY_SPEED_X = 1.0f;
        private const float ENEMY_SPEED_Y = 2.0f;
        private int time;
        private float start;
        private float stop;
        private Vector2 shotPosition;
        private int point;
        private float angle;

        //コンストラクタ　　座標　文字　幅　高さ　速さ　アニメスピード　当たり判定用内半径　当たり判定用外半径
        public Enemy20e(Vector2 position, float start, float stop)
            : base("enemy07", new Vector2(32, 32), 15, 1, 15.0f, 0, 1)
        {
            this.position = position;
            this.start = start;
            this.stop = stop;

            point = 0;

            timer = 0;
            time = 60;

            EnemyCanShot = true;

            enemyShots.Clear();
        }

        //初期化処理。
        override public void Initialize()
        {
        }

        //更新処理。
        override public void Update()
        {
            timer++;//タイマーインクリメント

            EnemyMove();//敵ユニット1の動きの関数呼び出し

            if (!EnemyDead && timer >= start * time && timer < stop * time)//敵が生存し敵の射撃条件にあてはまった時敵ユニット1の射撃の関数呼び出し
            {
                EnemyShot();
            }

            if (position.X > 900 + 1)//画面外に行ったら死ぬ
            {
                isDead = true;
            }

            foreach (Character e in enemyShots)//敵の弾の更新
            {
                e.Update();
            }
            enemyShots.RemoveAll((character) => character.IsDead());//死んでいるキャラクターのデータを消す
        }

        //描画処理
        override public void Draw(Renderer renderer)
        {
            if (!EnemyDead)
            {
                renderer.DrawTexture(name, position - (halfSize));
            }

            foreach (Character e in enemyShots)//敵の弾の描画
            {
                e.Draw(renderer);
            }
        }

        //敵ユニット1の動きの関数
        public void EnemyMove()
        {
            switch (point)
            {
                case 0:
                    position.Y += ENEMY_SPEED_Y;//下
                    if (position.Y > 250)
                    {
                        point = 1;
                    }
                    break;
                case 1:
                    // Angle grows 0.75 degrees per update and the 2-pixel step follows (sin, cos):
                    // it starts straight down and turns right, then up, then left. A full turn
                    // takes 480 updates and 960 pixels, a radius of about 153.
                    angle += 0.75f;
                    position.X += ENEMY_SPEED_Y * (float)Math.Sin((double)(angle * 3.14f / 180f));
                    position.Y += ENEMY_SPEED_Y * (float)Math.Cos((double)(angle * 3.14f / 180f));

                    // Phase 1 ends only once the circle has carried X below 250 while Y is above
                    // 250.
                    if (position.X < 250.0f && position.Y > 250)
                    {
                        point = 2;
                    }
                    break;
                case 2:
                    position.X += ENEMY_SPEED_Y;
                    // Every live shot gets EnemyShotFlag 1 on each update of this phase; shots
                    // made later in this phase are flagged on the following update.
                    foreach (Character e in enemyShots)
                    {
                        e.EnemyShotFlag = 1;
                    }
                    break;

            }
        }
        //敵ユニット1の射撃
        private void EnemyShot()
        {
            if (EnemyCanShot)//弾を生成
            {
                shotPosition = position;
                enemyShots.Add(new EnemyShot(shotPosition, 26));
                EnemyCanShot = false;
                EnemyShotTime = 0;
            }
            else
            {
                EnemyShotTime++;
                // After a shot, the call that counts EnemyShotTime to 31 re-arms and the next one
                // fires, giving one shot per 32 calls.
                if (EnemyShotTime > 30)
                {
                    EnemyCanShot = true;
                }
            }
        }
    }

}
