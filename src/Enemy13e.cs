/*
 * Runs an enemy that drops until it passes Y 100, hovers there firing big volleys during a timed
 * window, and resumes its descent once that window has ended. Update ticks the timer, moves, and
 * fires while the enemy is alive and the timer is in [start × 60, stop × 60). It marks the enemy
 * done beyond Y 2000, then updates and prunes the shots it owns.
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
    class Enemy13e : Character
    {
        private const float ENEMY_SPEED_X = 1.0F;
        private const float ENEMY_SPEED_Y = 2.0F;
        private int time;
        private float start;
        private float stop;
        private Vector2 shotPosition;
        private Character player;
        private Vector2 playerPosition;

        public Enemy13e(Vector2 position, float start, float stop, Character player) :
            base("enemy07", new Vector2(32, 32), 15, 1, 5, 0, 1)
        {
            this.position = position;
            this.start = start;
            this.stop = stop;
            this.player = player;
            timer = 0;
            time = 60;
            this.EnemyCanShot = true;
            this.enemyShots.Clear();
            playerPosition = new Vector2(0, 0);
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
            if (position.Y > 2000)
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

        /// <summary>
        /// While Y is 100 or less it descends 2 per tick, so it parks at the first Y past 100 (from
        /// Y 0 that is 102). After that it only moves again once timer exceeds stop × 60.
        /// </summary>
        public void EnemyMove()
        {
            switch (position.Y <= 100)
            {
                case true:
                    position.Y += ENEMY_SPEED_Y;
                    break;
                case false:
                    if (timer > stop * time)
                    {
                        position.Y += ENEMY_SPEED_Y;
                    }
                    break;
                
            }  
        }

        /// <summary>
        /// Each volley adds 22 shots, kinds 70 and 71 for each index 0 to 10, passing
        /// playerPosition, which this class only ever sets to (0, 0). The cooldown needs 1002
        /// calls, so a window shorter than that, such as start 2 and stop 10 (480 ticks), gets
        /// exactly one volley.
        /// </summary>
        private void EnemyShot()
        {
            if (EnemyCanShot == true)
            {
                this.shotPosition = this.position;
                for (int i = 0; i < 11; i++)
                {
                    enemyShots.Add(new EnemyShot(shotPosition, 70, this.playerPosition, i));
                    enemyShots.Add(new EnemyShot(shotPosition, 71, this.playerPosition, i));
                }
                EnemyCanShot = false;
                EnemyShotTime = 0;
            }
            else
            {
                EnemyShotTime++;
                if (EnemyShotTime > 1000)
                {
                    EnemyCanShot = true;
                }
            }
        }
    }
}
