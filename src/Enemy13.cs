/*
 * A black enemy that descends, hovers, fires a burst of 50 shots and then sinks, and is removed
 * past Y 2000. Update moves it, calls EnemyShot only while timer lies in [start*60, stop*60), and
 * updates and prunes its shots. Draw keeps drawing them after EnemyDead hides the body.
 */
using Microsoft.Xna.Framework;

namespace WindowsGame1
{
    //黒X悪弾放物線前お邪魔
    class Enemy13 : Character
    {
        private const float ENEMY_SPEED_X = 1.0f;
        private const float ENEMY_SPEED_Y = 2.0f;
        private int time;
        private float start;
        private float stop;
        private Vector2 shotPosition;
        private Character player;
        private Vector2 playerPosition;

        //コンストラクタ　　座標　文字　幅　高さ　速さ　アニメスピード　当たり判定用内半径　当たり判定用外半径
        public Enemy13(Vector2 position, float start, float stop, Character player)
            : base("enemy07", new Vector2(32, 32), 15, 1, 5.0f, 0, 1)
        {
            this.position = position;
            this.start = start;
            this.stop = stop;
            this.player = player;

            timer = 0;
            time = 60;

            EnemyCanShot = true;

            enemyShots.Clear();
            // This target stays (0, 0) and is passed to every shot unchanged.
            playerPosition = new Vector2(0, 0);
        }

        //初期化処理。
        override public void Initialize()
        {
        }

        //更新処理。
        override public void Update()
        {
            timer++;//タイマーインクリメント

            EnemyMove();//敵ユニット1の動きの関数呼び出し

            if (!EnemyDead && timer >= start * time && timer < stop * time)//敵が生存し敵の射撃条件にあてはまった時敵ユニット1の射撃の関数呼び出し
            {
                EnemyShot();
            }
            if (position.Y > 2000)//画面外に行ったら死ぬ
            {
                isDead = true;
            }
            foreach (Character e in enemyShots)//敵の弾の更新
            {
                e.Update();
            }
            enemyShots.RemoveAll((character) => character.IsDead());//死んでいるキャラクターのデータを消す
        }

        //描画処理
        override public void Draw(Renderer renderer)
        {
            if (!EnemyDead)
            {
                renderer.DrawTexture(name, position - (halfSize));
            }

            foreach (Character e in enemyShots)//敵の弾の描画
            {
                e.Draw(renderer);
            }
        }

        //敵ユニット1の動きの関数
        public void EnemyMove()
        {
            // It descends 2 per update until Y passes 100, then holds still until timer exceeds
            // stop*60, after the firing window, and descends again.
            if (position.Y <= 100)
            {
                position.Y += ENEMY_SPEED_Y;
            }
            else
            {
                if (timer > stop * time)
                {
                    position.Y += ENEMY_SPEED_Y;
                }

            }
        }

        //敵ユニット1の射撃
        private void EnemyShot()
        {
            if (EnemyCanShot)//弾を生成
            {
                shotPosition = position;

                // i steps by 2 from 0 to 48, so 25 passes each add a type 35 and a type 36 shot:
                // 50 shots per burst, each given its even index.
                for (int i = 0; i < 49; i++, i++)
                {
                    enemyShots.Add(new EnemyShot(shotPosition, 35, playerPosition, i));
                    enemyShots.Add(new EnemyShot(shotPosition, 36, playerPosition, i));
                }
                EnemyCanShot = false;
                EnemyShotTime = 0;
            }
            else
            {
                EnemyShotTime++;
                // A new burst needs 1002 more calls after the last one, so a window where stop
                // minus start is under about 16.7 gives only one burst.
                if (EnemyShotTime > 1000)
                {
                    EnemyCanShot = true;
                }
            }
        }
    }

}
