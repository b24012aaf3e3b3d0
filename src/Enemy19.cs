/*
 * The right-walking mirror of Enemy18. It drops past Y 150, steps right 2 pixels a frame until X
 * equals 634 - LineX, and holds there until two seconds after its stop time. It then falls 2
 * pixels a frame and is removed past Y 701. During its start–stop window it fires pairs of shots
 * indexed 0 and 1 every 4 frames, with status 24 when the player is level or below and 25 when the
 * player is above. Shots it has fired keep updating and drawing regardless of EnemyDead.
 */
using Microsoft.Xna.Framework;

namespace WindowsGame1
{
    //アサギ
    class Enemy19 : Character
    {
        #region 定数
        private const float ENEMY_SPEED = 2.0f;
        #endregion

        #region フィールド
        private int point;
        private int time;
        private float start;                //攻撃開始秒
        private float stop;                 //攻撃終了秒
        private Vector2 shotPosition;       //発射位置
        /// <summary>
        /// Set from the positionX constructor argument; the walk target is mirrored as 634 - LineX.
        /// </summary>
        private int LineX;
        private Vector2 playerPosition;
        private Character player;
        #endregion

        #region コンストラクタ
        public Enemy19(Vector2 position, float start, float stop, int positionX, Character player)
            : base("enemy01", new Vector2(32, 32), 15, 1, 10, 0, 1)//エネミー生成
        {
            this.position = position;
            this.start = start;
            this.stop = stop;
            this.LineX = positionX;
            this.player = player;
            point = 0;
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
            // Removed only after falling past Y 701.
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
                    // The walk also stops only on exact equality. LineX 300 gives a target of 334,
                    // reached from X 200 after 67 steps, so the start X must lie to the left of
                    // the target by an even amount.
                    if (position.X != 634 - LineX)
                    {
                        position.X += ENEMY_SPEED;
                    }
                    // The fall begins on time alone: stop 3 makes timer pass 300 on frame 301.
                    if (timer > (stop + 2.0f) * time)
                    {
                        point = 2;
                    }
                    break;
                case 2:
                    position.Y += ENEMY_SPEED;
                    break;
            }
        }
        private void EnemyShot()
        {
            if (EnemyCanShot)
            {
                shotPosition = position;
                playerPosition = player.GetPosition();
                // The player position is sampled once per volley and given to both shots.
                if (playerPosition.Y >= position.Y)
                {
                    for (int i = 0; i <= 1; i++ )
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
                // After a shot the counter exceeds 2 three frames later, so a pair leaves every 4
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
