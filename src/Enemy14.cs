/*
 * Moves along a three-phase path and fires three-shot spreads that are given the player's
 * position. The point field in EnemyMove goes from 0 (descend until Y passes 150) to 1 (drift
 * sideways until X leaves 100..600) to 2 (descend for good). Update marks the enemy dead past Y
 * 5000. Firing uses the same start*60 to stop*60 timer window as the other enemies, with a
 * 100-count cooldown, and shots keep being updated and drawn after the body dies.
 */
using Microsoft.Xna.Framework;

namespace WindowsGame1
{
    class Enemy14 : Character
    {
        // エネミーが動く速さ
        private const float ENEMY_SPEED_X = 1.0f;
        private const float ENEMY_SPEED_Y = 2.0f;

        private int time;

        private float start;
        private float stop;
        private Vector2 shotPosition;

        //座標の変更
        private int point;
        /// <summary>
        /// Left, once set, is never cleared here; Right is only ever assigned false, so in phase 1
        /// an enemy without Left moves left.
        /// </summary>
        private bool Left, Right;

        //自機
        private Character player;
        private Vector2 playerPosition;

        public Enemy14(Vector2 position, float start, float stop, Character player) :
                                        base("enemy03", new Vector2(32, 32), 15, 1, 5f, 0, 1) //敵キャラの画像、当たり判定、列1つ上げるべきHP、ショットの画像
        {
            //エネミーの初期位置
            this.position = position;
            this.start = start;
            //エネミーが撃ち続ける時間
            this.stop = stop;

            //座標の変更
            this.point = 0;
            this.player = player;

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
            timer++;

            EnemyMove();

            if (!EnemyDead)
                if (timer >= (start * time) && timer < (stop * time))
                {
                    this.EnemyShot();
                }

            if (position.Y > 1000 * 5)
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
            switch (point)
            {
                case 0:
                    // Left is decided from the current X on each phase-0 step; spawned at X 300 it
                    // is set, and the enemy later drifts right.
                    if (position.X < 350) Left = true;
                    else Right = false;
                    position.Y += ENEMY_SPEED_Y;
                    if (position.Y > 150)
                    {
                        point = 1;
                    }
                    break;

                case 1:
                    if (Left)
                        position.X += 2;
                    else if (Right == false)
                        position.X -= 2;

                    // Drifting right from X 300 at 2 per step, X first exceeds 600 at 602, after
                    // 151 steps, and the enemy then switches to the final descent.
                    if (position.X < 100 || position.X > 600)
                    {
                        point = 2;
                    }
                    break;

                case 2:
                    position.Y += ENEMY_SPEED_Y;
                    break;

                default:
                    break;
            }
        }

        //敵の弾処理
        private void EnemyShot()
        {
            if (EnemyCanShot)
            {
                shotPosition = position;
                // The player's position is read fresh at each volley and passed to every shot.
                playerPosition = player.GetPosition();
                // Screen Y grows downward, so type 18 is used when the player is level with or
                // below the enemy and type 19 when the player is above.
                if (playerPosition.Y >= position.Y)
                {
                    // i runs -1, 0 and 1, giving three shots per volley, each passed its index.
                    for (int i = -1; i < 2; i++)
                    {
                        enemyShots.Add(new EnemyShot(shotPosition, 18, playerPosition, i));
                    }
                }
                else
                {
                    for (int i = -1; i < 2; i++)
                    {
                        enemyShots.Add(new EnemyShot(shotPosition, 19, playerPosition, i));
                    }
                }
                EnemyCanShot = false;
                EnemyShotTime = 0;
            }

            else
            {
                EnemyShotTime++;
                // Volleys repeat every 102 attempted calls inside the window.
                if (EnemyShotTime > 100)
                {
                    EnemyCanShot = true;
                }
            }
        }
    }
}
