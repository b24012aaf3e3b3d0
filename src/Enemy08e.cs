/*
 * Drives one enemy that follows a fixed three-leg path and fires single shots aimed using the
 * player's position during a timed window. Update moves it, fires while the window is open,
 * retires it past a Y limit, and then updates and prunes its shots. EnemyMove advances the leg
 * index held in point. EnemyShot reads the player reference passed to the constructor.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace WindowsGame1
{
    class Enemy08e : Character
    {
        int point;
        int time;
        float start;
        float stop;
        Vector2 shotPosition;
        Character player;
        Vector2 playerPosition;

        public Enemy08e(Vector2 position,float start,float stop,Character player)
            : base("enemy03", new Vector2(32.0f, 32.0f), 15, 1, 3.0f, 0, 1)
        {
            this.position = position;
            this.start = start;
            this.stop = stop;
            this.player = player;

            // point selects the current leg of the path and only moves forward, from 0 to 1 to 2.
            this.point = 0;
            this.timer = 0;
            this.time = 60;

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
            // Shots are allowed for timer values from start*60 up to, but not including, stop*60,
            // and the cooldown counter advances only inside that range.
            if (!EnemyDead && timer >= start * time && timer < stop * time)
            {
                this.EnemyShot();
            }
            
                if (position.Y > 3776.0f)
                {
                    this.isDead = true;
                }
            
            foreach (Character Shot in enemyShots)
            {
                Shot.Update();
            }
            enemyShots.RemoveAll(character => character.IsDead());
        }

        public override void Draw(Renderer renderer)
        {
            if (!EnemyDead)
            {
                renderer.DrawTexture(name, position - halfSize);
            }
            foreach (Character Shot in enemyShots)
            {
                Shot.Draw(renderer);
            }
        }

        public void EnemyMove()
        {
            switch (this.point)
            {
                case 0:
                    this.position.Y += 4.0f;
                    // Leg 0 falls 4 per frame, so from Y 10 this reaches 250 on the 60th update.
                    if (this.position.Y >= 250.0f)
                    {
                        this.point = 1;
                    }
                    break;

                case 1:
                    this.position.Y += 1.0f;
                    this.position.X += 4.0f;
                    // Leg 1 moves right 4 and down 1 per frame, so from X 150 it takes 50 updates
                    // and drops 50 in Y along the way.
                    if (this.position.X >= 350.0f)
                    {
                        this.point = 2;
                    }
                    break;

                case 2:
                    this.position.Y += 4.0f;
                    break;
            }
        }

        void EnemyShot()
        {
            if (this.EnemyCanShot)
            {
                shotPosition = position;
                playerPosition = player.GetPosition();
                // The below variant is chosen when the player's Y is at or past the enemy's,
                // otherwise the upper one; both receive the player's position.
                if (playerPosition.Y >= this.position.Y)
                {
                    enemyShots.Add(new EnemyShot(shotPosition, EnemyShotStatus.BUTTERFLY_RIGHT_BELOW, playerPosition));
                }
                else
                {
                    enemyShots.Add(new EnemyShot(shotPosition, EnemyShotStatus.BUTTERFLY_RIGHT_UPPER, playerPosition));
                }
                this.EnemyCanShot = false;

                this.EnemyShotTime = 0;
            }
            else
            {
                this.EnemyShotTime++;

                // With a limit of 25, a new shot fires every 27 calls inside the window.
                if (this.EnemyShotTime > 25)
                {
                    this.EnemyCanShot = true;
                }
            }
        }
    }
}
