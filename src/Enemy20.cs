/*
 * Moves an enemy through three phases held in point: a straight descent, a curving arc, and a run
 * to the right. It fires single shots during a timed window. Update ticks the timer, steps the
 * phase, and fires while the enemy is alive and the timer is in [start × 60, stop × 60). It marks
 * the enemy done once X passes 901, then updates and prunes its shots.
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
    class Enemy20 : Character
    {
        private const float ENEMY_SPEED_X = 1.0F;
        private const float ENEMY_SPEED_Y = 2.0F;
        private int time;
        private float start;
        private float stop;
        private Vector2 shotPosition;
        /// <summary>
        /// Movement phase: 0 descends, 1 arcs, 2 runs right; it only ever moves forward, 0 to 1
        /// once Y passes 250 and 1 to 2 on the exit test.
        /// </summary>
        private int point;
        /// <summary>
        /// Arc heading in degrees, left at its default of 0, so the arc begins heading straight
        /// down.
        /// </summary>
        private float angle;

        public Enemy20(Vector2 position,float start,float stop) :
            base("enemy07", new Vector2(32, 32), 15, 1, 15, 0, 1)
        {
            this.position = position;
            this.start = start;
            this.stop = stop;
            point = 0;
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
            if (position.X > 901)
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
            switch (point)
            {
                case 0:
                    position.Y += ENEMY_SPEED_Y;
                    if (position.Y > 250)
                    {
                        point = 1;
                    }
                    break;
                // Each tick turns the 2-unit velocity (2 sin a, 2 cos a) by 0.75°, a full turn in
                // 480 ticks over 960 units, about a circle of radius 153. The exit test needs X
                // under 250 with Y past 250. If the enemy entered this phase at an X below 250,
                // the test is met on the first arc tick, since Y has already passed 250.
                case 1:
                    angle += 0.75F;
                    position.X += ENEMY_SPEED_Y * (float)Math.Sin((angle * 3.14F / 180));
                    position.Y += ENEMY_SPEED_Y * (float)Math.Cos((angle * 3.14F / 180));
                    if (position.X < 250 && position.Y > 250)
                    {
                        point = 2;
                    }
                    break;
                // Every tick in this phase sets EnemyShotFlag to 1 on each of this enemy's live
                // shots, including shots fired after the phase began.
                case 2:
                    position.X += ENEMY_SPEED_Y;
                    foreach (Character shot in enemyShots)
                    {
                        shot.EnemyShotFlag = 1;
                    }
                    break;
            }
        } 

        /// <summary>
        /// One shot of kind 26 per volley; the cooldown re-arms after EnemyShotTime passes 10, so
        /// volleys come every 12 calls.
        /// </summary>
        private void EnemyShot()
        {
            if (EnemyCanShot == true)
            {
                this.shotPosition = this.position;
                enemyShots.Add(new EnemyShot(shotPosition,26));
                EnemyCanShot = false;
                EnemyShotTime = 0;
            }
            else
            {
                EnemyShotTime++;
                if (EnemyShotTime > 10)
                {
                    EnemyCanShot = true;
                }
            }
        }
    }
}
