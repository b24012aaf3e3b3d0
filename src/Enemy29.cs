/*
 * An enemy that its own code never moves, whose sprite and hit area grow every frame. Scale rises
 * 0.025 and collisionSize 0.4 per Update, and Draw offsets the sprite by 16 × scale to keep the
 * scaled 32-pixel image centred. Between its start and stop seconds it fires one shot every 3
 * frames from 10 pixels above its centre, and each shot carries a running shot index.
 */
using Microsoft.Xna.Framework;

namespace WindowsGame1
{
    //Uroboros
    class Enemy29 : Character
    {
        #region 定数
        private const float ENEMY_SPEED_X = 2.0f;
        private const float ENEMY_SPEED_Y = 2.0f;
        #endregion

        #region フィールド
        private int time;
        private float start;                //攻撃開始秒
        private float stop;                 //攻撃終了秒
        private Vector2 shotPosition;       //発射位置
        private Vector2 playerPosition;
        private Character player;
        /// <summary>
        /// Starts at 1; after 60 frames it is 2.5, so the drawn sprite is 80 pixels wide.
        /// </summary>
        private float scale = 1.0f;
        /// <summary>
        /// Counts the shots fired; each new shot gets the next value.
        /// </summary>
        private int i = 0;
        #endregion

        #region コンストラクタ
        public Enemy29(Vector2 position, float start, float stop, Character player)
            : base("enemy02", new Vector2(32, 32), 15, 1, 45, 0, 1)//エネミー生成
        {
            this.position = position;
            this.start = start;
            this.stop = stop;
            this.player = player;
            timer = 0;
            time = 60;
            EnemyCanShot = true;
            enemyShots.Clear();
            // Not assigned anywhere else in this class, so every shot receives (0, 0) as the
            // player position.
            playerPosition = new Vector2(0, 0);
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
            if (position.X > 750)
            {
                isDead = true;
            }
            foreach (Character shot in enemyShots) //敵の弾の数繰り返し
            {
                shot.Update();
            }
            // timer only rises by whole frames, and any whole number divides evenly by 0.5, so
            // this branch runs every frame.
            if ((timer % 0.5) == 0)
            {
                scale += 0.025f;
                collisionSize += 0.4;
            }
            if (EnemyDead)
            {
                // Once EnemyDead is set, the hit area is zeroed again each frame, undoing the
                // growth above.
                collisionSize = 0;
            }

            //死亡したら削除
            enemyShots.RemoveAll(character => character.IsDead());
        }


        public override void Draw(Renderer renderer)
        {
            if (!EnemyDead)
            {
                renderer.DrawScall(name, position - new Vector2(scale * 16, scale * 16), scale);
            }
            foreach (Character shot in enemyShots)
            {
                shot.Draw(renderer);
            }
        }

        /// <summary>
        /// Empty, so the position stays where the constructor put it.
        /// </summary>
        public void EnemyMove()
        {
        }
        private void EnemyShot()
        {
            if (EnemyCanShot)
            {
                shotPosition = position;
                shotPosition.Y -= 10;
                enemyShots.Add(new EnemyShot(shotPosition, 41, playerPosition, i));
                i++;
                EnemyCanShot = false;
                EnemyShotTime = 0;
            }
            else
            {
                EnemyShotTime++;
                // The counter exceeds 1 two frames after a shot, so shots go out every 3 frames.
                if (EnemyShotTime > 1)//発射インターバル（60で１秒）
                {
                    EnemyCanShot = true;
                }
            }
        }
        #endregion
    }
}
