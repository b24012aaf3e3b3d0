/*
 * Runs an enemy that drifts down 2 per frame while its leftward speed grows by 0.5 each time Y
 * lands exactly on a multiple of 100. Between start and stop seconds it fires a four-shot volley
 * every 42 calls. Update handles movement, the firing window, removal past X -3200, and the shots
 * it owns, in that order.
 */
using Microsoft.Xna.Framework;

namespace WindowsGame1
{
    class Enemy06e : Character
    {

        //初期生成の速度
        private const float ENEMY_SPEED_X = -1;
        private const float ENEMY_SPEED_Y = 2;

        /// <summary>
        /// Starts at -1 and 2 from the constructor; only the X speed changes afterwards.
        /// </summary>
        private float enemySpeedX;            //Xの速度
        private float enemySpeedY;            //Yの速度
        private int time;                    //フレーム数を把握
        private float start;                //弾発射開始秒数
        private float stop;                    //発射停止秒数
        private Vector2 shotPosition;        //弾発射位置

        private Character player;            //プレイヤーを引っ張る用
        private Vector2 playerPosition;        //プレイヤー位置

        public Enemy06e(Vector2 position, float start, float stop, Character player) : base("enemy02", new Vector2(32, 32), 15, 1, 3, 0, 1)
        {
            this.position = position;
            this.start = start;
            this.stop = stop;
            enemySpeedX = -1;
            enemySpeedY = 2;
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
            // Removal depends on X only, so the growing leftward speed is what eventually carries
            // the enemy past -3200.
            if (position.X < -3200)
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
            position.X += enemySpeedX;
            position.Y += enemySpeedY;
            // Float modulo on the exact Y. With an even whole-number start Y, Y hits a multiple of
            // 100 every 50 frames: from Y 0, speedX becomes -1.5 at frame 50 and -2 at frame 100.
            // An odd or fractional start Y never matches, so the speed stays -1.
            if (position.Y % 100 == 0)
            {
                enemySpeedX -= 0.5f;
            }
        }

        private void EnemyShot()
        {
            if (EnemyCanShot == true)
            {
                shotPosition = position;
                playerPosition = player.GetPosition();
                // Each volley adds four shots: two named statuses and the numeric codes 1 and 11,
                // all from the same position with the same player position.
                enemyShots.Add(new EnemyShot(shotPosition, EnemyShotStatus.YELLOWLAZER_BELOW_TWO, playerPosition));
                enemyShots.Add(new EnemyShot(shotPosition, 1, playerPosition));
                enemyShots.Add(new EnemyShot(shotPosition, EnemyShotStatus.YELLOWLAZER_FOUR, playerPosition));
                enemyShots.Add(new EnemyShot(shotPosition, 11, playerPosition));
                EnemyCanShot = false;
                EnemyShotTime = 0;
            }
            else
            {
                EnemyShotTime++;
                // Re-arms once the count exceeds 40, so volleys are 42 calls apart.
                if (EnemyShotTime > 40)
                {
                    EnemyCanShot = true;
                }
            }
        }
    }
}
