/*
 * An enemy that drops 2 per update while above Y 50, then takes the same side movement as Enemy23,
 * fires pairs of shots chosen by the player's position, and later sinks. Update moves it, fires
 * only while timer lies in [start*60, stop*60), and updates and prunes its shots. Draw keeps
 * drawing them after EnemyDead hides the body. EnemyShotFlag, set while dropping, ties the
 * movement to the choice of shot types.
 */
using System;
using Microsoft.Xna.Framework;

namespace WindowsGame1
{
    //緑色の固定キャラ　(赤色移動先)
    class Enemy24 : Character
    {
        private  const float ENEMY_SPEED_X = 2.0f;
        private  const float ENEMY_SPEED_Y = 2.0f;
        private int time;
        private float start;
        private float stop;
        private Vector2 shotPosition;
        private float angle;
        private Vector2 playerPosition;
        private Character player;

        //コンストラクタ　　座標　文字　幅　高さ　速さ　アニメスピード　当たり判定用内半径　当たり判定用外半径
        public Enemy24(Vector2 position, float start, float stop, Character player)
            : base("enemy01", new Vector2(32, 32), 15, 1, 20.0f, 0, 1)
        {
            this.position = position;
            this.start = start;
            this.stop = stop;
            this.player = player;
            angle = 0.7853982f;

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
            // Above Y 50 it only drops and sets EnemyShotFlag to 1; the inner Y < 100 test holds
            // for every Y that reaches it. Starting from Y 0, it leaves this phase after 25
            // updates, at Y 50.
            if (position.Y < 50.0f)
            {
                if (position.Y < 100)
                {
                    position.Y += ENEMY_SPEED_Y;//下

                    EnemyShotFlag = 1;//自機狙い弾のフラグ
                }
            }
            else
            {
                // As in Enemy23, the angle is pi/4 radians, so steps are about (1.414, 1.414)
                // while X is at most 100 or at least 600.
                if (position.X < 350.0f)
                {
                    if (position.X <= 100.0f)
                    {
                        position.X += ENEMY_SPEED_X * (float)Math.Cos(angle);
                        position.Y += ENEMY_SPEED_Y * (float)Math.Sin(angle);
                    }
                }
                else if (position.X >= 600.0f)
                {
                    position.X -= ENEMY_SPEED_X * (float)Math.Cos(angle);
                    position.Y += ENEMY_SPEED_Y * (float)Math.Sin(angle);
                }

                // Sinking begins 120 updates after the window closes.
                if (timer > (stop + 2.0f) * time)
                {
                    position.Y += ENEMY_SPEED_Y;//下
                }
            }
        }

        //敵ユニット1の射撃
        private void EnemyShot()
        {
            if (EnemyCanShot)//弾を生成
            {
                shotPosition = position;
                playerPosition = player.GetPosition();
                // EnemyShotFlag is set only by the drop phase in this class, so an enemy that
                // starts at Y 50 or lower keeps whatever value the flag already had. With flag 0
                // the pair is type 38 when the player is at or to the right of the enemy, and type
                // 39 otherwise.
                if (EnemyShotFlag == 0)
                {
                    if (playerPosition.X >= position.X)//方向による弾の変更(左下)
                    {
                        for (int i = 0; i <= 1; i++)
                        {
                            enemyShots.Add(new EnemyShot(shotPosition, 38, playerPosition, i));
                        }
                    }
                    else//方向による弾の変更(右下)
                    {
                        for (int i = 0; i <= 1; i++)
                        {
                            enemyShots.Add(new EnemyShot(shotPosition, 39, playerPosition, i));
                        }
                    }
                }
                else//後から移動してきた弾
                {
                    // With the flag set, the pair is type 42 when the player's Y is greater than
                    // or equal to the enemy's, and type 43 otherwise; each pair carries indices 0
                    // and 1.
                    if (playerPosition.Y >= position.Y)//方向による弾の変更(下)
                    {
                        for (int i = 0; i <= 1; i++)
                        {
                            enemyShots.Add(new EnemyShot(shotPosition, 42, playerPosition, i));
                        }
                    }
                    else
                    {
                        for (int i = 0; i <= 1; i++)
                        {
                            enemyShots.Add(new EnemyShot(shotPosition, 43, playerPosition, i));
                        }
                    }

                }
                EnemyCanShot = false;
                EnemyShotTime = 0;
            }
            else
            {
                EnemyShotTime++;
                // After a shot, the second following call re-arms and the third fires, so a pair
                // comes every 3 calls: six shots per 9 updates in the window.
                if (EnemyShotTime > 1)
                {
                    EnemyCanShot = true;
                }
            }
        }
    }

}
