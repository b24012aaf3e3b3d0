/*
 * Runs an enemy that slides right 4 per frame until X equals 700 - LineX, waits there until stop +
 * 3 seconds of its own timer, then falls 2 per frame and is removed past Y 701. Firing is gated by
 * the global Timer.gameTime instead of start and stop. This enemy owns, updates and draws its own
 * shots.
 */
using Microsoft.Xna.Framework;

namespace WindowsGame1
{
    class Enemy16e : Character
    {

        //速度
        private const float ENEMY_SPEED_X = 1;
        private const float ENEMY_SPEED_Y = 2;

        private int time;                    //フレーム数を把握
        private float start;                //弾発射開始秒数
        private float stop;                    //発射停止秒数
        private Vector2 shotPosition;        //弾発射位置
        private int point;
        /// <summary>
        /// Offset from 700 that sets where phase 0 stops moving right.
        /// </summary>
        private int LineX;

        private Character player;            //プレイヤーを引っ張る用
        private Vector2 playerPosition;        //プレイヤー位置

        public Enemy16e(Vector2 position, float start, float stop, int LineX, Character player) : base("enemy05", new Vector2(32, 32), 15, 1, 8, 0, 1)
        {
            this.position = position;
            this.start = start;
            this.stop = stop;
            point = 0;
            this.LineX = LineX;
            this.player = player;
            timer = 0;
            time = 60;

            EnemyCanShot = true;
            enemyShots.Clear();
            // Never refreshed from player afterwards, so every shot receives this vector.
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
                // Reads the shared Timer.gameTime, so every instance starts firing on the same
                // global frame, 1590, however late it spawned.
                if (Timer.gameTime >= 1590)
                {
                    EnemyShot();
                }
            }
            // Removed once it has dropped past Y 701.
            if (position.Y > 701)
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
                    // Exact float comparison: the spawn X must differ from the target by a
                    // multiple of 4, or the enemy keeps moving right. Example: LineX 100 and spawn
                    // X 100 give target 600, reached after 125 frames.
                    if (position.X != 700 - LineX)
                    {
                        position.X += 4;
                    }

                    // Switches to the fall after (stop + 3) * 60 frames; with stop 5 that is frame
                    // 481.
                    if (timer > (stop + 3) * time)
                    {
                        point = 1;
                    }
                    break;

                case 1:
                    position.Y += 2;
                    break;
            }
        }

        private void EnemyShot()
        {
            if (EnemyCanShot == true)
            {
                shotPosition = position;
                // Seven shots of code 72, with i from 0 to 6.
                for (int i = 0; i <= 6; i++)
                {
                    enemyShots.Add(new EnemyShot(shotPosition, 72, playerPosition, i));
                }
                EnemyCanShot = false;
                EnemyShotTime = 0;
            }
            else
            {
                EnemyShotTime++;
                // Re-arms only past 1000, so there is at most one volley per 1002 calls.
                if (EnemyShotTime > 1000)
                {
                    EnemyCanShot = true;
                }
            }
        }
    }
}
