/*
 * Drives one enemy that drifts down and to the right, gaining sideways speed as it goes, and fires
 * four-shot bursts during a timed window. Update advances the frame counter, moves the body, and
 * fires if the window is open. It then retires the enemy past a right-hand limit and updates and
 * prunes its shots. Draw renders the body and those shots.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace WindowsGame1
{
    class Enemy04ae : Character
    {
        const float ENEMY_SPEED_X = 1.0f;
        const float ENEMY_SPEED_Y = 2.0f;
        float enemySpeedX, enemySpeedY;
        int time;
        float start;
        float stop;
        Vector2 shotPosition;

        public Enemy04ae(Vector2 position, float start, float stop)
            : base("enemy02", new Vector2(32.0f, 32.0f), 15, 1, 3.0f, 0, 1)
        {
            this.position = position;
            this.start = start;
            this.stop = stop;

            enemySpeedX = ENEMY_SPEED_X;
            enemySpeedY = ENEMY_SPEED_Y;
            this.timer = 0;
            this.time = 60;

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
            // start and stop are multiplied by time (60), so start 2 and stop 5 open the window
            // for timer values 120 through 299; outside it no shots are fired and the cooldown
            // does not count.
            if (!EnemyDead && timer >= start*time && timer < stop*time)
            {
                this.EnemyShot();
            }
            
                // Past X 3200 the enemy is flagged dead, but the shot loop below still runs this
                // frame.
                if (position.X > 80.0f * 40.0f)
                {
                    this.isDead = true;
                }
            
            foreach (Character Shot in enemyShots)
            {
                Shot.Update();
            }
            enemyShots.RemoveAll(character => character.IsDead());
        }

        public override void Draw(Renderer renderer)
        {
            if (!EnemyDead)
            {
                renderer.DrawTexture(name, position - halfSize);
            }
            foreach (Character Shot in enemyShots)
            {
                Shot.Draw(renderer);
            }
        }

        public void EnemyMove()
        {
            this.position.X += this.enemySpeedX;
            this.position.Y += this.enemySpeedY;

            // Y grows by 2 each frame, so from Y 0 this first matches on the 50th update and X
            // speed rises from 1 to 1.5. It triggers only when Y lands exactly on a multiple of
            // 100.
            if (this.position.Y % 100.0f == 0.0f)
            {
                this.enemySpeedX += 0.5f;
            }
        }

        void EnemyShot()
        {
            if(this.EnemyCanShot)
            {
                shotPosition = position;
                enemyShots.Add(new EnemyShot(shotPosition, EnemyShotStatus.YELLOWLAZER_BELOW_TWO));
                enemyShots.Add(new EnemyShot(shotPosition, 1));
                enemyShots.Add(new EnemyShot(shotPosition, EnemyShotStatus.YELLOWLAZER_FOUR));
                enemyShots.Add(new EnemyShot(shotPosition, 11));
                this.EnemyCanShot = false;

                this.EnemyShotTime = 0;
            }
            else
            {
                this.EnemyShotTime++;

                // After a burst the counter rises once per call inside the window and reaches 41
                // on the 42nd call, so a new burst fires every 42 calls.
                if (this.EnemyShotTime > 40)
                {
                    this.EnemyCanShot = true;
                }
            }
        }
    }
}
