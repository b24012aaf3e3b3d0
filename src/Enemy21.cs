/*
 * Defines an enemy that descends to a stop line, fires four-shot volleys in a timed window, then
 * resumes descending off the bottom. Update counts frames in timer, moves according to the phase
 * in point, fires while timer lies between start and stop times 60, and retires the enemy once it
 * passes Y 701. Phase 0 ends 120 frames after the firing window closes, which hands movement to
 * the endless descent of phase 1. Shots are updated, pruned and drawn independently of the body.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace WindowsGame1
{
    class Enemy21 : Character
    {
        private const float ENEMY_SPEED_X = 1.0f;                  //エネミーの移動スピード
        private const float ENEMY_SPEED_Y = 2.0f;

        int time;
        float start, stop;

        Vector2 shotPosition;

        //素材の移動管理
        private int point;

        /// <summary>
        /// Base of the stop line; the enemy halts at LineY + 150.
        /// </summary>
        int LineY;

        Character player;
        Vector2 playerPosition;

        //コンストラクタ 初期化のために引数でデータを持ってくる
        public Enemy21(Vector2 position, float start, float stop, 
            int LineY, Character player)
            : base("enemy08", new Vector2(32, 32), 15, 1, 30.0f, 0, 1)
        {
            //初期化
            this.position = position;

            this.start = start;
            this.stop = stop;

            this.point = 0;
            this.LineY = LineY;

            this.player = player;

            timer = 0;
            // start and stop are in 60-frame units, so start 1 and stop 3 fire on timer values 60
            // through 179.
            time = 60;

            EnemyCanShot = true;

            enemyShots.Clear();

            // This zero vector is what every volley passes to EnemyShot; nothing in this class
            // changes it.
            playerPosition = new Vector2(0, 0);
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

            // This enemy moves only in Y, so Y is checked.
            if (position.Y > 701.0f)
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
            switch (point){
                case 0:
                    // The test is exact equality on a step of 2. The enemy halts only if its
                    // starting Y lies above LineY + 150 by an even amount; for example, from Y 0
                    // with LineY 50 it stops after 100 updates.
                    if (position.Y != LineY + 150)
                    {
                        position.Y += ENEMY_SPEED_Y;
                    }
                    // With stop 3, phase 1 begins once timer passes 300, even if the stop line was
                    // never reached.
                    if(timer > (stop + 2.0f) * time)
                    {
                        point = 1;
                    }
                        break;

                case 1:
                    // Descends 2 per update until the Y 701 check in Update removes it.
                    position.Y += ENEMY_SPEED_Y;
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

                // Each volley adds four shots that differ only by the index i, from 0 to 3.
                for (int i = 0; i < 4; i++)
               {
                    enemyShots.Add(new EnemyShot(shotPosition, 20, playerPosition, i));
               }

                EnemyCanShot = false;
                EnemyShotTime = 0;
            }
            else
            {//弾発射インターバル計測
                EnemyShotTime++;
                // Volleys come every 22 calls, so a 120-call window fires on calls 1, 23, 45, 67,
                // 89 and 111, six volleys.
                if (EnemyShotTime > 20)
                {
                    EnemyCanShot = true;
                }
            }
        }
    }
}
