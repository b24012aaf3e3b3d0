/*
 * Runs an enemy that snapshots the player's position once at construction and curves toward it,
 * firing a pair of pink lasers every 62 calls between start and stop seconds. It is removed after
 * 850 frames. EnemyMove recomputes the unit vector to the snapshot while the enemy is above it,
 * then keeps the last direction.
 */
using System;
using Microsoft.Xna.Framework;

namespace WindowsGame1
{
    class Enemy28e : Character
    {

        //速度
        private const float ENEMY_SPEED_X = 2;
        private const float ENEMY_SPEED_Y = 2;

        private int time;                    //フレーム数を把握
        private float start;                //弾発射開始秒数
        private float stop;                    //発射停止秒数
        private Vector2 shotPosition;        //弾発射位置
        /// <summary>
        /// Grows by 0.01 each frame in EnemyMove and bends the approach path there; EnemyShot does
        /// not use it.
        /// </summary>
        private float angle;                //弾発射角度
        private Vector2 playerPosition;        //プレイヤー位置
        private float a;
        private float b;
        private float c;
        private float c2;
        private float x;
        private float y;

        private Character player;            //プレイヤーを引っ張る用

        public Enemy28e(Vector2 position, float start, float stop, Character player) : base("enemy08", new Vector2(32, 32), 18, 1, 5, 0, 1)
        {
            this.position = position;
            // The only read of the player; all later movement aims at this fixed point.
            playerPosition = player.GetPosition();
            this.start = start;
            this.stop = stop;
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
            if (timer > 850)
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
            angle += 0.01f;
            // If the enemy starts level with or below the snapshot, x and y are still 0 and it
            // does not move.
            if (position.Y >= playerPosition.Y)
            {
                // After crossing the snapshot's Y, it keeps the last unit direction at speed 3,
                // without the cos/sin scaling.
                position.X += x * 3;
                position.Y += y * 3;
            }
            else
            {
                a = playerPosition.Y - position.Y;
                b = playerPosition.X - position.X;
                c2 = (a * a + b * b);
                c = (float)Math.Sqrt(c2);
                y = a / c;
                x = b / c;

                // The argument is angle × 3.14 / 60. At frame 1 it is ≈0.0005, so cos ≈ 1, sin ≈
                // 0, and motion is almost purely along Y. By frame 850, angle is 8.5 and the
                // argument ≈0.445, so cos ≈ 0.90 and sin ≈ 0.43, and sideways motion has grown.
                position.Y += (y * 3) * (float)Math.Cos(angle * 3.14f / 60);
                position.X += (x * 3) * (float)Math.Sin(angle * 3.14f / 60);
            }
        }

        private void EnemyShot()
        {
            if (EnemyCanShot == true)
            {
                shotPosition = position;
                enemyShots.Add(new EnemyShot(shotPosition, EnemyShotStatus.PINKLAZER_BELOW_TWO));
                enemyShots.Add(new EnemyShot(shotPosition, EnemyShotStatus.PINKLAZER_BELOW_THREE));
                EnemyCanShot = false;
                EnemyShotTime = 0;
            }
            else
            {
                EnemyShotTime++;
                // Re-arms past 60, giving one volley every 62 calls.
                if (EnemyShotTime > 60)
                {
                    EnemyCanShot = true;
                }
            }
        }
    }
}
