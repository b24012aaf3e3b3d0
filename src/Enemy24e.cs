/*
 * Runs an enemy that slides in from a side, holds, and fires pairs of shots during a timed window
 * before sinking off. EnemyMove sets the position by region and sets the enemy's own EnemyShotFlag
 * while Y is under 50. EnemyShot reads that flag and the player's current position to pick one of
 * four shot kinds. Update ticks the timer, moves, fires while the enemy is alive and the timer is
 * in [start × 60, stop × 60), then updates and prunes the shots. This class never marks itself
 * done by position.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace WindowsGame1
{
    class Enemy24e : Character
    {
        private const float ENEMY_SPEED_X = 2.0F;
        private const float ENEMY_SPEED_Y = 2.0F;
        private int time;
        private float start;
        private float stop;
        private Vector2 shotPosition;
        /// <summary>
        /// Heading for the sideways slide, π/4 rad, so each slide step moves about 1.41 on each
        /// axis (2 × cos 45°).
        /// </summary>
        private float angle;
        private Vector2 playerPosition;
        private Character player;

        public Enemy24e(Vector2 position, float start, float stop, Character player) :
            base("enemy01", new Vector2(32, 32), 15, 1, 20, 0, 1)
        {
            this.position = position;
            this.start = start;
            this.stop = stop;
            this.player = player;
            angle = (float)Math.PI / 4;
            timer = 0;
            time = 60;
            this.EnemyCanShot = true;
            this.enemyShots.Clear();
        }
        public override void Initialize()
        { 
        }
        public override void Update()
        {
            timer++;
            this.EnemyMove();
            if (EnemyDead == false && timer >= start * time && timer < stop * time)
            {
                this.EnemyShot();
            }
            foreach (Character shot in enemyShots)
            {
                shot.Update();
            }
            enemyShots.RemoveAll(character => character.IsDead());
        }
        public override void Draw(Renderer renderer)
        {
            if (EnemyDead == false)
            {
                renderer.DrawTexture(name, position - halfSize);
            }
            foreach (Character eShot in enemyShots)
            {
                eShot.Draw(renderer);
            }
        }

        public void EnemyMove()
        {
            // While Y is under 50 it descends 2 per tick (the inner under-100 test always holds
            // there) and sets EnemyShotFlag to 1. This class never sets the flag back, so an enemy
            // that spends any tick with Y under 50 keeps using the Y-based shot choice.
            switch (position.Y < 50)
            {
                case true:
                    if (position.Y < 100) position.Y += ENEMY_SPEED_Y;
                    EnemyShotFlag = 1;
                    break;
                case false:
                    // Once Y is 50 or more, X decides the slide. From X 100 or less it steps right
                    // and down, and from X 600 or more it steps left and down, each stopping on
                    // the first step that crosses the bound; between those bounds X holds. From X
                    // 40 the slide takes 43 steps (40 + 43 × 1.414 ≈ 100.8).
                    switch (position.X < 350)
                    {
                        case true:
                            if (position.X <= 100)
                            {
                                position.X += ENEMY_SPEED_X * (float)Math.Cos(angle);
                                position.Y += ENEMY_SPEED_Y * (float)Math.Sin(angle);
                            }
                            break;
                        case false:
                            if (position.X >= 600)
                            {
                                position.X -= ENEMY_SPEED_X * (float)Math.Cos(angle);
                                position.Y += ENEMY_SPEED_Y * (float)Math.Sin(angle);
                            }
                            break;
                    }
                    // After timer passes (stop + 2) × 60, two units past the end of the firing
                    // window, it sinks 2 per tick on top of any slide step.
                    if (timer > (stop + 2) * time)
                    {
                        position.Y += ENEMY_SPEED_Y;
                    }
                    break;
            }
        } 

        /// <summary>
        /// Each volley is two shots, with indices 0 and 1. With EnemyShotFlag 0 the kind follows X:
        /// 77 when the player's X is at or past the enemy's, else 78. With any other flag it
        /// follows Y: 79 when the player's Y is at or past the enemy's, else 80. The cooldown
        /// re-arms after EnemyShotTime passes 8, giving a volley every 10 calls.
        /// </summary>
        private void EnemyShot()
        {
            if (EnemyCanShot == true)
            {
                this.shotPosition = this.position;
                playerPosition = player.GetPosition();
                switch (EnemyShotFlag)
                {
                    case 0:
                        switch (playerPosition.X >= position.X)
                        {
                            case true:
                                for (int i = 0; i <= 1; i++)
                                {
                                    enemyShots.Add(new EnemyShot(shotPosition, 77, this.playerPosition, i));
                                }
                                break;
                            case false:
                                for (int i = 0; i <= 1; i++)
                                {
                                    enemyShots.Add(new EnemyShot(shotPosition, 78, this.playerPosition, i));
                                }
                                break;
                        }
                        break;
                    default:
                        switch (playerPosition.Y >= position.Y)
                        {
                            case true:
                                for (int i = 0; i <= 1; i++)
                                {
                                    enemyShots.Add(new EnemyShot(shotPosition, 79, this.playerPosition, i));
                                }
                                break;
                            case false:
                                for (int i = 0; i <= 1; i++)
                                {
                                    enemyShots.Add(new EnemyShot(shotPosition, 80, this.playerPosition, i));
                                }
                                break;
                        }
                        break;
                }
                EnemyCanShot = false;
                EnemyShotTime = 0;
            }
            else
            {
                EnemyShotTime++;
                if (EnemyShotTime > 8)
                {
                    EnemyCanShot = true;
                }
            }
        }
    }
}
