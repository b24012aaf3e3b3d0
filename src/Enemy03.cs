/*
 * Spawns an enemy that slides right 4 units per Update and fires single type 4 shots during a
 * timed window. Update advances timer, moves, fires only while alive and inside the window, marks
 * itself dead once X passes 2224, then updates its shots and prunes the finished ones. Draw hides
 * the body once EnemyDead is set but keeps updating and drawing its shots.
 */
using Microsoft.Xna.Framework;

namespace WindowsGame1
{
    class Enemy03 : Character
    {
        private int time;

        private float start;
        private float stop;
        private Vector2 shotPosition;

        public Enemy03(Vector2 position,float start,float stop) :
                                        base("enemy07", new Vector2(32, 32), 15, 1, 3f, 0, 1) //敵キャラの画像、当たり判定、列1つ上げるべきHP、ショットの画像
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

            // Firing is attempted while start*60 <= timer < stop*60; with start 2 and stop 4 that
            // is timer 120 through 239.
            if (!EnemyDead)
                if (timer >= (start * time) && timer < (stop * time))
                {
                    this.EnemyShot();
                }

            // Movement changes only X, so removal is tested on X.
            if (position.X > 2224)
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
                position.X += 4;
        }

        //敵の弾処理
        private void EnemyShot()
        {
            if (EnemyCanShot)
            {
                shotPosition = position;
                // The shot starts 40 units below the enemy's position, not at it.
                shotPosition.Y += 40;
                enemyShots.Add(new EnemyShot(shotPosition, 4));
                EnemyCanShot = false;
                EnemyShotTime = 0;
            }

            else
            {
                // After a volley the counter must pass 10, so a shot leaves every 12 attempted
                // calls.
                EnemyShotTime++;
                if (EnemyShotTime > 10)
                {
                    EnemyCanShot = true;
                }
            }
        }
    }
}
