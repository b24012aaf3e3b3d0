/*
 * Runs an enemy that descends to Y 250 and fires six-shot volleys between start and stop seconds.
 * After stop + 1 seconds it snapshots the player's position once and charges toward it. point
 * records which vertical side the player was on. The snapshot and the last unit direction stay in
 * fields, so after passing the target the enemy keeps flying straight. It is removed after 550
 * frames of its own timer, whatever its position.
 */
using System;
using Microsoft.Xna.Framework;

namespace WindowsGame1
{
    class Enemy17e : Character
    {

        //速度
        private const float ENEMY_SPEED_X = 1;
        private const float ENEMY_SPEED_Y = 2;

        private int time;                    //フレーム数を把握
        private float start;                //弾発射開始秒数
        private float stop;                    //発射停止秒数
        private Vector2 shotPosition;        //弾発射位置
        private int point;
        private Vector2 playerPosition;        //プレイヤー位置
        /// <summary>
        /// Working values for the unit vector toward playerPosition: a and b are the Y and X
        /// differences, c the distance, and y, x the normalised components kept for later frames.
        /// </summary>
        private float a;
        private float b;
        private float c;
        private float c2;
        private float x;
        private float y;

        private Character player;            //プレイヤーを引っ張る用

        public Enemy17e(Vector2 position, float start, float stop, Character player) : base("enemy06", new Vector2(32, 32), 15, 1, 8, 0, 1)
        {
            this.position = position;
            this.start = start;
            this.stop = stop;
            point = 0;
            this.player = player;
            timer = 0;
            time = 60;

            EnemyCanShot = true;
            enemyShots.Clear();
        }

        public override void Initialize()
        {
        }

        public override void Update()
        {
            timer++;
            EnemyMove();
            if (EnemyDead == false)
            {
                if (timer >= start * time && timer < stop * time)
                {
                    EnemyShot();
                }
            }
            // Lifetime is time-based: 550 frames at 60 per second is just over 9 seconds.
            if (timer > 550)
            {
                isDead = true;
            }
            foreach (Character shot in enemyShots)
            {
                shot.Update();
            }
            enemyShots.RemoveAll(character => character.IsDead());
        }

        public override void Draw(Renderer renderer)
        {
            if (EnemyDead != true)
            {
                renderer.DrawTexture(name, position - halfSize);
            }
            foreach (Character shot in enemyShots)
            {
                shot.Draw(renderer);
            }
        }

        public void EnemyMove()
        {
            switch (point)
            {
                case 0:
                    if (position.Y < 250)
                    {
                        position.Y += 2;
                    }

                    // The player is read only here, once, after (stop + 1) * 60 frames, so during
                    // the earlier firing window playerPosition has not been read from the player
                    // yet.
                    if (timer > (stop + 1) * time)
                    {
                        playerPosition = player.GetPosition();
                        // Player level with or below → phase 1; player above → phase 2.
                        if (playerPosition.Y >= position.Y)
                        {
                            point = 1;
                        }
                        else
                        {
                            point = 2;
                        }
                    }
                    break;

                case 1:
                    // Homes in at 5 per frame while the snapshot is still at or below; once past
                    // it, keeps the last direction at 3 per frame. Example: from (300, 250) toward
                    // (300, 450), a = 200, b = 0, c = 200, so y = 1, x = 0, and the enemy moves
                    // straight down 5.
                    if (playerPosition.Y >= position.Y)
                    {
                        a = playerPosition.Y - position.Y;
                        b = playerPosition.X - position.X;
                        c2 = (a * a + b * b);
                        c = (float)Math.Sqrt(c2);
                        y = a / c;
                        x = b / c;
                        position.X += x * 5;
                        position.Y += y * 5;
                    }
                    else
                    {
                        position.Y += y * 3;
                        position.X += x * 3;
                    }
                    break;

                case 2:
                    // Mirror of phase 1 for a target above: 7 per frame while approaching, then 5
                    // along the last direction.
                    if (playerPosition.Y <= position.Y)
                    {
                        a = playerPosition.Y - position.Y;
                        b = playerPosition.X - position.X;
                        c2 = (a * a + b * b);
                        c = (float)Math.Sqrt(c2);
                        y = a / c;
                        x = b / c;
                        position.X += x * 7;
                        position.Y += y * 7;
                    }
                    else
                    {
                        position.Y += y * 5;
                        position.X += x * 5;
                    }
                    break;
            }
        }

        private void EnemyShot()
        {
            if (EnemyCanShot == true)
            {
                shotPosition = position;
                // Six shots of code 73 (i 0–5), passing playerPosition as it currently stands.
                for (int i = 0; i <= 5; i++)
                {
                    enemyShots.Add(new EnemyShot(shotPosition, 73, playerPosition, i));
                }
                EnemyCanShot = false;
                EnemyShotTime = 0;
            }
            else
            {
                EnemyShotTime++;
                // Re-arms past 30, giving one volley every 32 calls.
                if (EnemyShotTime > 30)
                {
                    EnemyCanShot = true;
                }
            }
        }
    }
}
