/*
 * A debris enemy that follows a three-phase path held in point. It falls to Y 250, slides right
 * while sinking slowly until X reaches 350, then falls until it is removed past Y 3776. Between
 * its start and stop seconds (60 frames each) it fires one shot every 12 frames, choosing the
 * below or upper butterfly status from where the player is. Its shots keep updating and drawing
 * whatever EnemyDead says, and dead ones are pruned each frame.
 */
using Microsoft.Xna.Framework;

namespace WindowsGame1
{
    //デブリ
    class Enemy08 : Character
    {
        /// <summary>
        /// Path phase: 0 falling, 1 sliding right, 2 falling for good.
        /// </summary>
        private int point;
        private int time;
        private float start;                //攻撃開始秒
        private float stop;                 //攻撃終了秒
        private Vector2 shotPosition;       //発射位置
        private Character player;
        private Vector2 playerPosition;

        public Enemy08(Vector2 position, float start, float stop, Character player)
            : base("enemy03", new Vector2(32, 32), 15, 1, 3, 0, 1)//エネミー生成
        {
            this.position = position;
            this.start = start;
            this.stop = stop;
            this.player = player;
            point = 0;
            timer = 0;
            time = 60;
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

            //敵が生存かつ撃てるとき
            if (!EnemyDead && timer >= start * time && timer < stop * time)
            {
                EnemyShot();
            }
            if (position.Y > 3776)
            {
                isDead = true;
            }
            foreach (Character shot in enemyShots) //敵の弾の数繰り返し
            {
                shot.Update();
            }
            //死亡したら削除
            enemyShots.RemoveAll(character => character.IsDead());
        }


        public override void Draw(Renderer renderer)
        {
            if (!EnemyDead)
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
            switch (point)
            {
                // From (100, 0), phase 0 takes 63 frames to reach Y 252, then phase 1 takes 63
                // more to reach X 352 while Y sinks to 315.
                case 0:
                    position.Y += 4f;
                    if (position.Y >= 250)
                    {
                        point = 1;
                    }
                    break;
                case 1:
                    position.Y += 1f;
                    position.X += 4f;
                    // A spawn that is already at X 350 or beyond moves one step right and leaves
                    // phase 1 at once.
                    if (position.X >= 350)
                    {
                        point = 2;
                    }
                    break;
                case 2:
                    position.Y += 4f;
                    break;
            }
        }
        private void EnemyShot()
        {
            if (EnemyCanShot)
            {
                shotPosition = position;
                playerPosition = player.GetPosition();
                // Screen Y grows downward, so this branch means the player is level with or below
                // the enemy.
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
                // The counter reaches 11 on the eleventh frame after a volley, giving one shot
                // every 12 frames.
                if (EnemyShotTime > 10)//発射インターバル（60で１秒）
                {
                    EnemyCanShot = true;
                }
            }
        }
    }
}
