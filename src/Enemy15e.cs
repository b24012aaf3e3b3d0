/*
 * Moves one enemy down, then right, then down again until it is removed below the screen. While
 * the frame counter is inside a start-to-stop window, it fires one shot at a time on a fixed
 * cooldown. Update runs the path step, the gated shot, the off-screen check, then updates and
 * prunes its own shots. Draw renders the body and every live shot. The shot list and firing flags
 * live in the Character base.
 */
using Microsoft.Xna.Framework;

namespace WindowsGame1
{
    //15体目の敵(マスコット)
    class Enemy15e : Character
    {
        private const float ENEMY_SPEED_X = 1f; //敵の移動速度x
        private const float ENEMY_SPEED_Y = 2f; //敵の移動速度ｙ
        private int time; //敵の出現時間
        private float start;//敵の弾を発射する開始時間
        private float stop;//敵の弾を発射する終了時間
        private Vector2 shotPosition;//弾の発射位置
        /// <summary>
        /// Index of the current path leg, 0 to 2; it only ever increases, so the enemy never turns
        /// back.
        /// </summary>
        private int point;//敵の移動地点
        private Character player;//プレイヤーの情報
        private Vector2 playerPosition;//プレイヤーの位置

        //コンストラクタ
        public Enemy15e(Vector2 position, float start, float stop, Character player)
            : base("enemy04", new Vector2(32, 32), 15, 1, 5, 0, 1)
        {
            this.position = position;
            this.start = start;
            this.stop = stop;
            point = 0;
            this.player = player;
            timer = 0;
            // Frames per unit of start and stop: with start 1.5 and stop 3, shots are tried on
            // frames 90 through 179.
            time = 60;
            EnemyCanShot = true;
            enemyShots.Clear();
            playerPosition = new Vector2(0,0);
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
            // Leg 1 stops at X>600, so the enemy leaves by descending in leg 2.
            if(position.Y > 701)
            {
                isDead = true;
            }

            //弾の更新処理
            foreach (Character enemyshot in enemyShots)
            {
                // Shots are updated whatever EnemyDead says, so those already fired keep being
                // updated after the body stops drawing.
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
            // Path: move down until Y>200, then right until X>600, then down until removed, each
            // at 2 pixels per frame.
            switch (point)
            {
                case 0:
                    position.Y += ENEMY_SPEED_Y;//敵の位置を移動
                    // Starting from Y 0, this check first passes on frame 101 at Y 202, since Y
                    // 200 is not greater than 200.
                    if (position.Y > 200)
                    {
                        point = 1;
                    }
                    break;
                case 1:
                    position.X += ENEMY_SPEED_Y;
                    if (position.X > 600)
                    {
                        point = 2;
                    }
                    break;
                case 2:
                    position.Y += ENEMY_SPEED_Y;
                    break;
            }
        }

        //敵の弾発射
        private void EnemyShot()
        {
            // After a shot, EnemyShotTime restarts at 0 and counts one per call. It exceeds 25 on
            // the 26th call, so the next shot comes 27 calls after the previous one. The count
            // only advances while Update is inside the firing window.
            if (EnemyCanShot)
            {
                shotPosition = position;//現在の隕石の位置を発射位置にする
                enemyShots.Add(new EnemyShot(shotPosition,29,playerPosition));//弾発射
                EnemyCanShot = false;
                EnemyShotTime = 0;
            }
            else
            {
                EnemyShotTime++;
                if (EnemyShotTime > 25)
                {
                    EnemyCanShot = true;
                }
            }
        }
    }


}
