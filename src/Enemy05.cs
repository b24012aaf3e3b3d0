/*
 * Enemy that drifts left 4 units per Update and, during a start/stop window, fires shots whose
 * pattern depends on whether the player is above or below it. Shots live in the inherited
 * enemyShots list: Update advances each one and then prunes the dead ones, and Draw renders them.
 * When EnemyDead hides the body, the shots already in the list keep updating and drawing. The
 * enemy marks itself dead once X drops below -1200.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
#endregion

namespace WindowsGame1
{
    class Enemy05 : Character
    {

        private int time;

        private float start;
        private float stop;

        private Vector2 shotPosition;

        private Character player;
        private Vector2 playerPosition;

        public Enemy05(Vector2 position, float start, float stop, Character player) :
            base("enemy07", new Vector2(32.0f, 32.0f), 15, 1, 2.0f, 0, (int)CharacterStatus.ALIVE)
        {
            this.position = position;
            this.start = start;
            this.stop = stop;

            timer = 0;
            // time is the number of Updates per unit of start and stop. For example, start 2 and
            // stop 5 let EnemyShot run while timer is 120 through 299.
            time = 60;

            EnemyCanShot = true;
            enemyShots.Clear();
            this.player = player;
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

            if (position.X < -1200)
            {
                isDead = true;
            }

            foreach (Character character in enemyShots)
            {
                character.Update();
            }

            // Pruning happens after the update loop because removing items from the list inside
            // the foreach would make the enumeration throw.
            enemyShots.RemoveAll(
                delegate(Character character) { return character.IsDead(); });
        }

        public override void Draw(Renderer renderer)
        {
            if (EnemyDead == false)
            {
                renderer.DrawTexture(name, position - halfSize);
            }

            foreach (Character character in enemyShots)
            {
                character.Draw(renderer);
            }
        }

        /* 敵の動きを記した関数 */
        public void EnemyMove()
        {
            position.X -= 4;
        }

        /// <summary>
        /// EnemyShot runs only inside the window, so the cooldown counts window calls rather than
        /// all Updates.
        /// </summary>
        private void EnemyShot()
        {
            if (EnemyCanShot)
            {
                shotPosition = position;

                playerPosition = player.GetPosition();

                // A player at the same height or lower on screen (larger or equal Y) gets the
                // BELOW pattern, and a player higher up gets the UPPER one. Both shots also
                // receive the player position.
                if (playerPosition.Y >= position.Y)
                {
                    enemyShots.Add(new EnemyShot(shotPosition, EnemyShotStatus.BUTTERFLY_RIGHT_BELOW, playerPosition));
                }
                else
                {
                    enemyShots.Add(new EnemyShot(shotPosition, EnemyShotStatus.BUTTERFLY_RIGHT_UPPER, playerPosition));
                }
                
                EnemyCanShot = false;
                EnemyShotTime = 0;
            }
            else
            {
                EnemyShotTime++;

                // After a shot, the next nine calls count EnemyShotTime up to 9, and the ninth of
                // them re-arms. The call after that fires, so inside the window a shot leaves
                // every 10 calls.
                if (EnemyShotTime > 8)
                {
                    EnemyCanShot = true;
                }
            }
        }

    }
}
