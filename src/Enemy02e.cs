/*
 * Drives an enemy that sinks straight down 4 units per Update and fires paired shots during a
 * timed window. Update advances the shared timer, moves, and fires while the enemy is alive and
 * the timer is in [start × 60, stop × 60). It flags the enemy finished past Y 1526, then updates
 * and prunes its own shots, which keep moving even after EnemyDead is set. Draw hides the sprite
 * once EnemyDead is set but still draws the live shots.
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
    class Enemy02e : Character
    {
        /// <summary>
        /// Ticks per unit of start and stop; with 60, start 1 and stop 3 give a firing window of
        /// timer 60 to 179.
        /// </summary>
        private int time;
        private float start;
        private float stop;
        private Vector2 shotPosition;

        public Enemy02e(Vector2 position,float start,float stop) :
            base("enemy08", new Vector2(32, 32), 15, 1, 3, 0, 1)
        {
            this.position =position;
            this.start = start;
            this.stop = stop;
            timer = 0;
            time = 60;
            this.EnemyCanShot = true;
            this.enemyShots.Clear();
        }
        public override void Initialize()
        { 
        }
        public override void Update()
        {
            timer++;
            this.EnemyMove();
            if (EnemyDead == false && timer >= start * time && timer < stop * time)
            {
                this.EnemyShot();
            }
            if (position.Y > 1526)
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
            if (EnemyDead == false)
            {
                renderer.DrawTexture(name, position - halfSize);
            }
            foreach (Character eShot in enemyShots)
            {
                eShot.Draw(renderer);
            }
        }

        public void EnemyMove()
        {
            position.Y += 4.0F;
        }

        /// <summary>
        /// Cooldown trace: a volley resets EnemyShotTime to 0, and the next 21 calls count it up to
        /// 21, which passes 20 and re-arms. So volleys come every 22 calls inside the window.
        /// </summary>
        private void EnemyShot()
        {
            if (EnemyCanShot == true)
            {
                this.shotPosition = this.position;
                enemyShots.Add(new EnemyShot(shotPosition, EnemyShotStatus.PINKLAZER_BELOW_TWO));
                enemyShots.Add(new EnemyShot(shotPosition, EnemyShotStatus.PINKLAZER_BELOW_THREE));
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
