/*
 * An enemy that drifts down and right, gaining sideways speed as it goes. It fires a fixed
 * four-shot volley on a cooldown while its frame counter lies inside a start–stop window measured
 * in units of 60 frames. Update moves it, fires, removes it past X 3200, then updates and prunes
 * its shots. Draw hides the body once EnemyDead is set but keeps drawing the shots.
 */
using Microsoft.Xna.Framework;

namespace WindowsGame1
{
    class Enemy04a : Character
    {
        const float ENEMY_SPEED_X = 1;
        const float ENEMY_SPEED_Y = 2;
        float enemySpeedX;
        float enemySpeedY;
        private int time;
        private float start;
        private float stop;
        private Vector2 shotPosition;

        public Enemy04a(Vector2 position, float start, float stop)
            : base("enemy02", new Vector2(32, 32), 15, 1, 3, 0, 1)
        {
            this.position = position;
            this.start = start;
            this.stop = stop;
            enemySpeedX = ENEMY_SPEED_X;
            enemySpeedY = ENEMY_SPEED_Y;
            timer = 0;
            time = 60;
            EnemyCanShot = true;
            enemyShots.Clear();
        }

        public override void Initialize()     //初期化
        {
        }

        public override void Update()
        {
            timer++;

            EnemyMove();

            if (!EnemyDead)
            {
                // start and stop are scaled by time (60), so start 1 and stop 3 give frames 60 to
                // 179; the shot cooldown only advances inside this window.
                if (timer >= start * time && timer < stop * time)
                {
                    EnemyShot();
                }
            }

            if (position.X > 3200)
            {
                isDead = true;
            }

            foreach (var enemyShot in enemyShots)
            {
                enemyShot.Update();
            }

            enemyShots.RemoveAll((Character character) => { return character.IsDead(); });
        }

        public override void Draw(Renderer renderer)
        {
            if (!EnemyDead)
            {
                renderer.DrawTexture(name, position - halfSize);
            }
            foreach (var enemyShot in enemyShots)
            {
                enemyShot.Draw(renderer);
            }
        }

        public void EnemyMove()
        {
            position.X += enemySpeedX;
            position.Y += enemySpeedY;

            // Y grows by 2 per frame, so it lands on a multiple of 100 only if it starts on an
            // even whole number; from Y 0 the X speed becomes 1.5 at frame 50 and 2 at frame 100.
            if (position.Y % 100 == 0)
            {
                enemySpeedX += 0.5f;
            }
        }

        private void EnemyShot()
        {
            if (EnemyCanShot)
            {
                shotPosition = position;

                enemyShots.Add(new EnemyShot(shotPosition, EnemyShotStatus.YELLOWLAZER_BELOW_TWO));
                enemyShots.Add(new EnemyShot(shotPosition, 1));
                enemyShots.Add(new EnemyShot(shotPosition, EnemyShotStatus.YELLOWLAZER_FOUR));
                enemyShots.Add(new EnemyShot(shotPosition, 11));
                
                EnemyCanShot = false;

                EnemyShotTime = 0;
            }
            else
            {
                EnemyShotTime += 1;
                // After a volley the counter climbs by 1 per call and re-arms above 20, so with
                // the window open a volley leaves every 22 frames.
                if (EnemyShotTime > 20)
                {
                    EnemyCanShot = true;
                }
            }
        }
    }
}
