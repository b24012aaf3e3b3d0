/*
 * Five boolean flags select the legs, and EnemyMove adds the step of every flag that is on. Each
 * zone check switches one flag off and the next one on. The legs run right; down-left at 36
 * degrees; up-right at 72; down-right at 72; then up-left at 36 back into the first zone. Zones
 * switch legs only while timer is below (stop + 2) * 60; after that the current leg runs on until
 * X leaves -750..750. Every 405 Updates, each shot still in flight gets EnemyShotFlag set to 1.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

namespace WindowsGame1
{
    /// <summary>
    /// Runs a five-leg path that turns at set screen zones, firing on a short cycle inside its
    /// window; removed past X 750 or -750.
    /// </summary>
    class Enemy27 : Character
    {
        private const float ENEMY_SPEED_X = 5.0f;
        private const float ENEMY_SPEED_Y = 5.0f;

        int time;

        float start;
        float stop;

        Vector2 shotPosition;

        float angle;

        bool move1;
        bool move2;
        bool move3;
        bool move4;
        bool move5;

        private Vector2 playerPosition;
        Character player;

        public Enemy27(Vector2 position, float start, float stop, Character player) :
            base("enemy03", new Vector2(32.0f, 32.0f), 15, 1, 15.0f, 0, (int)CharacterStatus.ALIVE)
        {
            this.position = position;
            this.start = start;
            this.stop = stop;

            // Legs 2, 3 and 5 set their own angle. Leg 4 uses whatever value leg 3 left behind.
            angle = MathHelper.Pi / 5;
            move1 = true;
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

            if (EnemyDead == false)
            {
                if (timer >= start * time && timer < stop * time)
                {
                    EnemyShot();
                }
            }

            if (position.X > 750 || position.X < -750)
            {
                isDead = true;
            }

            foreach (Character character in enemyShots)
            {
                character.Update();
            }

            // time * 6 + 45 = 405, so on timer 405, 810 and so on, the flag is set on each shot
            // after that shot's Update for the frame.
            if (timer % (time * 6 + 45) == 0)
            {
                foreach (Character character in enemyShots)
                {
                    character.EnemyShotFlag = 1;
                }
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
            if (move1)
            {
                position.X += ENEMY_SPEED_X;
            }
            if (move2)
            {
                // Pi / 5 is 36 degrees, so each Update moves about (-4.05, +2.94).
                angle = MathHelper.Pi / 5;

                position.X -= ENEMY_SPEED_X * (float)Math.Cos(angle);
                position.Y += ENEMY_SPEED_Y * (float)Math.Sin(angle);

            }
            if (move3)
            {
                angle = MathHelper.Pi * 2 / 5;

                position.X += ENEMY_SPEED_X * (float)Math.Cos(angle);
                position.Y -= ENEMY_SPEED_Y * (float)Math.Sin(angle);
            }

            // Leg 4 sets no angle and reuses 2 * Pi / 5 from leg 3, moving about (+1.55, +4.76)
            // per Update.
            if (move4)
            {
                position.X += ENEMY_SPEED_X * (float)Math.Cos(angle);
                position.Y += ENEMY_SPEED_Y * (float)Math.Sin(angle);
            }
            if (move5)
            {
                angle = MathHelper.Pi / 5;
                position.X -= ENEMY_SPEED_X * (float)Math.Cos(angle);
                position.Y -= ENEMY_SPEED_Y * (float)Math.Sin(angle);
            }

            // For example, stop 5 keeps the zone checks active while timer is below 420.
            if (timer < (stop + 2) * time)
            {
                // The checks run in this order each Update. This first one hands leg 5 back to leg
                // 1 when the enemy reaches X ≤ 185 and Y ≤ 200.
                if (position.X <= 185 && position.Y <= 200)
                {
                    move5 = false;
                    move1 = true;
                }

                if (position.X >= 550 && position.Y <= 200)
                {
                    move1 = false;
                    move2 = true;
                }

                if (position.X <= 250 && position.Y >= 400)
                {
                    move2 = false;
                    move3 = true;
                }
                if (position.X >= 350 && position.Y <= 100)
                {
                    move3 = false;
                    move4 = true;
                }
                if (position.X >= 460 && position.Y >= 400)
                {
                    move4 = false;
                    move5 = true;
                }
            }


        }

        private void EnemyShot()
        {
            if (EnemyCanShot)
            {
                
                    shotPosition = position;

                    // A Y of 260 or less picks KUROTURUAMI, and a larger Y picks Ami. Neither shot
                    // receives a player position.
                    if (260 >= position.Y)
                    {
                        enemyShots.Add(new EnemyShot(shotPosition, EnemyShotStatus.KUROTURUAMI));
                    }
                    else
                    {
                        enemyShots.Add(new EnemyShot(shotPosition, EnemyShotStatus.Ami));


                    }
                EnemyCanShot = false;
                    EnemyShotTime = 0;
                
                
            }
            else
            {
                EnemyShotTime++;

                // After a shot, 4 counting calls pass before re-arming, so a shot leaves every 5
                // calls inside the window.
                if (EnemyShotTime > 3)
                {
                    EnemyCanShot = true;
                }
            }
        }
    }
}
