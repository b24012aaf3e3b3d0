/*
 * Defines an enemy that homes on a fixed target point given at construction, then keeps flying on
 * its last heading once level with or below it. While homing, it recomputes a unit direction every
 * update and moves 5 pixels along it. The x and y fields carry that direction into the
 * straight-flight phase. Shooting starts only after the enemy reaches the target's height, and it
 * lasts for a set number of calls, counted by raising start toward stop. Shots keep updating and
 * drawing after the body is gone.
 */
#region Using directives

using System;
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
    class Enemy12e : Character
    {
        Vector2 playerPosition;
        float a, b, c, c2,x,y;
        float start, stop;
        Vector2 shotPosition;
        /// <summary>
        /// The player's live position, read at each shot. It is separate from the fixed homing
        /// target held in playerPosition.
        /// </summary>
        Vector2 shotplayerPosition;
        Character player;
        //コンストラクタ 初期化のために引数でデータを持ってくる
        public Enemy12e(Vector2 position, float start, float stop, Character player,Vector2 playerPosition)
            : base("enemy06", new Vector2(32, 32), 15, 1, 3.0f, 0, 1)
        {
            //初期化
            this.position = position;
            // Fixed homing target. This class never refreshes it from player.
            this.playerPosition = playerPosition;

            this.start = start;
            this.stop = stop;

            this.player = player;

            timer = 0;

            EnemyCanShot = true;

            enemyShots.Clear();

            EnemyShotFlag = 0;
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
                // Same test as the straight-flight branch of EnemyMove, evaluated after this
                // update's move.
                if (this.playerPosition.Y <= this.position.Y)
                {
                    // Here start acts as a call counter: start 0 and stop 20 give 21 EnemyShot
                    // calls, which fire on calls 1, 8 and 15, so three shots.
                    if (this.start <= this.stop)
                    {
                        EnemyShot();
                        this.start++;
                    }
                }
            }
            // The heading is fixed once the enemy is past the target, so only a downward heading
            // reaches this removal point.
            if(position.Y > 3776.0f)//消えるとこ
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
            // x and y start at zero, so an enemy that begins at or below the target's height stays
            // where it is.
            if (this.playerPosition.Y <= this.position.Y)
            {
                this.position.X += this.x * 5.0f;
                this.position.Y += this.y * 5.0f;

            }
            else
            {

                //sqrt(x^2+y^2)
                a = this.playerPosition.Y - this.position.Y;
                // These are the offsets to the target. From (100,0) toward (400,400), a is 400, b
                // is 300 and c is 500.
                b = this.playerPosition.X - this.position.X;
                c2 = (a * a + b * b);
                c = (float)Math.Sqrt(c2);

                // Dividing by the distance gives a unit vector, here y 0.8 and x 0.6. Each update
                // then moves 5 pixels: 4 down and 3 right.
                y = a / c;
                x = b / c;
                this.position.Y += this.y * 5.0f;
                this.position.X += this.x * 5.0f;

            }
            
        }
       /// ーーーーーーーーーーーーーーーーーーーーー

        private void EnemyShot()
        {
            //弾発射
            if (EnemyCanShot == true)
            {
                shotPosition = position;
                shotplayerPosition = player.GetPosition();
                // The second EnemyShot argument is 16 when the player is level with or below the
                // enemy, and 17 when the player is above it.
                if (shotplayerPosition.Y >= position.Y)
                {
                    enemyShots.Add(new EnemyShot(shotPosition, 16, shotplayerPosition));
                }
                else
                {
                    enemyShots.Add(new EnemyShot(shotPosition, 17, shotplayerPosition));
                }

                EnemyCanShot = false;
                EnemyShotTime = 0;
            }
            else
            {//弾発射インターバル計測
                EnemyShotTime++;
                // Same pacing as the timed shooters: one shot every seven calls.
                if (EnemyShotTime > 5)
                {
                    EnemyCanShot = true;
                }
            }
        }

    }
}
