/*
 * Jumps to random spots while its firing phase lasts, aiming short bursts at where the player was
 * at the last jump, then falls off the bottom. Until timer exceeds (stop + 2) * 60 it jumps on
 * every 90th update. After that it descends 2 per update and is marked dead past Y 750. EnemyMove
 * runs before EnemyShot in Update, so a volley fired on a jump frame leaves from the new spot.
 */
using System;
using Microsoft.Xna.Framework;

namespace WindowsGame1
{
    class Enemy31e : Character
    {
        // エネミーが動く速さ
        private const float ENEMY_SPEED_X = 2.0f;
        private const float ENEMY_SPEED_Y = 2.0f;

        private int time;

        private float start;
        private float stop;
        private Vector2 shotPosition;

        //自機
        private Character player;
        private Vector2 playerPosition;

        /// <summary>
        /// Counts volleys since the last jump. EnemyShot fires only while it is below 2, and each
        /// jump resets it to 0.
        /// </summary>
        private int j;

        public Enemy31e(Vector2 position, float start, float stop, Character player) :
                                        base("enemy06", new Vector2(32, 32), 15, 1, 20f, 0, 1) //敵キャラの画像、当たり判定、列1つ上げるべきHP、ショットの画像
        {
            //エネミーの初期位置
            this.position = position;
            this.start = start;
            //エネミーが撃ち続ける時間
            this.stop = stop;
            //ランダムに行く
            rand = new Random();
            //自機
            this.player = player;
            // Sampled here so volleys fired before the first jump, at timer 90, still have a
            // target.
            playerPosition = player.GetPosition();

            timer = 0;
            time = 60;

            //主人公機を撃つ
            EnemyCanShot = true;
            enemyShots.Clear();
        }

        public override void Initialize()
        {
            
        }

        public override void Update()
        {
            timer ++;

            EnemyMove();

            if (!EnemyDead)
                if (timer >= (start * time) && timer < (stop * time))
                {
                    this.EnemyShot();
                }

            if (position.Y > 750)
            {
                isDead = true;
            }

            foreach (var enemyShot in enemyShots)
            {
                enemyShot.Update();
            }

            enemyShots.RemoveAll(character => character.IsDead());
        }

        public override void Draw(Renderer renderer)
        {
            if (!EnemyDead)
                renderer.DrawTexture(name, position - halfSize);
            foreach (Character enemyShot in enemyShots)
            {
                enemyShot.Draw(renderer);
            }
        }

        public void EnemyMove()
        {
            if (timer > ((stop + 2) * time))
                {
                    position.Y += ENEMY_SPEED_Y;
                }
            else
                {
                    // timer % 90 == 0 holds at 90, 180, 270 and so on, and each of these both
                    // moves the enemy and refreshes the aim point.
                    if (timer % 90 == 0)
                    {
                        j=0;
                        playerPosition = player.GetPosition();
                        // Random.Next excludes its upper bound, so X lands in 100..599 and Y in
                        // 100..399.
                        position.X = rand.Next(100, 600);
                        position.Y = rand.Next(100, 400);
                    }
                }
        }

        //敵の弾処理
        private void EnemyShot()
        {
            if (EnemyCanShot)
            {
                shotPosition = position;

                if (j < 2)
                {
                    // Type 86 is used when the player was level with or below the enemy at the
                    // last sample, and type 87 when the player was above.
                    if (playerPosition.Y >= position.Y)
                    {
                        // Three shots per volley, with indices 0, 1 and 2.
                        for (int i = 0; i <= 2; i++)
                        {
                            enemyShots.Add(new EnemyShot(shotPosition,86,playerPosition,i));
                        }
                    }
                    else
                    {
                        for (int i = 0; i <= 2; i++)
                        {
                            enemyShots.Add(new EnemyShot(shotPosition, 87, playerPosition, i));
                        }
                    }
                    j++;
                }
                // The cooldown restarts even when j blocks firing. After two volleys the calls
                // keep cycling every 22 without adding shots until the next jump.
                EnemyCanShot = false;
                EnemyShotTime = 0;
                
            }

            else
            {
                EnemyShotTime++;
                if (EnemyShotTime > 20)
                {
                    EnemyCanShot = true;
                }
            }
        }
    }
}
