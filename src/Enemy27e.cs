/*
 * Runs an enemy that flies a fixed five-leg route driven by the flags move1 to move5 and fires one
 * shot every 14 calls between start and stop seconds. Every 405 frames it sets EnemyShotFlag on
 * the shots it owns. EnemyMove applies the step of every active flag. Until stop + 2 seconds it
 * swaps flags when the position enters each corner zone; after that, the current leg continues
 * until X leaves ±750.
 */
using System;
using Microsoft.Xna.Framework;

namespace WindowsGame1
{
    class Enemy27e : Character
    {

        //速度
        private const float ENEMY_SPEED_X = 5;
        private const float ENEMY_SPEED_Y = 5;

        private int time;                    //フレーム数を把握
        private float start;                //弾発射開始秒数
        private float stop;                    //発射停止秒数
        private Vector2 shotPosition;        //弾発射位置
        /// <summary>
        /// Heading in radians. move2, move3 and move5 set it; move4 reuses whatever value is left,
        /// which on this route is move3's.
        /// </summary>
        private float angle;                //角度
        /// <summary>
        /// Only move1 is set at construction, and each zone check turns one flag off and the next
        /// on, so normally one leg is active at a time.
        /// </summary>
        private bool move1;
        private bool move2;
        private bool move3;
        private bool move4;
        private bool move5;

        private Vector2 playerPosition;        //プレイヤー位置
        private Character player;            //プレイヤーを引っ張る用

        public Enemy27e(Vector2 position, float start, float stop, Character player) : base("enemy03", new Vector2(32, 32), 15, 1, 15, 0, 1)
        {
            this.position = position;
            this.start = start;
            this.stop = stop;
            this.angle = 0.62831855f;
            this.move1 = true;
            this.player = player;
            timer = 0;
            time = 60;

            EnemyCanShot = true;
            enemyShots.Clear();
            playerPosition = new Vector2(0, 0);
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
            // Leaving past X 750 or -750 ends the enemy. Its shots still update and draw here until
            // they are removed.
            if (position.X > 750 || position.X < -750)
            {
                isDead = true;
            }
            foreach (Character shot in enemyShots)
            {
                shot.Update();
            }
            // On each multiple of 405 frames, every current shot gets EnemyShotFlag 1; shots
            // created after that frame are untouched until the next multiple.
            if (timer % 405 == 0)
            {
                foreach (Character shot in enemyShots)
                {
                    shot.EnemyShotFlag = 1;
                }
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
            if (move1 == true)
            {
                // Leg 1: 5 per frame to the right.
                position.X += ENEMY_SPEED_X;
            }
            if (move2 == true)
            {
                // At this angle cos ≈ 0.809 and sin ≈ 0.588, so the step is ≈(-4.05, +2.94).
                angle = 0.62831855f;
                position.X -= ENEMY_SPEED_X * (float)Math.Cos(angle);
                position.Y += ENEMY_SPEED_Y * (float)Math.Sin(angle);
            }
            if (move3 == true)
            {
                // cos ≈ 0.309 and sin ≈ 0.951 give a step of ≈(+1.55, -4.76).
                angle = 1.2566371f;
                position.X += ENEMY_SPEED_X * (float)Math.Cos(angle);
                position.Y -= ENEMY_SPEED_Y * (float)Math.Sin(angle);
            }
            if (move4 == true)
            {
                // No angle is assigned here; after move3 it is still 1.2566371, giving a step of
                // ≈(+1.55, +4.76).
                position.X += ENEMY_SPEED_X * (float)Math.Cos(angle);
                position.Y += ENEMY_SPEED_Y * (float)Math.Sin(angle);
            }
            if (move5 == true)
            {
                // Step ≈(-4.05, -2.94).
                angle = 0.62831855f;
                position.X -= ENEMY_SPEED_X * (float)Math.Cos(angle);
                position.Y -= ENEMY_SPEED_Y * (float)Math.Sin(angle);
            }

            // Route: right until X ≥ 550 with Y ≤ 200; down-left until X ≤ 250 and Y ≥ 400;
            // up-right until X ≥ 350 and Y ≤ 100; down-right until X ≥ 460 and Y ≥ 400; up-left
            // until X ≤ 185 and Y ≤ 200; then right again. Past (stop + 2) * 60 frames no switch
            // happens.
            if (timer < (stop + 2) * time)
            {
                if (position.X <= 185 && position.Y <= 200)
                {
                    move5 = false;
                    move1 = true;
                }
                if (position.X >= 550 && position.Y <= 200)
                {
                    move1 = false;
                    move2 = true;
                }
                if (position.X <= 250 && position.Y >= 400)
                {
                    move2 = false;
                    move3 = true;
                }
                if (position.X >= 350 && position.Y <= 100)
                {
                    move3 = false;
                    move4 = true;
                }
                if (position.X >= 460 && position.Y >= 400)
                {
                    move4 = false;
                    move5 = true;
                }
            }
        }

        private void EnemyShot()
        {
            if (EnemyCanShot == true)
            {
                shotPosition = position;
                // KUROTURUAMI when Y ≤ 260, otherwise Ami; no player position is passed.
                if (260 >= position.Y)
                {
                    enemyShots.Add(new EnemyShot(shotPosition, EnemyShotStatus.KUROTURUAMI));
                }
                else
                {
                    enemyShots.Add(new EnemyShot(shotPosition, EnemyShotStatus.Ami));
                }
                EnemyCanShot = false;
                EnemyShotTime = 0;
            }
            else
            {
                EnemyShotTime++;
                // Re-arms past 12, giving one shot every 14 calls.
                if (EnemyShotTime > 12)
                {
                    EnemyCanShot = true;
                }
            }
        }
    }
}
