/*
 * Descends to a set height, fires eight-shot volleys of type 85 from there during its timer
 * window, then falls away. EnemyMove stops the enemy when Y equals 450 - LineY and restarts it
 * once timer passes (stop + 2) * 60. Update fires only while alive and inside start*60 <= timer <
 * stop*60 and removes the enemy past Y 750. Shots keep being updated and drawn after the body
 * dies.
 */
using Microsoft.Xna.Framework;

namespace WindowsGame1
{
    class Enemy30e : Character
    {
        // エネミーが動く速さ
        private const float ENEMY_SPEED_X = 2.0f;
        private const float ENEMY_SPEED_Y = 2.0f;

        private int time;

        private float start;
        private float stop;
        /// <summary>
        /// Sets the stopping height as an offset: the enemy halts where Y equals 450 - LineY.
        /// </summary>
        private int LineY;
        private Vector2 shotPosition;

        //自機
        private Character player;
        /// <summary>
        /// Stays (0,0) from the constructor and is passed as-is to every shot.
        /// </summary>
        private Vector2 playerPosition;

        public Enemy30e(Vector2 position, float start, float stop, int LineY,  Character player) :
                                        base("enemy07", new Vector2(32, 32), 15, 1, 15f, 0, 1) //敵キャラの画像、当たり判定、列1つ上げるべきHP、ショットの画像
        {
            //エネミーの初期位置
            this.position = position;
            this.start = start;
            //エネミーが撃ち続ける時間
            this.stop = stop;
            //エネミーが上に上がる
            this.LineY = LineY;
            //自機
            this.player = player;

            timer = 0;
            time = 60;

            //主人公機を撃つ
            EnemyCanShot = true;
            enemyShots.Clear();

            playerPosition = new Vector2(0, 0);
        }

        public override void Initialize()
        {
            
        }

        public override void Update()
        {
            timer ++;

            EnemyMove();

            if (!EnemyDead)
                if (timer >= (start * time) && timer < (stop * time))
                {
                    this.EnemyShot();
                }

            // Movement changes only Y, so removal is tested on Y.
            if (position.Y > 750)
            {
                isDead = true;
            }

            foreach (var enemyShot in enemyShots)
            {
                enemyShot.Update();
            }

            enemyShots.RemoveAll(character => character.IsDead());
        }

        public override void Draw(Renderer renderer)
        {
            if (!EnemyDead)
                renderer.DrawTexture(name, position - halfSize);
            foreach (Character enemyShot in enemyShots)
            {
                enemyShot.Draw(renderer);
            }
        }

        public void EnemyMove()
        {
            // The test is exact equality, so the enemy halts only if the gap from its spawn Y to
            // 450 - LineY is a multiple of 2. For example, spawning at Y -50 with LineY 100
            // reaches 350 after 200 updates and stops there.
            if (position.Y != 450 - LineY)
                {
                    position.Y += ENEMY_SPEED_Y;
                }
            // After this adds 2, Y has left the stopping line, so the first check adds 2 as well
            // and the fall runs at 4 per update until removal.
            if (timer > ((stop+2) * time))
                {
                    position.Y += ENEMY_SPEED_Y;
                }
        }

        //敵の弾処理
        private void EnemyShot()
        {
            if (EnemyCanShot)
            {
                shotPosition = position;
                // Indices 7 down to 4 and then 12 up to 15 give eight shots per volley.
                for (int i = 7; i >= 4; i--)
                {
                    enemyShots.Add(new EnemyShot(shotPosition, 85, playerPosition, i));
                }
                for (int i = 12; i <= 15; i++)
                {
                    enemyShots.Add(new EnemyShot(shotPosition, 85, playerPosition, i));
                }
                EnemyCanShot = false;
                EnemyShotTime = 0;
            }

            else
            {
                EnemyShotTime++;
                // Volleys repeat every 32 attempted calls inside the window.
                if (EnemyShotTime > 30)
                {
                    EnemyCanShot = true;
                }
            }
        }
    }
}
