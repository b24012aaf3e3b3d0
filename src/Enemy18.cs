/*
 * An enemy that drops 3 pixels a frame until it passes Y 150, then walks left 2 pixels a frame
 * until X equals LineX + 66. It waits there until two seconds after its stop time, then falls 2
 * pixels a frame until it is removed past Y 701. Between its start and stop seconds it fires two
 * shots per volley, indexed 0 and 1, every 4 frames; the status is 24 or 25 depending on the
 * player's height. Shots it has fired keep updating and drawing regardless of EnemyDead.
 */
using Microsoft.Xna.Framework;

namespace WindowsGame1
{
    //アサギ
    class Enemy18 : Character
    {
        #region 定数
        private const float ENEMY_SPEED_X = 1.0f;
        private const float ENEMY_SPEED_Y = 2.0f;
        #endregion

        #region フィールド
        private int time;
        private float start;                //攻撃開始秒
        private float stop;                 //攻撃終了秒
        private Vector2 shotPosition;       //発射位置
        private int point;
        /// <summary>
        /// Horizontal reference; the walk in phase 1 stops at LineX + 66.
        /// </summary>
        private int LineX;
        private Vector2 playerPosition;
        private Character player;
        #endregion

        #region コンストラクタ
        public Enemy18(Vector2 position, float start, float stop, int LineX, Character player)
            : base("enemy01", new Vector2(32, 32), 15, 1, 10, 0, 1)//エネミー生成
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
        }
        #endregion

        #region メソッド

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
            // Its path moves left and then down, so it is removed past Y 701.
            if (position.Y > 701)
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
                case 0:
                    position.Y += 3.0f;
                    if (position.Y > 150)
                    {
                        point = 1;
                    }
                    break;
                case 1:
                    // The walk stops only on exact equality, so the start X must sit to the right
                    // of the target by an even amount; for example, X 400 with LineX 300 halts at
                    // 366 after 17 steps.
                    if (position.X != LineX+66)
                    {
                        position.X -= 2.0f;
                    }
                    // Leaving phase 1 depends on time, not position: stop 5 means the fall starts
                    // once timer passes 420, that is on frame 421.
                    if (timer > (stop + 2.0f) * time)
                    {
                        point = 2;
                    }
                    break;
                case 2:
                    position.Y += ENEMY_SPEED_Y;
                    break;
            }
        }
        private void EnemyShot()
        {
            if (EnemyCanShot)
            {
                shotPosition = position;
                playerPosition = player.GetPosition();
                if (playerPosition.Y >= position.Y)
                {
                    // Index i is passed to EnemyShot, so each volley holds two shots that differ
                    // only in that index.
                    for (int i = 0; i <= 1; i++)
                        enemyShots.Add(new EnemyShot(shotPosition, 24, playerPosition, i));
                }
                else
                {
                    for (int i = 0; i <= 1; i++)
                        enemyShots.Add(new EnemyShot(shotPosition, 25, playerPosition, i));
                }
                EnemyCanShot = false;
                EnemyShotTime = 0;
            }
            else
            {
                EnemyShotTime++;
                // The counter passes 2 on the third frame after a volley, so volleys come every 4
                // frames.
                if (EnemyShotTime > 2)//発射インターバル（60で１秒）
                {
                    EnemyCanShot = true;
                }
            }
        }
        #endregion
    }
}
