/*
 * A yellow enemy that homes on the player's position captured at construction, then keeps flying
 * straight once its Y reaches that point's Y, and is removed past Y 3776. After it reaches that
 * line, each Update while it is alive may call EnemyShot, which reads the player's live position,
 * until start counts up beyond stop. Shots are updated, pruned and drawn by this object, even
 * after EnemyDead hides its body.
 */
using System;
using Microsoft.Xna.Framework;

namespace WindowsGame1
{
    //出現場所：YSG
    //色：黄色
    //形：三角形
    //一発目を撃った後自分に向かって進みながら中間地点まで時々撃つ
    //自分の目の前に来たら直線に高速で進んで来る

    class Enemy12 : Character
    {
        private Vector2 playerPosition;
        private float a;
        private float b;
        private float c;
        private float c2;
        /// <summary>
        /// x and y keep the last unit direction between calls, so the straight flight reuses the
        /// final homing heading.
        /// </summary>
        private float x;
        private float y;
        private float start;
        private float stop;
        private Vector2 shotPosition;
        private Vector2 shotplayerPosition;
        private Character player;

        //コンストラクタ
        public Enemy12(Vector2 position, float start,float stop,Character player, Vector2 playerPosition)
            : base("enemy06", new Vector2(32, 32), 15, 1, 3.0f, 0, 1)//敵機体の機体名、円の当たり判定、同時に発射できる弾の数、アニメーションの流れる速さ、機体の大きさ、不明、不明
        {
            this.position = position;
            this.playerPosition = playerPosition;
            this.start = start;
            this.stop = stop;
            this.player = player;
            timer = 0;
            EnemyCanShot = true;
            enemyShots.Clear();
            EnemyShotFlag = 0;
        }

        // 初期化処理。
        public override void Initialize()
        {
        }

        // 更新処理。
        override public void Update()
        {
            timer++;

            EnemyMove();
            if (!EnemyDead && playerPosition.Y <= position.Y && start <= stop)
            {

                EnemyShot();
                // start doubles as a counter: start 0 and stop 4 give five EnemyShot calls, and
                // with the cooldown below that makes three shots.
                start++;
            }
            if (position.Y > 3776)//画面外に行ったら死ぬ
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
        //敵の通常時の動き
        public void EnemyMove()
        {
            // If the enemy already begins at or below the stored Y, x and y are still 0 and it
            // does not move.
            if (playerPosition.Y <= position.Y)//自分が見た目上　たすき(このままだと自機より奥だと直進しない)
            {
                position.X += x * 5;
                position.Y += y * 5;
            }
            else                //自機が見た目上の奥にいるとなんだ処理を行う
            {
                a = playerPosition.Y - position.Y;
                b = playerPosition.X - position.X;
                     
                // a is positive in this branch, so c is never 0; for a = 3 and b = 4, c is 5 and
                // the step is (4, 3), five pixels toward the point.
                c2 = (a * a) + (b * b);
                c = (float)Math.Sqrt(c2);
                y = a / c;
                x = b / c;
                position.Y += y * 5;
                position.X += x * 5;

            }
        }

        //enemyが射撃に行動するメソッド
        private void EnemyShot()
        {
            if (EnemyCanShot)
            {
                    shotPosition = position;
                    shotplayerPosition = player.GetPosition();
                    // Type 16 when the player's Y is greater than or equal to the enemy's, 17
                    // otherwise.
                    if (shotplayerPosition.Y >= position.Y)
                    {
                        enemyShots.Add(new EnemyShot(shotPosition, 16, shotplayerPosition));
                    }

                    else
                    {
                        enemyShots.Add(new EnemyShot(shotPosition, 17,shotplayerPosition));
                    }
                EnemyCanShot = false;//射撃中もリストの作成をしないように射撃中も縛りを入れた
                EnemyShotTime = 0;
            }
            else
            {

                    EnemyShotTime++;//タイマーインクリメント
                    // EnemyShotTime was reset to 0 by the last shot, so it is 1 here and every
                    // call that does not fire re-arms; shots alternate with idle calls.
                    if (EnemyShotTime > 0 )
                    {
                        EnemyCanShot = true;
                    }
            }

        }
    }
}
