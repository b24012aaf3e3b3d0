/*
 * The left-moving twin of the debris path. It falls to Y 250, slides left while sinking one pixel
 * a frame until X is 350 or less, then falls until it is removed past Y 3776. Between its start
 * and stop seconds (60 frames each) it fires one shot every 27 frames, choosing the below or upper
 * butterfly status from the player's height at that moment. Shots it has fired keep updating and
 * drawing regardless of EnemyDead, and dead ones are pruned each frame.
 */
using Microsoft.Xna.Framework;

namespace WindowsGame1
{
    //デブリ段違い
    class Enemy09e : Character
    {
        /// <summary>
        /// Path phase: 0 falling, 1 sliding left, 2 falling until removal.
        /// </summary>
        private int point;
        private int time;
        private float start;                //攻撃開始秒
        private float stop;                 //攻撃終了秒
        private Vector2 shotPosition;       //発射位置
        private Character player;
        private Vector2 playerPosition;

        public Enemy09e(Vector2 position, float start, float stop, Character player)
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
            // From (600, 0), 63 frames of falling reach Y 252, then 63 frames of sliding reach X
            // 348 with Y at 315.
            switch (point)
            {
                case 0:
                    position.Y += 4f;
                    if (position.Y >= 250)
                    {
                        point = 1;
                    }
                    break;
                case 1:
                    position.Y += 1f;
                    position.X -= 4f;
                    // A spawn that is already at X 350 or less takes a single left step before
                    // phase 2.
                    if (position.X <= 350)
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
                // Y grows downward, so this branch means the player is level with or below the
                // enemy; the player position is read once per volley.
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
                // The counter passes 25 on the 26th frame after a volley, so a shot goes out every
                // 27 frames.
                if (EnemyShotTime > 25)//発射インターバル（60で１秒）
                {
                    EnemyCanShot = true;
                }
            }
        }
    }
}
