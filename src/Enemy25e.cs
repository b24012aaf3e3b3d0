/*
 * Holds an enemy at its spawn point while it fires bursts of shots during a timed window, then
 * lets it sink 2 units per tick. Update ticks the timer, moves, fires while the enemy is alive and
 * the timer is in [start × 60, stop × 60), then updates and prunes its shots. This class sets no
 * position-based end.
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
    class Enemy25e : Character
    {
        private const float ENEMY_SPEED_X = 2.0F;
        private const float ENEMY_SPEED_Y = 2.0F;
        private int time;
        private float start;
        private float stop;
        private Vector2 shotPosition;
        private Vector2 playerPosition;
        private Character player;

        public Enemy25e(Vector2 position, float start, float stop, Character player) :
            base("enemy07", new Vector2(32, 32), 15, 1, 15, 0, 1)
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
        /// Stays still until timer exceeds (stop + 2) × 60; with stop 5 the descent starts at timer
        /// 421.
        /// </summary>
        public void EnemyMove()
        {
            if (timer > (stop + 2) * time)
            {
                position.Y += ENEMY_SPEED_Y;
            }
        }

        /// <summary>
        /// Each volley adds 14 shots of kind 81 with indices 0 to 13, passing playerPosition, which
        /// stays at (0, 0) as set in the constructor. The cooldown re-arms after EnemyShotTime
        /// passes 280, so volleys are 282 calls apart.
        /// </summary>
        private void EnemyShot()
        {
            if (EnemyCanShot == true)
            {
                this.shotPosition = this.position;
                for (int i = 0; i <= 13; i++)
                {
                    enemyShots.Add(new EnemyShot(shotPosition, 81, this.playerPosition, i));
                }
                EnemyCanShot = false;
                EnemyShotTime = 0;
            }
            else
            {
                EnemyShotTime++;
                if (EnemyShotTime > 280)
                {
                    EnemyCanShot = true;
                }
            }
        }
    }
}
