/*
 * An enemy that follows a three-stage path chosen by point and fires one player-aimed shot on a
 * short cooldown while its frame counter is inside a start–stop window of 60-frame units. Update
 * moves it, fires, removes it once it passes Y 3776, then updates and prunes its shots. Draw keeps
 * drawing the shots after EnemyDead hides the body.
 */
using Microsoft.Xna.Framework;

namespace WindowsGame1
{
    class Enemy09 : Character
    {
        private int point;
        private int time;
        private float start;
        private float stop;
        private Vector2 shotPosition;
        private Character player;
        private Vector2 playerPosition;

        public Enemy09(Vector2 position, float start, float stop, Character player)
            : base("enemy03", new Vector2(32, 32), 15, 1, 3, 0, 1)
        {
            this.position = position;
            this.start = start;
            this.stop = stop;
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
                // With start 2 and stop 4 the window covers frames 120 to 239; outside it
                // EnemyShot is not called, so the cooldown does not advance either.
                if (timer >= start * time && timer < stop * time)
                {
                    EnemyShot();
                }
            }

            if (position.Y > 3776)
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
            // point only advances 0 to 1 to 2. Stage 0 falls 4 per frame until Y reaches 250.
            // Stage 1 slides left 4 and down 1 per frame until X is 350 or less. Stage 2 falls 4
            // per frame with no further change.
            switch (point)
            {
                case 0:
                    position.Y += 4;
                    if (position.Y >= 250)
                    {
                        point = 1;
                    }
                    break;

                case 1:
                    position.Y += 1;
                    position.X += -4;
                    if (position.X <= 350)
                    {
                        point = 2;
                    }
                    break;

                case 2:
                    position.Y += 4;
                    break;
            }
        }

        private void EnemyShot()
        {
            if (EnemyCanShot)
            {
                shotPosition = position;

                // The target is read afresh for each shot. The shot kind depends on whether the
                // player is level with or below the enemy (equal or larger Y) or above it, and the
                // player position is passed to the shot.
                playerPosition = player.GetPosition();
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
                EnemyShotTime += 1;
                // Re-arms above 8, so one shot leaves every 10 frames while the window is open:
                // the firing call, then 9 counting calls.
                if (EnemyShotTime > 8)
                {
                    EnemyCanShot = true;
                }
            }
        }
    }
}
