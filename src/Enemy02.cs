/*
 * Spawns an enemy that drops straight down 4 units per Update and fires a pair of shots from its
 * own position during a timed window. Update advances timer, moves, fires only while alive and
 * inside the window, marks itself dead once below Y 1526, then updates its shots and prunes the
 * finished ones. Draw hides the body once EnemyDead is set but keeps updating and drawing the
 * shots already fired.
 */
using Microsoft.Xna.Framework;

namespace WindowsGame1
{
    class Enemy02 : Character
    {
        private int time;

        private float start;
        private float stop;
        private Vector2 shotPosition;

        public Enemy02(Vector2 position, float start, float stop) :
                                        base("enemy08", new Vector2(32, 32), 15, 1, 3f, 0, 1) //敵キャラの画像、当たり判定、列1つ上げるべきHP、ショットの画像
        {
            //エネミーの初期位置
            this.position = position;
            this.start = start;
            //エネミーが撃ち続ける時間
            this.stop = stop;

            timer = 0;
            time = 60;


            //主人公機を撃つ
            EnemyCanShot = true;
            enemyShots.Clear();
        }

        public override void Initialize()
        {
            
        }

        public override void Update()
        {
            timer ++;

            EnemyMove();

            // The window is start*60 <= timer < stop*60; with start 1 and stop 3, firing is
            // attempted on timer values 60 through 179.
            if (!EnemyDead)
                if (timer >= (start * time) && timer < (stop * time))
                {
                    this.EnemyShot();
                }

            if (position.Y > 1526)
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
                position.Y += 4;
        }

        //敵の弾処理
        private void EnemyShot()
        {
            if (EnemyCanShot)
            {
                shotPosition = position;

                // Both shots start from the same point and differ only in their status.
                enemyShots.Add(new EnemyShot(shotPosition, EnemyShotStatus.PINKLAZER_BELOW_TWO));
                enemyShots.Add(new EnemyShot(shotPosition, EnemyShotStatus.PINKLAZER_BELOW_THREE));
                EnemyCanShot = false;
                EnemyShotTime = 0;
            }

            else
            {
                // After a volley the counter must pass 10, so volleys come every 12 attempted
                // calls inside the window.
                EnemyShotTime++;
                if (EnemyShotTime > 10)
                {
                    EnemyCanShot = true;
                }
            }
        }
    }
}
