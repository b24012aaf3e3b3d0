/*
 * A green enemy that slides in diagonally from one side, stops, fires during its window, and later
 * sinks below Y 750 and is removed. Update moves it, fires only while timer lies in [start*60,
 * stop*60), and updates and prunes its shots. Draw keeps drawing them after EnemyDead hides the
 * body.
 */
using System;
using Microsoft.Xna.Framework;

namespace WindowsGame1
{
    //緑色の固定キャラ　(自機狙い弾)
    class Enemy23 : Character
    {
        private const float ENEMY_SPEED_X = 2.0f;
        private const float ENEMY_SPEED_Y = 2.0f;
        private int time;
        private float start;
        private float stop;
        private Vector2 shotPosition;
        private float angle;
        private Vector2 playerPosition;
        private Character player;

        // コンストラクタ　　座標　文字　幅　高さ　速さ　アニメスピード　当たり判定用内半径　当たり判定用外半径
        public Enemy23( Vector2 position, float start, float stop, Character player)
            : base("enemy04", new Vector2(32, 32), 15, 1, 15.0f, 0, 1)
        {
            this.position = position;
            this.start = start;
            this.stop = stop;
            this.player = player;
            // This is pi/4 in radians, passed straight to Math.Cos and Math.Sin, so each diagonal
            // step is about (1.414, 1.414) at speed 2.
            angle = 0.7853982f;

            timer = 0;
            time = 60;

            EnemyCanShot = true;

            enemyShots.Clear();
        }

        // 初期化処理。
        public override void Initialize()
        {
        }

        // 更新処理。
        public override void Update()
        {
            timer++;//タイマーインクリメント

            EnemyMove();//敵ユニット1の動きの関数呼び出し

            if (!EnemyDead && timer >= start * time && timer < stop * time)//敵が生存し敵の射撃条件にあてはまった時敵ユニット1の射撃の関数呼び出し
            {
                EnemyShot();
            }

            // It leaves by sinking, so the bottom edge is checked.
            if (position.Y > 750)//画面外に行ったら死ぬ
            {
                isDead = true;
            }

            foreach (Character e in enemyShots)//敵の弾の更新
            {
                e.Update();
            }
            enemyShots.RemoveAll((character) => character.IsDead());//死んでいるキャラクターのデータを消す
        }

        // 描画処理。
        public override void Draw(Renderer renderer)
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
            // On the left it steps right and down only while X is at most 100; on the right it
            // steps left and down only while X is at least 600; between those values there is no
            // side step. Starting from X 0, it passes 100 on the 71st step, at about 100.4.
            if (position.X < 350.0f)
            {
                if (position.X <= 100.0f)
                {
                    position.X += ENEMY_SPEED_X * (float)Math.Cos(angle);
                    position.Y += ENEMY_SPEED_Y * (float)Math.Sin(angle);
                }
            }
            else if (position.X >= 600.0f)
            {
                position.X -= ENEMY_SPEED_X * (float)Math.Cos(angle);
                position.Y += ENEMY_SPEED_Y * (float)Math.Sin(angle);
            }


            // Sinking starts 120 updates after the window ends and adds to any side step still
            // running.
            if (timer > (stop + 2.0f) * time)
            {
                position.Y += ENEMY_SPEED_Y;//下
            }
        }

        //敵ユニット1の射撃
        private void EnemyShot()
        {
            if (EnemyCanShot)//弾を生成
            {
                shotPosition = position;
                playerPosition = player.GetPosition();
                // Shot type 40 gets the player's position read at firing time.
                enemyShots.Add(new EnemyShot(shotPosition, 40, playerPosition));
                EnemyCanShot = false;
                EnemyShotTime = 0;
            }
            else
            {
                EnemyShotTime++;
                // The enemy re-arms when EnemyShotTime reaches 31, so there is one shot per 32
                // calls.
                if (EnemyShotTime > 30)
                {
                    EnemyCanShot = true;
                }
            }
        }
    }

}
