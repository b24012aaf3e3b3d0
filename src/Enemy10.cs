/*
 * Defines an enemy that climbs the screen along a three-phase path and fires aimed shots during a
 * timed window. Each Update does four things in order: it counts a frame in timer, moves the
 * enemy, fires only while timer lies between start and stop times 60, then updates its shots and
 * drops the spent ones. Once EnemyDead is set, Draw no longer shows the body, but shots already in
 * flight keep moving and drawing.
 */
#region Using directives

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

#endregion

namespace WindowsGame1
{
    class Enemy10 : Character
    {
        /// <summary>
        /// Movement phase used by EnemyMove: 0 climbs, 1 drifts up-left, 2 climbs fast. It only
        /// ever increases.
        /// </summary>
        private int point;
        int time;
        float start, stop;
        Vector2 shotPosition;
        Character player;
        Vector2 playerPosition;
        //コンストラクタ 初期化のために引数でデータを持ってくる
        public Enemy10(Vector2 position, float start, float stop, Character player)
            : base("enemy04", new Vector2(32, 32), 15, 1, 3.0f, 0, 1)
        {
            //初期化
            this.position = position;

            this.start = start;
            this.stop = stop;

            this.player = player;

            point = 0;

            timer = 0;
            // Frames per unit of start and stop, so start 2 and stop 4 fire on timer values 120
            // through 239.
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
            //ゲーム前移動
            EnemyMove();

            if (EnemyDead == false)
            {
                //敵の発射
                if (timer >= start * time && timer < stop * time)
                {
                    EnemyShot();
                }
            }
            // Y only decreases along every phase, so the enemy is retired once it has climbed past
            // -3200.
            if(position.Y < -3200.0f)
            {
                isDead = true;
            }

            //エネミーの弾アップデート
            foreach (var enemyShot in enemyShots)
            {
                enemyShot.Update();
            }

            //エネミーの弾が消えていたら、消去
            enemyShots.RemoveAll(delegate(Character character) { return character.IsDead(); });
        }

        public override void Draw(Renderer renderer)
        {
            if (EnemyDead == false)
            {
                // Shifting by halfSize lets position stand for the sprite's middle rather than its
                // corner.
                renderer.DrawTexture(name, position - halfSize);
            }

            foreach (var enemyShot in enemyShots)
            {
                enemyShot.Draw(renderer);
            }
        }

        /// エネミー移動ｰーーーーーーーーーーーーーーーーーーーーー
        public void EnemyMove()
        {
            switch (point)
            {
                case 0:
                        // Climbs 3 per update until Y reaches 250. From Y 400 that takes 50
                        // updates.
                        position.Y -= 3;
                        if (position.Y <= 250.0f)
                        {
                            point = 1;
                        }
                    break;
                case 1:
                        // Drifts up-left until X reaches 350. From X 550 that takes 50 updates and
                        // lifts Y by a further 50.
                        position.Y -= 1;
                        position.X -= 4;
                        if (position.X <= 350.0f)
                        {
                            point = 2;
                        }
                    break;

                    case 2:
                            // This phase has no exit, so removal comes only from the -3200 check
                            // in Update.
                            position.Y -= 4;
                    break;
                        default:
                    break;
            }
        }
       /// ーーーーーーーーーーーーーーーーーーーーー

        private void EnemyShot()
        {
            //弾発射
            if (EnemyCanShot == true)
            {
                shotPosition = position;
                // The player's position is sampled at the moment of firing, so each shot heads for
                // where the player was then.
                playerPosition = player.GetPosition();

                enemyShots.Add(new EnemyShot(shotPosition, 29, playerPosition));

                EnemyCanShot = false;
                EnemyShotTime = 0;
            }
            else
            {//弾発射インターバル計測
                EnemyShotTime++;
                // After a shot, the next six calls count 1 to 6 and the eighth call fires again,
                // so shots come every seven updates inside the window.
                if (EnemyShotTime > 5)
                {
                    EnemyCanShot = true;
                }
            }
        }



    }
}
