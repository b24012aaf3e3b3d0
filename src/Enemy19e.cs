/*
 * An enemy that falls in, slides right toward a column set by positionX, and waits there until two
 * units of 60 frames past its firing window before falling out. While the frame counter is inside
 * the window it fires a pair of player-aimed shots on a cooldown. Its shots keep updating and
 * being drawn after EnemyDead hides the body.
 */
using Microsoft.Xna.Framework;

namespace WindowsGame1
{
    class Enemy19e : Character
    {
        const float ENEMY_SPEED = 2;
        private int point;
        private int time;
        private float start;
        private float stop;
        private Vector2 shotPosition;
        private int LineX;
        private Vector2 playerPosition;
        private Character player;

        public Enemy19e(Vector2 position, float start, float stop, int positionX, Character player)
            :base("enemy01", new Vector2(32,32), 15, 1, 10, 0, 1)
        {
            this.position = position;
            this.start = start;
            this.stop = stop;
            LineX = positionX;
            this.player = player;
            point = 0;
            timer = 0;
            time = 60;
            EnemyCanShot = true;
            enemyShots.Clear();
        }

        public override void Initialize()     //初期化
        {
        }

        public override void Update()
        {
            timer++;

            EnemyMove();

            if (!EnemyDead)
            {
                if (timer >= start * time && timer < stop * time)
                {
                    EnemyShot();
                }
            }

            // It is removed only after falling past Y 701. Its shots keep updating until then,
            // even after EnemyDead.
            if (position.Y > 701)
            {
                isDead = true;
            }

            foreach (var enemyShot in enemyShots)
            {
                enemyShot.Update();
            }

            enemyShots.RemoveAll((Character character) => { return character.IsDead(); });
        }

        public override void Draw(Renderer renderer)
        {
            if (!EnemyDead)
            {
                renderer.DrawTexture(name, position - halfSize);
            }
            foreach (var enemyShot in enemyShots)
            {
                enemyShot.Draw(renderer);
            }
        }

        public void EnemyMove()
        {
            switch (point)
            {
                case 0:
                    position.Y += 3;
                    // Entry falls 3 per frame; from Y 0 the enemy passes 150 on frame 51 and
                    // switches to the sliding stage.
                    if (position.Y > 150)
                    {
                        point = 1;
                    }
                    break;

                case 1:
                    // The column target is 634 - LineX, and X changes by 2 per frame until it
                    // equals the target. For example, from X 100 with LineX 34 the target is 600,
                    // reached after 250 frames.
                    if (position.X != 634 - LineX)
                    {
                        position.X += ENEMY_SPEED;
                    }
                    // Leaving is timed, not positional. With stop 5 the last possible shot is at
                    // frame 299, and the enemy starts falling at frame 421.
                    if(timer > (stop + 2) * time)
                    {
                        point = 2;
                    }
                    break;

                case 2:
                    position.Y += ENEMY_SPEED;
                    break;
            }
        }

        private void EnemyShot()
        {
            if (EnemyCanShot)
            {
                shotPosition = position;
                playerPosition = player.GetPosition();
                // Both shots share the same start and target and differ only by the index i (0 and
                // 1). Kind 74 is used when the player is level with or below the enemy, and 75
                // when above.
                if (playerPosition.Y >= position.Y)
                {
                    for (int i = 0; i <= 1; i++)
                    {
                        enemyShots.Add(new EnemyShot(shotPosition, 74, playerPosition, i));
                    }
                }
                else
                {
                    for (int i = 0; i <= 1; i++)
                    {
                        enemyShots.Add(new EnemyShot(shotPosition, 75, playerPosition, i));
                    }
                }

                EnemyCanShot = false;

                EnemyShotTime = 0;
            }
            else
            {
                EnemyShotTime += 1;
                // Re-arms above 8, so one pair leaves every 10 frames inside the window.
                if (EnemyShotTime > 8)
                {
                    EnemyCanShot = true;
                }
            }
        }
    }
}
