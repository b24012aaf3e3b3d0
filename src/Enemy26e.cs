/*
 * Drives an enemy that drifts straight up and is removed once it is far above the screen. While
 * the frame counter is inside a start-to-stop window, it fires rings of twelve shots on a long
 * cooldown. At each volley it reads the player's position and picks one of two shot kinds from it.
 * Update, Draw and the inherited shot list work as in Enemy15e.
 */
using Microsoft.Xna.Framework;

namespace WindowsGame1
{
    //26体目の敵
    class Enemy26e : Character
    {
        private const float ENEMY_SPEED_X  = 2f; //敵の移動速度x
        private const float ENEMY_SPEED_Y = 2f; //敵の移動速度ｙ
        private int time; //敵の出現時間
        private float start;//敵の弾を発射する開始時間
        private float stop;//敵の弾を発射する終了時間
        private Vector2 shotPosition;//弾の発射位置
        private Vector2 playerPosition;//プレイヤーの位置
        private Character player;//プレイヤーの情報

        //コンストラクタ
        public Enemy26e(Vector2 position, float start, float stop, Character player)
            : base("enemy02", new Vector2(32, 32), 15, 1, 5, 0, 1)

        {
            this.position = position;
            this.start = start;
            this.stop = stop;
            this.player = player;
            timer = 0;
            time = 60;
            EnemyCanShot = true;
            enemyShots.Clear();
        }

        //初期化
        public override void Initialize()
        {
        }

        public override void Update()
        {
            timer++;
            EnemyMove();

            if (!EnemyDead)
            {
                if (timer >= start * time && timer < stop * time)
                {
                    EnemyShot();
                }
            }
            // At 2/3 per frame, an enemy starting at Y 100 needs about 600 frames to pass -300.
            if (position.Y < -300)
            {
                isDead = true;
            }

            //弾の更新処理
            foreach (Character enemyshot in enemyShots)
            {
                enemyshot.Update();
            }

            //enemyshotsから対象オブジェクトの削除
            enemyShots.RemoveAll(character => character.IsDead());
        }
        public override void Draw(Renderer renderer)
        {
            if (!EnemyDead)
            {
                renderer.DrawTexture(name, position - halfSize);
            }
            foreach (Character enemyshot in enemyShots)
            {
                enemyshot.Draw(renderer);
            }
        }

        //敵の移動
        public void EnemyMove()
        {
            position.Y -= (ENEMY_SPEED_Y/3);//敵の位置を移動
        }

        //敵の弾発射
        private void EnemyShot()
        {
            if (EnemyCanShot)
            {

                shotPosition = position;//現在の隕石の位置を発射位置にする
                // The player's position is sampled once per volley and given to every shot in it.
                playerPosition = player.GetPosition();//プレイヤーの位置を取得
                // Screen Y grows downward, so this branch runs when the player is level with or
                // below the enemy. Its only difference from the else branch is the second
                // argument, 82 versus 83.
                if (playerPosition.Y >= position.Y)
                {
                    // i runs from 0 to 11 inclusive, giving twelve shots that each receive their
                    // own index.
                    for (int i = 0; i <= 11; i++)
                    {
                        enemyShots.Add(new EnemyShot(shotPosition,82,playerPosition,i));//弾発射
                    }
                    EnemyCanShot = false;
                    EnemyShotTime = 0;
                }
                else//それ以外なら
                {
                    for (int i = 0; i <= 11; i++)
                    {
                        enemyShots.Add(new EnemyShot(shotPosition, 83, playerPosition,i));//弾発射
                    }
                    EnemyCanShot = false;
                    EnemyShotTime = 0;
                }
            }

            else
            {
                EnemyShotTime++;
                // Exceeding 160 means the next volley comes 162 calls after the previous one,
                // counted only inside the firing window.
                if (EnemyShotTime > 160)
                {
                    EnemyCanShot = true;
                }
            }
        }
    }


}
