/*
 * Runs an enemy that jumps to a random spot every 90 ticks and fires short bursts during a timed
 * window, before drifting down and out. Each burst's shot kind depends on where the player was at
 * the last jump. EnemyMove handles the jumps, captures the player position and resets the burst
 * counter j; EnemyShot spends that counter. Update ticks the timer, moves, fires while the enemy
 * is alive and the timer is in [start × 60, stop × 60), ends the enemy past Y 750, then updates
 * and prunes its shots.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace WindowsGame1
{
    class Enemy31 : Character
    {
        private const float ENEMY_SPEED_X = 2.0F;
        private const float ENEMY_SPEED_Y = 2.0F;
        private int time;
        private float start;
        private float stop;
        private Vector2 shotPosition;
        private Character player;
        private Vector2 playerPosition;
        /// <summary>
        /// Volleys fired since the last jump; EnemyShot stops adding shots at 10, and each jump
        /// sets it back to 0.
        /// </summary>
        private int j;

        public Enemy31(Vector2 position,float start,float stop, Character player):
            base("enemy06", new Vector2(32, 32), 15, 1, 20, 0, 1)
        {
            this.position =position;
            this.start = start;
            this.stop = stop;
            rand = new System.Random();
            this.player = player;
            // Seeds the player position used by volleys fired before the first jump at timer 90.
            playerPosition = player.GetPosition();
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
            if (EnemyDead == false &&  timer >= start * time && timer < stop * time)
            {
                 this.EnemyShot(); 
            }
            // It leaves by the timed drift down after stop + 2 units; jumps keep Y between 100
            // and 399.
            if (position.Y > 750)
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
        /// Jumps happen whenever timer is a multiple of 90 (90, 180, ...) until the drift phase
        /// takes over. Random.Next's upper bound is exclusive, so X lands in 100 to 599.
        /// </summary>
        public void EnemyMove()
        {
            if (timer > (stop + 2) * time)
            {
                position.Y += ENEMY_SPEED_Y;
            }
            else if (timer % 90 == 0)
            {
                j = 0;
                playerPosition = player.GetPosition();
                position.X = rand.Next(100,600);
                position.Y = rand.Next(100,400);
            }   
        } 

        /// <summary>
        /// While j is under 10, each volley adds 3 shots (indices 0 to 2), kind 50 if the captured
        /// player Y is at or past the enemy's, else 51. The cooldown keeps cycling after j reaches
        /// 10, so volleys come every 5 calls. Within the window, a jump's 10 volleys span 50 calls
        /// and the rest of each 90-tick stay fires nothing.
        /// </summary>
        private void EnemyShot()
        {
            if (EnemyCanShot == true)
            {
                this.shotPosition = this.position;
                if (j < 10)
                {
                    if (playerPosition.Y >= position.Y)
                    {
                        for (int i = 0; i <= 2; i++ )
                        {
                            enemyShots.Add(new EnemyShot(shotPosition, 50, this.playerPosition, i));
                        }
                    }
                    else
                    {
                        for (int i = 0; i <= 2; i++)
                        {
                            enemyShots.Add(new EnemyShot(shotPosition, 51, this.playerPosition, i));
                        }
                    }
                    j += 1;
                }
                EnemyCanShot = false;
                EnemyShotTime = 0;
            }
            else
            {
                EnemyShotTime++;
                if (EnemyShotTime > 3)
                {
                    EnemyCanShot = true;
                }
            }
        }
    }
}
