/*
 * Enemy that drops in, slides left toward a column set by LineX while firing at the player, then
 * falls off the bottom and is marked dead past Y 701. Update advances the timer, moves, and fires
 * only between start and stop, counted at 60 frames each. It then updates and prunes its shots.
 * Draw keeps drawing shots after the body is gone.
 */
using Microsoft.Xna.Framework;

namespace WindowsGame1
{
    class Enemy18e : Character
    {
        private const float ENEMY_SPEED_X = 1.0f;
        private const float ENEMY_SPEED_Y = 2.0f;
        private int time;
        private float start, stop;
        private Vector2 shotPosition;
        private int point;
        private int LineX;
        private Vector2 playerPosition;
        private Character player;

        public Enemy18e(Vector2 position, float start, float stop, int LineX, Character player)
            : base("enemy01", new Vector2(32, 32), 15, 1, 10, 0, 1)
        {
            this.position = position;
            this.start = start;
            this.stop = stop;
            point = 0;
            this.LineX = LineX;
            this.player = player;
            timer = 0;
            time = 60;
            EnemyCanShot = true;
            enemyShots.Clear();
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

            if (position.Y > 701)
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
            // point is the leg: 0 drops at 3 per frame until Y exceeds 150, 1 slides sideways, and
            // 2 falls at ENEMY_SPEED_Y.
            switch (point)
            {
                case 0:
                    position.Y += 3;
                    if (position.Y > 150)
                    {
                        point = 1;
                    }
                    break;
                case 1:
                    // The comparison is exact, so the slide halts only if X lands on LineX + 66;
                    // from X 300 with LineX 200 it stops at 266 after 17 frames.
                    if (position.X != LineX + 66)
                    {
                        position.X -= 2;
                    }
                    // The enemy leaves two seconds after the firing window closes: with stop 3,
                    // that is once timer exceeds 300.
                    if (timer > (stop + 2) * time)
                    {
                        point = 2;
                    }
                    break;
                case 2:
                    position.Y += ENEMY_SPEED_Y;
                    break;
            }
        }

        private void EnemyShot()
        {
            if (EnemyCanShot)
            {
                shotPosition = position;
                playerPosition = player.GetPosition();
                // Screen Y grows downward, so this branch covers a player level with or below the
                // enemy and uses kind 74; kind 75 is used for a player above it.
                if (playerPosition.Y >= position.Y)
                {
                    // Each volley adds two shots, indexed 0 and 1.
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
                EnemyShotTime++;
                // EnemyShotTime counts 1 to 9 before the next volley, so volleys are 10 frames
                // apart.
                if (EnemyShotTime > 8)
                {
                    EnemyCanShot = true;
                }
            }
        }
    }
}
