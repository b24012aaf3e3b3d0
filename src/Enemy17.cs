/*
 * Enemy that moves down toward Y 250 and fires red laser volleys inside its start/stop window. One
 * second after stop (timer past (stop + 1) * 60) it dives at the player's position, read at that
 * moment. The point field selects the phase: 0 descends and waits, 1 dives at a target at or
 * below, and 2 dives at a target above. During the dive it recomputes a unit vector toward the
 * captured point each Update and moves 10 along it; once it passes the target's Y it keeps the
 * last vector at speed 5. It marks itself dead after 550 Updates, wherever it is.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

namespace WindowsGame1
{
    class Enemy17 : Character
    {
        private const float ENEMY_SPEED_X = 1.0f;
        private const float ENEMY_SPEED_Y = 2.0f;

        private int time;

        private float start;
        private float stop;

        private Vector2 shotPosition;

        private int point;

        private Vector2 playerPosition;
        /// <summary>
        /// These hold the dive's working values: a and b are the Y and X distances to the target,
        /// c2 and c are the squared and plain distance, and y and x are the unit direction that
        /// stays in use after the target's Y is passed.
        /// </summary>
        float a, b, c, c2, x, y;
        Character player;

        public Enemy17(Vector2 position, float start, float stop, Character player) :
            base("enemy06", new Vector2(32.0f, 32.0f), 15, 1, 8.0f, 0, (int)CharacterStatus.ALIVE)
        {
            this.position = position;
            this.start = start;
            this.stop = stop;
            point = 0;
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

            if (timer > 550)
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
            switch (point)
            {
                case 0:
                    // Y moves in steps of 2, so a whole, even spawn Y stops exactly at 250. From Y
                    // 1 it stops at 251.
                    if (position.Y < 250)
                    {
                        position.Y += 2.0f;
                    }
                    // For example, stop 4 sets the threshold to 300 Updates. point leaves 0 in the
                    // same call, so the player position is read only once.
                    if (timer > (stop+1) * time)
                    {
                        playerPosition = player.GetPosition();
                        if (playerPosition.Y >= position.Y)
                        {
                            point = 1;
                        }
                        else
                        {
                            point = 2;
                        }
                    }
                    break;

                case 1:
                        // In case 1, a is zero or positive, so y points down. This branch stops
                        // matching once the enemy moves below the captured Y.
                        if (playerPosition.Y >= position.Y)
                        {
                            a = (playerPosition.Y - position.Y);
                            b = (playerPosition.X - position.X);
                            c2 = a * a + b * b;
                            c = (float)Math.Sqrt(c2);
                            y = a / c;
                            x = b / c;

                            // This moves 10 units along the unit vector. For example, from (0, 0)
                            // toward (30, 40) the distance is 50, so x = 0.6, y = 0.8, and the
                            // step is (6, 8).
                            position.X += x * 10;
                            position.Y += y * 10;
                        }
                        else
                        {
                            // Past the target's Y, x and y keep their last values, so the enemy
                            // carries on in the same direction at 5 per Update.
                            position.Y += y * 5;
                            position.X += x * 5;
                        }
                    break;

                case 2:
                        // Case 2 mirrors case 1 for a target above: a is zero or negative, so y
                        // points up until the enemy rises past the captured Y.
                        if (playerPosition.Y <= position.Y)
                        {
                            a = (playerPosition.Y - position.Y);
                            b = (playerPosition.X - position.X);
                            c2 = a * a + b * b;
                            c = (float)Math.Sqrt(c2);
                            y = a / c;
                            x = b / c;

                            position.X += x * 10;
                            position.Y += y * 10;
                        }
                        else
                        {
                            position.Y += y * 5;
                            position.X += x * 5;
                        }
                    break;
            }
        }

        private void EnemyShot()
        {
            if (EnemyCanShot)
            {
                shotPosition = position;

                // Eleven shots are added per volley, indices 0 to 10. All receive the
                // playerPosition field, which stays the zero vector throughout the window because
                // it is first read after stop + 1.
                for (int i = 0; i <= 10; i++)
                {
                    enemyShots.Add(new EnemyShot(shotPosition, EnemyShotStatus.REDLAZER, playerPosition, i));
                }

                EnemyCanShot = false;
                EnemyShotTime = 0;
            }
            else
            {
                EnemyShotTime++;

                // After a volley, 31 counting calls pass before re-arming, so volleys are 32 calls
                // apart inside the window.
                if (EnemyShotTime > 30)
                {
                    EnemyCanShot = true;
                }
            }
        }
    }
}
