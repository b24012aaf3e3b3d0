/*
 * An orange enemy that descends toward Y LineY+150, waits there, fires bursts of four shots, and
 * after its window descends again until it passes Y 701 and is removed. Update moves it, fires
 * only while timer lies in [start*60, stop*60), and updates and prunes its shots. Draw keeps
 * drawing them after EnemyDead hides the body.
 */
using Microsoft.Xna.Framework;

namespace WindowsGame1
{
    //オレンジ妨害弾
    class Enemy21e : Character
    {
        private const float ENEMY_SPEED_X = 1.0f;
        private const float ENEMY_SPEED_Y = 2.0f;
        private int time;
        private float start;
        private float stop;
        private Vector2 shotPosition;
        private int point;
        private int LineY;
        private Character player;
        private Vector2 playerPosition;

        //コンストラクタ　　座標　文字　幅　高さ　速さ　アニメスピード　当たり判定用内半径　当たり判定用外半径
        public Enemy21e(Vector2 position, float start, float stop, int LineY, Character player)
            : base("enemy08", new Vector2(32, 32), 15, 1, 30.0f, 0, 1)
        {
            this.position = position;
            this.start = start;
            this.stop = stop;
            point = 0;
            this.LineY = LineY;
            this.player = player;


            timer = 0;
            time = 60;

            EnemyCanShot = true;

            enemyShots.Clear();
            // The shots' target stays (0, 0); it is never refreshed from the player.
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

            if (position.Y > 701)//画面外に行ったら死ぬ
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
            switch (point)
            {
                case 0:
                    // The stop test is an exact float match after 2-pixel steps: a start Y of 0
                    // with LineY 100 stops at 250 after 125 updates, but a start Y of 1 never
                    // equals 250 and keeps descending.
                    if (position.Y != LineY +150)//Lineの１５０したで上から来るやつと会わないための設定
                    {
                        position.Y += ENEMY_SPEED_Y;
                    }
                    // Phase 1 starts two time units (120 updates) after stop, and from then on the
                    // enemy descends 2 per update regardless of LineY.
                    if (timer > (stop+2.0f)*time)
                    {//停止後味方の下へ向かう
                        point = 1;
                    }
                    break;
                case 1:
                    position.Y += ENEMY_SPEED_Y;
                    break;

            }
        }
        //敵ユニット1の射撃
        private void EnemyShot()
        {
            if (EnemyCanShot)//弾を生成
            {
                shotPosition = position;
                // Four shots of type 20, each given its index 0 to 3.
                for (int i = 0; i < 4; i++)
                {
                    enemyShots.Add(new EnemyShot(shotPosition, 20, playerPosition, i));
                }
                EnemyCanShot = false;
                EnemyShotTime = 0;
            }
            else
            {
                EnemyShotTime++;
                // The enemy re-arms when EnemyShotTime reaches 61, so bursts come once every 62
                // calls inside the window.
                if (EnemyShotTime > 60)
                {
                    EnemyCanShot = true;
                }
            }
        }
    }

}
