/*
 * Drives an enemy that moves toward larger X by 4 units per update. While alive and inside a
 * firing window counted in updates, it drops shots 40 units below itself. Update advances the
 * timer, moves, maybe fires, then updates and prunes the shots it owns. Draw renders the enemy
 * only while alive but draws its shots regardless.
 */
using Microsoft.Xna.Framework;

namespace WindowsGame1
{
    class Enemy03e : Character
    {
        int time;
        float start, stop;
        Vector2 shotPosition;

        public Enemy03e(Vector2 position, float start, float stop) :
            base("enemy07", new Vector2(32, 32), 15, 1, 3.0f, 0, 1)
        {
            this.position = position;
            this.start = start;
            this.stop = stop;

            this.timer = 0;
            this.time = 60;

            EnemyCanShot = true;
            enemyShots.Clear();

        }

        public override void Initialize() { }

        /// <summary>
        /// Window example: start 1 and stop 3 fire on timer values 60 through 179. Dead shots are
        /// removed after the loop because changing a list inside foreach throws.
        /// </summary>
        public override void Update()
        {
            this.timer++;
            EnemyMove();
            if (EnemyDead == false &&
                this.timer >= start * this.time &&
                this.timer < stop * this.time)
            {
                EnemyShot();
            }
            if (position.X > 2224.0f) isDead = true;
            foreach (Character s in enemyShots) s.Update();
            enemyShots.RemoveAll(character => character.IsDead());
        }

        public override void Draw(Renderer renderer)
        {
            if (EnemyDead == false)
            {
                renderer.DrawTexture(name, position - halfSize);
            }
            foreach (Character s in enemyShots) s.Draw(renderer);
        }

        public void EnemyMove()
        {
            position.X += 4.0f;
        }

        /// <summary>
        /// Firing resets the counter and the 21st call after it re-arms, so shots come 22 window
        /// updates apart.
        /// </summary>
        void EnemyShot()
        {
            if (EnemyCanShot)
            {
                shotPosition = position;
                shotPosition.Y += 40;
                enemyShots.Add(new EnemyShot(shotPosition, 4));
                EnemyCanShot = false;
                EnemyShotTime = 0;
            }
            else
            {
                EnemyShotTime++;
                if (EnemyShotTime > 20) EnemyCanShot = true;
            }
        }
    }
}
