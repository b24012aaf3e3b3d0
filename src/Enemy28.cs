/*
 * Enemy that homes toward the player position captured once in its constructor, with each step
 * scaled by a slowly changing cos/sin factor. Inside its start/stop window it fires a pair of pink
 * laser shots on a cooldown. While the enemy is above the captured Y, EnemyMove recomputes the
 * unit direction each Update. Once the enemy is level with or below that Y, the last direction
 * repeats at a flat 5 per Update. It marks itself dead after 650 Updates.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

namespace WindowsGame1
{
    class Enemy28 : Character
    {
        private const float ENEMY_SPEED_X = 2.0f;
        private const float ENEMY_SPEED_Y = 2.0f;

        private int time;

        private float start;
        private float stop;

        private Vector2 shotPosition;

        float angle;

        private Vector2 playerPosition;
        float a, b, c, c2, x, y;
        Character player;

        public Enemy28(Vector2 position, float start, float stop, Character player) :
            base("enemy08", new Vector2(32.0f, 32.0f), 18, 1, 5.0f, 0, (int)CharacterStatus.ALIVE)
        {
            this.position = position;

            // The target is fixed at spawn time, so later player movement does not change it.
            playerPosition = player.GetPosition();

            this.start = start;
            this.stop = stop;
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

            if (EnemyDead == false)
            {
                if (timer >= start * time && timer < stop * time)
                {
                    EnemyShot();
                }
            }

            if (timer > 650)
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
            // angle grows 0.01 per Update, and angle * 3.14 / 60 is only about 0.34 at Update 650.
            // Over the enemy's life, the X factor therefore rises from 0 to about 0.33 and the Y
            // factor falls from 1 to about 0.94.
            angle += 0.01f;
            // If the enemy starts at or below the captured Y, x and y are still 0, so it stays in
            // place.
            if (position.Y >= playerPosition.Y)
            {
                position.X += x * 5;
                position.Y += y * 5;
            }
            else
            {
                // a and b are the Y and X distances to the target and c is their length. y and x
                // form the unit direction that the other branch keeps reusing.
                a = ( playerPosition.Y - position.Y );
                b = ( playerPosition.X - position.X );
                c2 = a * a + b * b;
                c = (float)Math.Sqrt(c2);
                y = a / c;
                x = b / c;
                position.Y += y * 5 * (float)(Math.Cos(angle * 3.14F / 60));
                position.X += x * 5 * (float)(Math.Sin(angle * 3.14F / 60));
            }



        }

        private void EnemyShot()
        {
            if (EnemyCanShot)
            {
                shotPosition = position;

                // Both shots start from the same copy of the position and take no player position.
                enemyShots.Add(new EnemyShot(shotPosition, EnemyShotStatus.PINKLAZER_BELOW_TWO));
                enemyShots.Add(new EnemyShot(shotPosition, EnemyShotStatus.PINKLAZER_BELOW_THREE));

                EnemyCanShot = false;
                EnemyShotTime = 0;
            }
            else
            {
                EnemyShotTime++;

                // After a pair, 31 counting calls pass before re-arming, so pairs leave every 32
                // calls inside the window.
                if (EnemyShotTime > 30)
                {
                    EnemyCanShot = true;
                }
            }
        }
    }
}
