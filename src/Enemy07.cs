/*
 * An enemy that drops 4 pixels a frame to about Y 250, hovers there, then climbs 4 pixels a frame
 * from frame 400 until it is removed above Y -5000. Between its start and stop seconds, counted at
 * 60 frames each, it fires a pair of shots with statuses 27 and 28, each given the player's
 * position at that moment, once every 10 frames. Its shot list is updated and drawn every frame,
 * and dead shots are pruned after their updates.
 */
using Microsoft.Xna.Framework;

namespace WindowsGame1
{
    //UFO
    class Enemy07 : Character
    {
        private int time;

        private float start;  //攻撃開始秒
        private float stop;  //攻撃終了秒
        private Vector2 shotPosition;  //発射位置

        private Character player;
        private Vector2 playerPosition;

        public Enemy07(Vector2 position, float start, float stop, Character player)
            : base("enemy07", new Vector2(32, 32), 15, 1, 15, 0, 1)//エネミー生成
        {
            this.position = position;
            this.start = start;
            this.stop = stop;
            timer = 0;
            // Frames per second, used to turn start and stop seconds into frame counts; for
            // example, start 2 and stop 5 allow shooting on frames 120 through 299.
            time = 60;
            EnemyCanShot = true;
            enemyShots.Clear();
            this.player = player;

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
            if (position.Y < -5000)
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
            if (timer < 400)
            {

                // From Y 0 the steps run 0, 4 … 248, 252, so the hover settles at 252, the first
                // value above 250.
                if (position.Y <= 250)
                {
                    position.Y += 4.0f;
                    return;
                }
                if (position.Y == 250) { return; }
            }
            else
            {
                position.Y -= 4f;
                // While it climbs, every live shot is given EnemyShotFlag 1 on each frame.
                foreach (Character shot in enemyShots) //敵の弾の数繰り返し
                {
                    shot.EnemyShotFlag = 1;
                }
            }
        }
        private void EnemyShot()
        {
            if (EnemyCanShot)
            {
                shotPosition = position;
                playerPosition = player.GetPosition();
                enemyShots.Add(new EnemyShot(shotPosition, 27, playerPosition));
                enemyShots.Add(new EnemyShot(shotPosition, 28, playerPosition));
                EnemyCanShot = false;
                EnemyShotTime = 0;
            }
            else
            {
                EnemyShotTime++;
                // The counter reaches 9 on the ninth frame after a volley, and the next volley
                // comes a frame later, so volleys are 10 frames apart.
                if (EnemyShotTime > 8)//発射インターバル（60で１秒）
                {
                    EnemyCanShot = true;
                }
            }
        }
    }
}
