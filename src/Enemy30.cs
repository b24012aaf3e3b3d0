/*
 * Sends an enemy down to a row set by LineY, keeps it there while it fires spreads of shots in a
 * timed window, then drives it off downward. Update ticks the timer, moves, and fires while the
 * enemy is alive and the timer is in [start × 60, stop × 60). It marks the enemy done once Y
 * passes 750, then updates and prunes its shots.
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
    class Enemy30 : Character
    {
        private const float ENEMY_SPEED_X = 2.0F;
        private const float ENEMY_SPEED_Y = 2.0F;
        private int time;
        private float start;
        private float stop;
        private Vector2 shotPosition;
        /// <summary>
        /// Row offset: the enemy stops at Y = 500 − LineY, so LineY 100 parks it at Y 400.
        /// </summary>
        private int LineY;
        private Character player;
        private Vector2 playerPosition;

        public Enemy30(Vector2 position,float start,float stop,int LineY,Character player) :
            base("enemy07", new Vector2(32, 32), 15, 1, 20, 0, 1)
        {
            this.position =position;
            this.start = start;
            this.stop = stop;
            this.LineY = LineY;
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

        public void EnemyMove()
        {
            // The stop test is exact equality, so the enemy parks only if its start Y is smaller
            // than the target by an even amount (from Y −20 to 400 takes 210 ticks). Once the
            // timed descent moves it off the row, the first test holds again and both steps add,
            // so it leaves at 4 per tick.
            if (position.Y != 500 - LineY) position.Y += ENEMY_SPEED_Y;
            if (timer > (stop + 2) * time)
            {
                position.Y += ENEMY_SPEED_Y;
            }
        }

        /// <summary>
        /// A volley is 16 kind-49 shots in two groups of eight indices, 18 down to 11 and 32 up to
        /// 39, all given playerPosition, which stays (0, 0). Volleys repeat every 12 calls.
        /// </summary>
        private void EnemyShot()
        {
            if (EnemyCanShot == true)
            {
                this.shotPosition = this.position;
                for (int i = 18; i >= 11; i--)
                {
                    enemyShots.Add(new EnemyShot(shotPosition, 49, this.playerPosition, i));
                }
                for (int i = 32; i <= 39; i++)
                {
                    enemyShots.Add(new EnemyShot(shotPosition, 49, this.playerPosition, i));
                }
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
