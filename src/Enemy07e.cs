/*
 * Enemy that drops to about Y 250 and fires pairs of shots during a time window. After frame 400
 * it climbs away and is marked dead above Y -5000. Update advances the timer, moves, fires, then
 * updates its shots and removes the dead ones. Draw hides the body once EnemyDead but still draws
 * any surviving shots.
 */
using Microsoft.Xna.Framework;

namespace WindowsGame1
{
    class Enemy07e : Character
    {
        private int time;
        private float start, stop;
        private Vector2 shotPosition;
        private Character player;
        private Vector2 playerPosition;

        public Enemy07e(Vector2 position, float start, float stop, Character player)
            : base("enemy07", new Vector2(32, 32), 15, 1, 15, 0, 1)
        {
            this.position = position;
            this.start = start;
            this.stop = stop;
            timer = 0;
            // time is the number of frames per unit of start and stop: start 1 and stop 3 give a
            // firing window of timer 60 to 179.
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

            if (!EnemyDead && timer >= start * time && timer < stop * time)
            {
                EnemyShot();
            }

            if (position.Y < -5000)
            {
                isDead = true;
            }

            foreach (var character in enemyShots)
            {
                character.Update();
            }

            enemyShots.RemoveAll(character => character.IsDead());
        }

        public override void Draw(Renderer renderer)
        {
            if (!EnemyDead)
            {
                renderer.DrawTexture(name, position - halfSize);
            }
            foreach (var character in enemyShots)
            {
                character.Draw(renderer);
            }
        }

        public void EnemyMove()
        {
            if (timer < 400)
            {
                // Steps of 4 can overshoot the limit: starting from Y 0, the enemy stops at 252.
                if (position.Y <= 250)
                {
                    position.Y += 4;
                }
            }
            else
            {
                position.Y -= 4;
                foreach (var character in enemyShots)
                {
                    // Once the enemy is leaving, every live shot is given EnemyShotFlag 1 on each
                    // frame.
                    character.EnemyShotFlag = 1;
                }
            }
        }

        /// <summary>
        /// After a volley, EnemyShotTime counts 1 to 25 on later calls, so within the window a pair
        /// leaves every 26 frames.
        /// </summary>
        private void EnemyShot()
        {
            if (EnemyCanShot)
            {
                shotPosition = position;
                // Both shots receive the player's position as it is at this moment.
                playerPosition = player.GetPosition();

                enemyShots.Add(new EnemyShot(shotPosition, 27, playerPosition));
                enemyShots.Add(new EnemyShot(shotPosition, 28, playerPosition));

                EnemyCanShot = false;
                EnemyShotTime = 0;
            }
            else
            {
                EnemyShotTime++;
                if (EnemyShotTime > 24)
                {
                    EnemyCanShot = true;
                }
            }
        }
    }
}
