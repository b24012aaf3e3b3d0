/*
 * An enemy that flies left, swings round in a curve and then flies right until it passes X 1201
 * and is removed. Update moves it one step, calls EnemyShot only inside a frame window, then
 * updates its own shots and drops the dead ones. Draw hides the body once EnemyDead is set but
 * keeps drawing its shots. The player reference given to the constructor is read at each shot for
 * its current position.
 */
using System;
using Microsoft.Xna.Framework;

namespace WindowsGame1
{
    //黒色三角　
    class Enemy01 : Character
    {
        private const float ENEMY_SPEED = 3.0f; // 敵艦移動スピード
        private Vector2 playerPosition;//プレイヤー座標

        private int point;
        private float angle;
        private int time;
        private float start;
        private float stop;
        private Vector2 shotPosition;
        private Character player;

        // コンストラクタ
        public Enemy01(Vector2 position, float start, float stop, Character player)
            : base("enemy01", new Vector2(32, 32), 15, 1, 3.0f, 0, 1)
        {
            this.position = position;
            this.player = player;
            this.start = start;
            this.stop = stop;

            point = 0;
            angle = 0.0f;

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

            // With time at 60 the window is timer in [start*60, stop*60); for example start 1 and
            // stop 3 allow shooting on timer 60 through 179.
            if (!EnemyDead && timer >= start * time && timer < stop * time)//敵が生存し敵の射撃条件にあてはまった時敵ユニット1の射撃の関数呼び出し
            {
                EnemyShot();
            }

            // Only the rightward third phase can push X past 1201.
            if (position.X > 1200 + 1)//画面外に行ったら死ぬ
            {
                isDead = true;
            }

            foreach (Character e in enemyShots)//敵の弾の更新
            {
                e.Update();
            }
            enemyShots.RemoveAll((character) => character.IsDead());//死んでいるキャラクターのデータを消す
        }

        //描画処理。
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
        //敵モーション
        public void EnemyMove()
        {
            switch (point)
            {
                case 0:
                    // Angle is in degrees, converted with 3.14 in place of pi; in phase 0 it stays
                    // 0, so each update moves 3 pixels left and none vertically until X drops
                    // below 450.
                    position.X -= ENEMY_SPEED * (float)Math.Cos((double)(angle * 3.14f / 180f));
                    position.Y -= ENEMY_SPEED * (float)Math.Sin((double)(angle * 3.14f / 180f));
                    if (position.X < 450)
                    {
                        point = 1;
                    }
                    break;
                case 1:
                    // Angle grows 2 degrees per update: the leftward motion slows and turns
                    // downward, and past 90 degrees the cosine turns negative, so X starts
                    // increasing; phase 2 begins once Y exceeds 350.
                    angle = angle + 2;
                    position.X -= ENEMY_SPEED * (float)Math.Cos((double)(angle * 3.14f / 180f));
                    position.Y += ENEMY_SPEED * (float)Math.Sin((double)(angle * 3.14f / 180f));
                    if (position.Y > 350)
                    {
                        point = 2;
                    }
                    break;
                case 2:
                    // Resetting angle to 0 and adding the cosine makes the enemy head straight
                    // right at 3 pixels per update.
                    angle = 0.0f;
                    position.X += ENEMY_SPEED * (float)Math.Cos((double)(angle * 3.14f / 180f));
                    position.Y += ENEMY_SPEED * (float)Math.Sin((double)(angle * 3.14f / 180f));
                    break;
            }
        }

        //自機の現在の場所によって弾の種類や方向を変えるメソッド
        private void EnemyShot()
        {
            if (EnemyCanShot)
            {
                shotPosition = position;
                playerPosition = player.GetPosition();
                // Type 12 when the player's Y is greater than or equal to the enemy's, type 13
                // otherwise; both get the player's position read just now.
                if (playerPosition.Y >= position.Y)
                {
                    enemyShots.Add(new EnemyShot(shotPosition, 12, playerPosition));
                }
                else
                {
                    enemyShots.Add(new EnemyShot(shotPosition, 13, playerPosition));
                }
                EnemyCanShot = false;
                EnemyShotTime = 0;
            }
            else
            {
                EnemyShotTime++;
                // After a shot, the next six calls count EnemyShotTime up to 6, the seventh
                // reaches 7 and re-arms, and the eighth fires, so there is one shot per eight
                // calls inside the window.
                if (EnemyShotTime > 6)
                {
                    EnemyCanShot = true;
                }
            }
        }
    }
}
