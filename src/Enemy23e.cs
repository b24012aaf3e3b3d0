/*
 * Defines an enemy that slides in diagonally from a screen side, holds still to fire aimed shots
 * in a timed window, then sinks off the bottom. EnemyMove moves down-right while X is at most 100
 * and down-left while X is at least 600. For X between those two values it adds no diagonal
 * motion, so the enemy stops just past either edge band. Once timer passes two 60-frame units
 * beyond stop, the enemy falls 2 pixels per update, and Update retires it past Y 750.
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
    class Enemy23e : Character
    {
        private const float ENEMY_SPEED_X = 2.0f;                  //エネミーの移動スピード
        private const float ENEMY_SPEED_Y = 2.0f;

        int time;

        float start, stop;
        Vector2 shotPosition;
        /// <summary>
        /// At 45 degrees, cos and sin are both about 0.707, so each axis moves about 1.41 per
        /// update.
        /// </summary>
        float angle;
        Vector2 playerPosition;

        Character player;
 
        //コンストラクタ 初期化のために引数でデータを持ってくる
        public Enemy23e(Vector2 position, float start, float stop, Character player)
            : base("enemy04", new Vector2(32, 32), 15, 1, 15.0f, 0, 1)
        {
            //初期化
            this.position = position;

            this.start = start;
            this.stop = stop;

            this.player = player;

            angle = (float)Math.PI / 4.0f;

            timer = 0;
            // start and stop are in 60-frame units, both for the firing window and for when
            // sinking begins.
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
            // It leaves by sinking, so the bottom edge is checked.
            if(position.Y > 750.0f)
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
            // An enemy starting at X 0 moves right about 1.41 per update. It stops after 71
            // updates near X 100.4, with Y grown by the same amount.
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
                // Mirror of the left branch: from X 600 or more it moves left and down until X
                // drops under 600.
                position.X -= ENEMY_SPEED_X * (float)Math.Cos(angle);
                position.Y += ENEMY_SPEED_Y * (float)Math.Sin(angle);
            }

            // Sinking is added on top of any diagonal slide still running. With stop 4, it begins
            // once timer passes 360.
            if (timer > (stop + 2.0f) * time)
            {
                position.Y += ENEMY_SPEED_Y;
            }
        }
       /// ーーーーーーーーーーーーーーーーーーーーー

        private void EnemyShot()
        {

            //弾発射
            if (EnemyCanShot == true)
            {
                shotPosition = position;
                // The player position is read at the moment of firing, so each shot aims at where
                // the player was then.
                playerPosition = player.GetPosition();

                enemyShots.Add(new EnemyShot(shotPosition, 40, playerPosition));

                EnemyCanShot = false;
                EnemyShotTime = 0;
            }
            else
            {//弾発射インターバル計測
                EnemyShotTime++;
                // Shots come every 62 calls, so a 180-call window fires on calls 1, 63 and 125.
                if (EnemyShotTime > 60)
                {
                    EnemyCanShot = true;
                }
            }
        }



    }
}
