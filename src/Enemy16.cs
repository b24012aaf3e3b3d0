/*
 * Enemy that slides right 4 units per Update toward X 700 minus LineX, then switches to falling 2
 * units per Update. Its firing is gated by the shared Timer.gameTime reaching 1590 (53.0 * 3 * 10)
 * rather than by its own timer. Each volley adds 13 fireball shots, each given an index from 0 to
 * 12. The point field holds the movement phase. Shots live in the inherited list, which Update
 * advances and then prunes.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

namespace WindowsGame1
{
    class Enemy16 : Character
    {
        private const float ENEMY_SPEED_X = 1.0f;
        private const float ENEMY_SPEED_Y = 2.0f;

        private int time;

        private float start;
        private float stop;

        private Vector2 shotPosition;

        private int point;

        private int LineX;

        private Character player;
        private Vector2 playerPosition;

        public Enemy16(Vector2 position, float start, float stop, int LineX, Character player) :
            base("enemy05", new Vector2(32.0f, 32.0f), 15, 1, 8.0f, 0, (int)CharacterStatus.ALIVE)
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
            // The fireballs are handed this zero vector as their player position; nothing in this
            // class updates it afterwards.
            playerPosition = new Vector2(0,0);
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
                // Because this check reads the shared game clock, an Enemy16 created after
                // gameTime has passed 1590 fires on its very first Update.
                if (Timer.gameTime >= 53.0 * 3 * 10) 
                {
                    EnemyShot();
                }
            }

            if (position.Y > 701)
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
                    // Exact float compare: the enemy stops only if 700 minus LineX is reached by
                    // steps of 4 from the spawn X, otherwise it keeps going.
                    if (position.X != 700 - LineX)
                    {
                        // For example, spawn X 100 with LineX 200 gives a target of 500, which is
                        // reached after 100 Updates; X then holds there.
                        position.X+=4.0f;
                    }
                    // Starts dropping three seconds after stop, and is removed past Y 701.
                    if (timer > (stop + 3) * time)
                    {
                        // Phase 1 never switches back to 0, so once the fall starts it continues
                        // until removal.
                        point = 1;
                    }
                    break;

                case 1:
                    position.Y += 2;
                    break;

            }
        }

        private void EnemyShot()
        {
            if (EnemyCanShot)
            {
                shotPosition = position;

                // Thirteen shots are added in one call, all from the same position, each told its
                // index from 0 to 12.
                for (int i = 0; i <= 12; i++)
                {
                    enemyShots.Add(new EnemyShot(shotPosition, EnemyShotStatus.FIREBALL, playerPosition, i));
                }

                EnemyCanShot = false;
                EnemyShotTime = 0;
            }
            else
            {
                EnemyShotTime++;

                // After a volley, 1001 counting calls pass before re-arming, so volleys are 1002
                // calls apart.
                if (EnemyShotTime > 1000)
                {
                    EnemyCanShot = true;
                }
            }
        }
    }
}
