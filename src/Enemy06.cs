/*
 * Enemy that slides diagonally down and to the left, its leftward speed growing whenever Y lands
 * exactly on a multiple of 100. Inside its start/stop window it fires a four-shot laser burst on a
 * cooldown. Update moves it, fires, then advances and prunes the shots in the inherited list, and
 * marks the enemy dead once X drops below -3200. Draw hides the body while EnemyDead is set but
 * still draws the shots.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

namespace WindowsGame1
{
    class Enemy06 : Character
    {
        private const float ENEMY_SPEED_X = -1.0f;
        private const float ENEMY_SPEED_Y = 2.0f;

        private float enemySpeedX;
        private float enemySpeedY;

        private int time;

        private float start;
        private float stop;

        private Vector2 shotPosition;

        private Character player;
        private Vector2 playerPosition;

        public Enemy06(Vector2 position, float start, float stop, Character player) :
            base("enemy02", new Vector2(32.0f, 32.0f), 15, 1, 3.0f, 0, (int)CharacterStatus.ALIVE)
        {
            this.position = position;
            this.start = start;
            this.stop = stop;

            // The working speeds are copied from the constants so that EnemyMove can change the X
            // speed while the constants stay fixed.
            enemySpeedX = ENEMY_SPEED_X;
            enemySpeedY = ENEMY_SPEED_Y;

            timer = 0;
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

            if (position.X < -3200)
            {
                isDead = true;
            }

            foreach (Character character in enemyShots)
            {
                character.Update();
            }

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
            position.X += enemySpeedX;
            position.Y += enemySpeedY;

            // This is an exact float check. Y grows by 2 per Update, so with a whole, even spawn Y
            // it passes a multiple of 100 every 50 Updates. For example, from Y 0, Y 100 on Update
            // 50 makes the X speed -1.5, and Y 200 makes it -2.0. With an odd or fractional spawn
            // Y the check never matches.
            if (position.Y % 100 == 0)
            {
                enemySpeedX -= 0.5f;
            }
        }

        private void EnemyShot()
        {
            if (EnemyCanShot)
            {
                shotPosition = position;

                playerPosition = player.GetPosition();

                // All four shots start from the same copy of the enemy position and receive the
                // same player position; only their status differs.
                enemyShots.Add(new EnemyShot(shotPosition, EnemyShotStatus.YELLOWLAZER_FOUR, playerPosition));         //「右」
                enemyShots.Add(new EnemyShot(shotPosition, EnemyShotStatus.YELLOWLAZER_BELOW_FOUR, playerPosition));   //「右下」
                enemyShots.Add(new EnemyShot(shotPosition, EnemyShotStatus.YELLOWLAZER_LEFT_BELOW, playerPosition)); //「左下」 
                enemyShots.Add(new EnemyShot(shotPosition, EnemyShotStatus.YELLOWLAZER_BELOW_TWO, playerPosition));   //「下」   

                EnemyCanShot = false;
                EnemyShotTime = 0;
            }
            else
            {
                EnemyShotTime++;

                // After a burst, calls 2 to 22 count EnemyShotTime up to 21, and call 22 re-arms,
                // so bursts leave every 22 calls inside the window.
                if (EnemyShotTime > 20)
                {
                    EnemyCanShot = true;
                }
            }
        }

    }
}
