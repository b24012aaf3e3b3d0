/*
 * Runs the second boss. Each Update advances a frame counter and steps a five-phase movement
 * pattern. Once the counter passes the start delay, Update also fires volleys of EnemyShot objects
 * aimed using the player's current position. The bullet pattern and the pause between volleys
 * depend on Character.isEasy and on how much hp remains. Shots live in the inherited enemyShots
 * list, which Update advances and prunes and Draw renders; on death Update raises the static
 * Boss2End flag.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input.Touch;

namespace WindowsGame1
{
    class Boss2 : Character
    {
        /// <summary>
        /// Movement phase for EnemyMove: 0 is the entry slide, after which phases 1→2→3→4→1 loop
        /// forever.
        /// </summary>
        private int point;

        /// <summary>
        /// Holds radians in phases 1 and 3. In phases 2 and 4 it grows by 1.5 per update and is
        /// scaled by 3/180 before Cos/Sin, so the heading turns 0.025 radians per update.
        /// </summary>
        private float angle;

        /// <summary>
        /// Both positions are captured once per volley, so every shot in a volley shares one origin
        /// and one player position.
        /// </summary>
        private Vector2 shotPosition;

        /// <summary>
        /// Updates per unit of start: with start 2, shooting begins once timer reaches 120.
        /// </summary>
        private int time;

        private float start;

        private float stop;

        private Character player;

        private Vector2 playerPosition;

        private const float ENEMY_SPEED = 3f;  // 敵のスピード
         
        /// <summary>
        /// Counts held cooldown updates in the hp ≤ 50 band up to 250 and is never reset, so that
        /// hold happens once. Both shot methods share it, and their loop variables named i shadow
        /// it.
        /// </summary>
        private int i;

        /// <summary>
        /// Counts volleys in the hp ≤ 50 band. Passing 40 (EnemyShot1) or 12 (EnemyShot2) adds an
        /// extra ring and returns it to 0; both methods share it.
        /// </summary>
        private int j;

        /// <summary>
        /// Static, so one flag for every instance; the constructor clears it and Update sets it on
        /// death.
        /// </summary>
        public static bool Boss2End;//ボス終了判定

        public static float BossHP;//ボスHP割合

        public Boss2(Vector2 position, float start, float stop, Character player)
           : base("boss2", new Vector2(32, 32), 16, 1, 150.0f, 0, 2)
        {
            this.position = position;
            this.player = player;
            // Starting with EnemyCanShot true lets the first volley fire on the first update past
            // the start delay.
            EnemyCanShot = true;
            enemyShots.Clear();
            point = 0;
            angle = 0;
            this.start = start;  // 表示を開始する経過時間
            this.stop = stop;    // 表示をやめる経過時間
            time = 60;
            timer = 0;
            j = 0;
            Boss2End = false;

            // Uses hp as set by the base constructor; for example, an hp of 140 gives 5. Static,
            // so the most recently built boss overwrites it.
            BossHP = 700f / hp;
        }

        public override void Initialize()
        {

        }

        public override void Update()
        {
            // タイマーを1加算する
            timer++;
            // Movement runs on every update, even before the start delay, so the boss is already
            // travelling when shooting begins.
            EnemyMove();

            // ボスの動きとその挙動
            if (timer >= start * time)
            { 
                 // ダメージがなければ難しい弾幕
                if (Character.isEasy == false)
                {
                    EnemyShot1();
                }
                else
                {
                    //ダメージがあれば簡単な弾幕
                    EnemyShot2();
                }
            }

            // 弾を更新する
            foreach (Character enemyShot in enemyShots)
            {
                // Shots are updated before dead ones are removed, so a shot that dies here is
                // dropped in the same update and never drawn again.
                enemyShot.Update();
            }

            // 弾が死んでいる場合は消去する
            enemyShots.RemoveAll(character => character.IsDead());

            // ボスが倒された場合の処理（ボス終了判定=trueにする）
            if (isDead)
            {
                Boss2End = true;
            }
        }

        public void EnemyMove()
        {
            switch (point)
            {
                // Slides left 2 per update until X drops below 150.
                case 0:
                    position.X -= 2f;
                    if (position.X < 150)
                    {
                        point = 1;
                    }
                    break;
                case 1:
                    // 22.5° in radians (about 0.393): speed 3 splits into about 2.77 right and
                    // 1.15 down per update until Y passes 200.
                    angle = 22.5f * MathHelper.Pi / 180f;
                    position.X += ENEMY_SPEED * (float)Math.Cos(angle);
                    position.Y += ENEMY_SPEED * (float)Math.Sin(angle);
                    if (position.Y > 200)
                    {
                        point = 2;
                    }
                    break;
                case 2:
                    // angle carries on from phase 1's 0.393. The argument therefore starts near
                    // 0.032 and grows 0.025 per update, turning the path from rightward to upward
                    // until Y falls below 50.
                    angle += 1.5f;
                    position.X += ENEMY_SPEED * (float)Math.Cos((angle * 3) / 180f);
                    position.Y -= ENEMY_SPEED * (float)Math.Sin((angle * 3) / 180f);
                    if (position.Y < 50)
                    {
                        point = 3;
                    }
                    break;
                case 3:
                    // Mirror of phase 1, with the same downward slope but heading left.
                    angle = 22.5f * MathHelper.Pi / 180f;
                    position.X -= ENEMY_SPEED * (float)Math.Cos(angle);
                    position.Y += ENEMY_SPEED * (float)Math.Sin(angle);
                    if (position.Y > 200)
                    {
                        point = 4;
                    }
                    break;
                case 4:
                    // Mirror of phase 2 heading left; reaching Y < 50 returns to phase 1, not to
                    // the entry slide.
                    angle += 1.5f;
                    position.X -= ENEMY_SPEED * (float)Math.Cos((angle * 3) / 180f);
                    position.Y -= ENEMY_SPEED * (float)Math.Sin((angle * 3) / 180f);
                    if (position.Y < 50)
                    {
                        point = 1;
                    }
                    break;
            }
        }

        public override void Draw(Renderer renderer)
        {

            // ボスがダメージを受けているときは画像を描かない
            if (EnemyDead == false)
            {
                // Subtracting halfSize puts the sprite so that position is its centre.
                renderer.DrawTexture(name, position - halfSize);
            }

            // 描画
            foreach (Character enemyShot in enemyShots)
            {
                enemyShot.Draw(renderer);
            }
        }

        /// <summary>
        /// ダメージがないときの弾幕
        /// </summary>
        private void EnemyShot1()
        {

            // Fires one volley when EnemyCanShot is set, then clears it and restarts
            // EnemyShotTime; otherwise it counts the cooldown. The hp bands are checked again on
            // every cooldown update, so a band change mid-cooldown uses the new threshold.
            if (EnemyCanShot == true)
            {
                // ボスの位置を取得し、弾を生成する位置を求める
                shotPosition = position;
                playerPosition = player.GetPosition();

                // ボスの残りHPによって弾幕を変える
                if (hp > 100)
                {
                    // i takes 0, 2, ..., 48, giving 25 shots of 31, each passed its even index.
                    for (int i = 0; i < 49; i+=2)
                    {
                        enemyShots.Add(new EnemyShot(shotPosition, 31, playerPosition, i));
                    }
                }
                else if (hp > 50)
                {
                    // Same 25 indices, each producing one shot of 31 and one of 34, for 50 shots.
                    for (int i = 0; i < 49; i+=2)
                    {
                        enemyShots.Add(new EnemyShot(shotPosition, 31, playerPosition, i));
                        enemyShots.Add(new EnemyShot(shotPosition, 34, playerPosition, i));
                    }
                }
                else
                {
                    // 16 shots every volley (i 0..30 step 2); on the 41st volley since j was
                    // reset, 25 more shots of 34 are added.
                    for (int i = 0; i < 31; i+=2)
                    {
                        enemyShots.Add(new EnemyShot(shotPosition, 33, playerPosition, i));
                    }
                    j++;
                    if (j > 40)
                    {
                        for (int i = 0; i < 49; i++)
                        {
                            enemyShots.Add(new EnemyShot(shotPosition, 34, playerPosition, i));
                            // Together with the loop's own increment this steps i by 2, so i takes
                            // 0, 2, ..., 48.
                            i++;
                            j = 0;
                        }
                    }
                }
            
                EnemyCanShot = false;
                EnemyShotTime = 0;
            }
            else
            {
                // With > 65 the flag is raised on the 66th count and the volley fires on the next
                // update, 67 updates after the previous one.
                EnemyShotTime++;
                // 弾幕1つにつきかかる時間
                if (hp > 100)
                {
                    if (EnemyShotTime > 65)
                    {
                        EnemyCanShot = true;
                    }
                }
                else if (hp > 50)
                {
                    if (EnemyShotTime > 80)
                    {
                        EnemyCanShot = true;
                    }
                }
            
                else
                {
                    // While field i is under 250 the cooldown is held. EnemyShotTime keeps rising
                    // meanwhile, so the > 12 test passes as soon as i reaches 250, and after that
                    // volleys come 14 updates apart.
                    if (i < 250)
                    {
                        i++;
                    }
                    else if (EnemyShotTime > 12)
                    {
                        EnemyCanShot = true;
                    }
                }
            }
        }

        /// <summary>
        /// ダメージがあるときの弾幕
        /// </summary>
        private void EnemyShot2()
        {
            // Same volley-and-cooldown cycle as EnemyShot1, with different shot counts and types
            // and, in the lowest band, a longer cooldown.
            if (EnemyCanShot == true)
            {
                // ボスの位置を取得し、弾を生成する位置を求める
                shotPosition = position;
                playerPosition = player.GetPosition();

                // ボスの残りHPによって弾幕を変える
                if (hp > 100)
                {
                    // 19 shots of 66 (i 0, 2, ..., 36).
                    for (int i = 0; i < 37; i+=2)
                    {
                        enemyShots.Add(new EnemyShot(shotPosition, 66, playerPosition, i));

                    }
                }
                else if (hp > 50)
                {
                    // 16 indices with two shots each, for 32 shots.
                    for (int i = 0; i < 31; i+=2)
                    {
                        enemyShots.Add(new EnemyShot(shotPosition, 67, playerPosition, i));
                        enemyShots.Add(new EnemyShot(shotPosition, 68, playerPosition, i));
                    }
                }
                else
                {
                    for (int i = 0; i < 31; i+=2)
                    {
                        enemyShots.Add(new EnemyShot(shotPosition, 69, playerPosition, i));
                    }
                    j++;
                    // The extra ring of 16 shots of 68 comes every 13th volley here.
                    if (j > 12)
                    {
                        for (int i = 0; i < 31; i++)
                        {
                            enemyShots.Add(new EnemyShot(shotPosition, 68, playerPosition, i));
                            i++;
                            j = 0;
                        }
                    }
                }
            
                EnemyCanShot = false;
                EnemyShotTime = 0;
            }
            else
            {
                EnemyShotTime++;
                // 弾幕1つにつきかかる時間
                if (hp > 100)
                {
                    if (EnemyShotTime > 65)
                    {
                        EnemyCanShot = true;
                    }
                }
                else if (hp > 50)
                {
                    if (EnemyShotTime > 80)
                    {
                        EnemyCanShot = true;
                    }
                }
            
                else
                {
                    // Field i is shared, so a hold already used up by EnemyShot1 is not repeated.
                    // After the hold, volleys are 38 updates apart.
                    if (i < 250)
                    {
                        i++;
                    }
                    else if (EnemyShotTime > 36)
                    {
                        EnemyCanShot = true;
                    }
                }
            }
        }
    }
}
