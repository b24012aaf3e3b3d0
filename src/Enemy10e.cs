/*
 * A green enemy that rises, slides up and to the left, then climbs until its Y is below -3200 and
 * it is removed. Each Update moves it, shoots inside a frame window set by start and stop, and
 * updates and prunes its shot list. Draw keeps drawing the shots after EnemyDead hides the body.
 */
using Microsoft.Xna.Framework;

namespace WindowsGame1
{
    //緑色の固定キャラ　(赤色移動先)
    class Enemy10e : Character
    {
        private int point;
        private int time;
        private float start;
        private float stop;
        private Vector2 shotPosition;
        private Character player;
        private Vector2 playerPosition;

        //コンストラクタ　　座標　文字　幅　高さ　速さ　アニメスピード　当たり判定用内半径　当たり判定用外半径
        public Enemy10e(Vector2 position, float start, float stop, Character player)
            : base("enemy04", new Vector2(32, 32), 15, 1, 3.0f, 0, 1)
        {
            this.position = position;
            this.start = start;
            this.stop = stop;
            this.player = player;

            point = 0;

            timer = 0;
            time = 60;

            EnemyCanShot = true;

            enemyShots.Clear();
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

            // time is 60, so start 2 and stop 4 would allow shots while timer is 120 through 239.
            if (!EnemyDead && timer >= start * time && timer < stop * time)//敵が生存し敵の射撃条件にあてはまった時敵ユニット1の射撃の関数呼び出し
            {
                EnemyShot();
            }

            if (position.Y < -3200)//画面外に行ったら死ぬ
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
                // There are three phases: up 3 per update to Y 250, then 4 left and 1 up per
                // update to X 350, then straight up 4 per update. Each switch happens after the
                // step that crossed the limit.
                case 0:
                    position.Y -= 3.0f;
                    if (position.Y <= 250)
                    {
                        point = 1;
                    }
                    break;
                case 1:
                    position.Y -= 1.0f;
                    position.X -= 4.0f;
                    if (position.X <= 350)
                    {
                        point = 2;
                    }
                    break;
                case 2:
                    position.Y -= 4.0f;
                    break;
            }
        }

        //敵ユニット1の射撃
        private void EnemyShot()
        {
            if (EnemyCanShot)//弾を生成
            {
                shotPosition = position;
                playerPosition = player.GetPosition();
                // Shot type 29 gets the player's position read at the moment of firing.
                enemyShots.Add(new EnemyShot(shotPosition, 29, playerPosition));
                EnemyCanShot = false;
                EnemyShotTime = 0;
            }
            else
            {
                EnemyShotTime++;
                // After a shot, the call that brings EnemyShotTime to 21 re-arms and the next one
                // fires, giving one shot per 22 calls.
                if (EnemyShotTime > 20)
                {
                    EnemyCanShot = true;
                }
            }
        }
    }

}
