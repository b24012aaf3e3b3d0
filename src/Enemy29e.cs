/*
 * A stationary enemy that grows every frame and, during its firing window, fires single shots from
 * just above its centre every five frames. Update advances the timer, fires, updates its shots,
 * grows its scale and collision size, and prunes dead shots. Draw scales the sprite around its
 * position.
 */
using Microsoft.Xna.Framework;

namespace WindowsGame1
{
    class Enemy29e : Character
    {
        private const float ENEMY_SPEED_X = 2.0f;
        private const float ENEMY_SPEED_Y = 2.0f;
        private int time;
        private float scale = 1f;
        private float start, stop;
        private Vector2 shotPosition;
        private Vector2 playerPosition;
        private Character player;
        /// <summary>
        /// This counter is passed to each shot and rises 0, 1, 2 and so on.
        /// </summary>
        private int i;

        public Enemy29e(Vector2 position, float start, float stop, Character player)
            : base("enemy02", new Vector2(32, 32), 15, 1, 35, 0, 1)
        {
            this.position = position;
            this.start = start;
            this.stop = stop;
            this.player = player;
            timer = 0;
            time = 60;
            EnemyCanShot = true;
            enemyShots.Clear();
            playerPosition = new Vector2(0, 0);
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

            if (position.X > 750)
            {
                isDead = true;
            }

            foreach (var character in enemyShots)
            {
                character.Update();
            }

            // timer is a whole number on every frame, so this test always passes: after 60 frames
            // scale is 2.5 and collision size has grown by 24.
            if (timer % 0.5 == 0)
            {
                scale += 0.025f;
                collisionSize += 0.4;
            }

            // This runs after the growth step, so a dead enemy ends each frame with zero collision
            // size.
            if (EnemyDead)
            {
                collisionSize = 0;
            }

            enemyShots.RemoveAll(character => character.IsDead());
        }

        public override void Draw(Renderer renderer)
        {
            if (!EnemyDead)
            {
                // Subtracting scale times 16, half of the scaled 32-pixel size, offsets the
                // top-left so the growing sprite stays around position.
                renderer.DrawScall(name, position - new Vector2(scale * 16, scale * 16), scale);
            }
            foreach (var character in enemyShots)
            {
                character.Draw(renderer);
            }
        }

        public void EnemyMove()
        {

        }

        private void EnemyShot()
        {
            if (EnemyCanShot)
            {
                shotPosition = position;
                shotPosition.Y -= 10;

                // The position argument is playerPosition, which this class only ever sets to (0,
                // 0).
                enemyShots.Add(new EnemyShot(shotPosition, 84, playerPosition, i));
                i++;

                EnemyCanShot = false;
                EnemyShotTime = 0;
            }
            else
            {
                EnemyShotTime++;
                // EnemyShotTime counts 1 to 4 before the next shot, giving one shot every five
                // frames.
                if (EnemyShotTime > 3)
                {
                    EnemyCanShot = true;
                }
            }
        }
    }
}
