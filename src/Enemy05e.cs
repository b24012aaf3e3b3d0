/*
 * Runs a small enemy that slides left 4 pixels per frame and, between start and stop seconds of
 * its own timer, fires one shot at a time aimed by the player's vertical side. Update moves the
 * enemy, fires, retires it once X passes -1200, then updates and prunes the shots it owns. Draw
 * shows the sprite only while alive but always draws the shots.
 */
using Microsoft.Xna.Framework;

namespace WindowsGame1
{
    class Enemy05e : Character
    {
        private int time;                    //フレーム数を把握
        private float start;                //弾発射開始秒数
        private float stop;                    //発射停止秒数
        private Vector2 shotPosition;        //弾発射位置

        private Character player;            //プレイヤーを引っ張る用
        private Vector2 playerPosition;        //プレイヤー位置

        public Enemy05e(Vector2 position, float start, float stop, Character player) : base("enemy07", new Vector2(32, 32), 15, 1, 2, 0, 1)
        {
            this.position = position;
            this.start = start;
            this.stop = stop;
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
                // The window is start * 60 ≤ timer < stop * 60. With start 1 and stop 3 that is
                // frames 60–179, where the 18-call cooldown gives shots at 60, 78, …, 168 — seven
                // in all.
                if (timer >= start * time && timer < stop * time)
                {
                    EnemyShot();
                }
            }
            // At 4 per frame, an enemy spawned at X 0 passes -1200 after 301 frames; its shots are
            // still updated in the same call.
            if (position.X < -1200)
            {
                isDead = true;
            }
            foreach (Character shot in enemyShots)
            {
                shot.Update();
            }
            enemyShots.RemoveAll(character => character.IsDead());
        }

        public override void Draw(Renderer renderer)
        {
            if (EnemyDead != true)
            {
                renderer.DrawTexture(name, position - halfSize);
            }
            foreach (Character shot in enemyShots)
            {
                shot.Draw(renderer);
            }
        }

        public void EnemyMove()
        {
            position.X -= 4;
        }

        private void EnemyShot()
        {
            if (EnemyCanShot == true)
            {
                shotPosition = position;
                playerPosition = player.GetPosition();
                // Picks BUTTERFLY_RIGHT_BELOW when the player's Y is at least the enemy's,
                // otherwise BUTTERFLY_RIGHT_UPPER; the player position is read fresh for every
                // shot.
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
                EnemyShotTime++;
                // Re-arms once the count exceeds 16, giving one shot every 18 calls inside the
                // window.
                if (EnemyShotTime > 16)
                {
                    EnemyCanShot = true;
                }
            }
        }
    }
}
