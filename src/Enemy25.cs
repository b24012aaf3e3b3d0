/*
 * Holds still and fires 32-shot bursts of type 44 during its timer window, then starts descending.
 * Update counts timer, moves, fires only while alive and inside start*60 <= timer < stop*60, and
 * keeps updating and pruning its shots. Draw hides the body once EnemyDead is set, but its shots
 * are still drawn.
 */
using Microsoft.Xna.Framework;

namespace WindowsGame1
{
    class Enemy25 : Character
    {
        // エネミーが動く速さ
        private const float ENEMY_SPEED_X = 2.0f;
        private const float ENEMY_SPEED_Y = 2.0f;

        private int time;

        private float start;
        private float stop;
        private Vector2 shotPosition;

        //自機
        private Character player;
        /// <summary>
        /// Set to (0,0) in the constructor and never refreshed here, so every shot receives that
        /// vector.
        /// </summary>
        private Vector2 playerPosition;

        public Enemy25(Vector2 position, float start, float stop, Character player) :
                                        base("enemy07", new Vector2(32, 32), 15, 1, 15f, 0, 1) //敵キャラの画像、当たり判定、列1つ上げるべきHP、ショットの画像
        {
            //エネミーの初期位置
            this.position = position;
            this.start = start;
            //エネミーが撃ち続ける時間
            this.stop = stop;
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
            timer++;

            EnemyMove();

            if (!EnemyDead)
                if (timer >= (start * time) && timer < (stop * time))
                {
                    this.EnemyShot();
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
            // Descent begins 120 updates after the window's end; with stop 3, the enemy starts
            // moving once timer exceeds 300, at 2 units per update.
            if (timer > ((stop + 2) * time))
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
                // i runs 0 through 31 inclusive, so each burst adds 32 shots, each given its
                // index.
                for (int i = 0; i <= 31; i++ )
                {
                    enemyShots.Add(new EnemyShot(shotPosition, 44, playerPosition, i));
                }
                EnemyCanShot = false;
                EnemyShotTime = 0;
            }

            else
            {
                EnemyShotTime++;
                // A new burst is allowed every 282 attempted calls; with start 1 and stop 6 (calls
                // 60 to 359), bursts leave at 60 and 342.
                if (EnemyShotTime > 280)
                {
                    EnemyCanShot = true;
                }
            }
        }
    }
}
