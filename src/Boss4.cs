/*
 * Drives a boss that follows a fixed movement path and fires volleys whose shot codes and counts
 * depend on its remaining hp and on isEasy. Update advances the inherited timer and moves the boss
 * every frame. Once timer reaches start * 60 it calls EnemyShot1 or EnemyShot2, which share the
 * EnemyCanShot / EnemyShotTime cooldown and append EnemyShot objects to enemyShots. The boss
 * updates, prunes and draws those shots itself, even when EnemyDead is set, and raises bossDead
 * once isDead is true.
 */
using System;
using Microsoft.Xna.Framework;

namespace WindowsGame1
{
    class Boss4 : Character
    {
        /// <summary>
        /// Step length per frame in every movement phase; in phases 2 and 4 it is scaled by a sine
        /// or cosine, so each axis moves at most 3.
        /// </summary>
        private const float ENEMY_SPEED = 3;

        /// <summary>
        /// Movement phase for EnemyMove: phase 0 runs once at the start, then 1 → 2 → 3 → 4 → 1
        /// repeats.
        /// </summary>
        private int point;

        //角度移動用
        private float angle;
        /// <summary>
        /// Set to 60 in the constructor; multiplying start by it turns seconds into frames of the
        /// inherited timer.
        /// </summary>
        private int time;                    //フレーム数を把握
        private float start;                //弾発射開始秒数
        private float stop;                    //発射停止秒数
        /// <summary>
        /// Copied from position at the start of each volley, so every shot in one volley starts
        /// from the same point.
        /// </summary>
        private Vector2 shotPosition;        //弾発射位置

        private Character player;            //プレイヤーを引っ張る用
        /// <summary>
        /// Only the hp-above-50 branches refresh this from player; the other branches pass whatever
        /// value was stored last.
        /// </summary>
        private Vector2 playerPosition;        //プレイヤー位置

        public static float BossHP;            //ボスのHPを渡す用

        /// <summary>
        /// Resets phase, angle and timer so the path always begins in phase 0 with angle 0.
        /// </summary>
        public Boss4(Vector2 position, float start, float stop,Character player) : base("boss2", new Vector2(32, 32), 15, 1, 150, 0, 2)
        {
            this.position = position;
            this.start = start;
            this.stop = stop;
            this.player = player;
            point = 0;
            angle = 0;
            timer = 0;
            time = 60;

            // Starting armed makes the first volley fire on the first frame where timer reaches
            // start * 60.
            EnemyCanShot = true;
            enemyShots.Clear();

            // Computed once from the hp the base constructor left; later hp loss does not change
            // BossHP anywhere in this class.
            BossHP = 700 / hp;
        }

        public override void Initialize()
        {
        }

        public override void Update()
        {
            timer++;
            // Movement runs before the EnemyDead check, so the boss keeps moving every frame
            // regardless of it.
            EnemyMove();
            if (EnemyDead == false)
            {
                // Firing begins at start * 60 frames (start 2 → frame 120) and then continues
                // every frame while alive; no stop time is checked here.
                if (timer >= start * time)
                {
                    // isEasy false selects the larger volleys of EnemyShot1, and true selects
                    // EnemyShot2, which fires fewer shots per volley.
                    if (isEasy == false)
                    {
                        EnemyShot1();
                    }
                    else if (isEasy == true)
                    {
                        EnemyShot2();
                    }
                }
            }
            // Shots are updated even when the boss is dead or not firing.
            foreach (Character shot in enemyShots)
            {
                shot.Update();
            }
            // Dead shots are removed in a separate pass after the foreach, because removing from
            // the List while enumerating it would throw.
            enemyShots.RemoveAll(character => character.IsDead());
            if (isDead == true)
            {
                // bossDead is latched here; nothing in this class clears it.
                bossDead = true;
            }
        }

        public override void Draw(Renderer renderer)
        {
            // Only the boss sprite depends on EnemyDead; the shots below are drawn either way.
            if (EnemyDead != true)
            {
                renderer.DrawTexture(name, position - halfSize);
            }
            foreach (Character shot in enemyShots)
            {
                shot.Draw(renderer);
            }
        }

        /// <summary>
        /// One step of a phase machine on point: each case moves the boss and switches phase when a
        /// coordinate threshold is crossed.
        /// </summary>
        public void EnemyMove()
        {
            switch (point)
            {
                case 0:
                    // Here angle is treated as degrees (× 3.14 / 180). It is still 0 in phase 0,
                    // because only phases 2 and 4 change it, so the step is simply X -= 3;
                    // starting from X 400, it takes 101 frames to get below 100.
                    position.X -= ENEMY_SPEED * (float)Math.Cos(angle * 3.14f / 180);
                    position.Y -= ENEMY_SPEED * (float)Math.Sin(angle * 3.14f / 180);
                    if (position.X < 100)
                    {
                        point = 1;
                    }
                    break;

                case 1:
                    // Drops 3 per frame until Y passes 350.
                    position.Y += ENEMY_SPEED;
                    if (position.Y > 350)
                    {
                        point = 2;
                    }
                    break;

                case 2:
                    // angle keeps growing across phases 2 and 4 and is never reset, and the trig
                    // argument is angle / 60 radians. First frame: angle 0.7, argument ≈0.035,
                    // step ≈(+0.1, +3.0), nearly straight down. Near angle 94 (≈135 frames) the
                    // step is ≈(+3, 0); beyond that, cos turns negative and the boss climbs.
                    angle += 0.7f;
                    position.X += ENEMY_SPEED * (float)Math.Sin(angle * 3 / 180);
                    position.Y += ENEMY_SPEED * (float)Math.Cos(angle * 3 / 180);
                    if (position.X > 600)
                    {
                        point = 3;
                    }
                    break;

                case 3:
                    // Climbs 3 per frame until Y is below 350; if it is already above 350, one
                    // frame is enough.
                    position.Y -= ENEMY_SPEED;
                    if (position.Y < 350)
                    {
                        point = 4;
                    }
                    break;

                case 4:
                    // Same formula as phase 2, continuing from the accumulated angle, so this
                    // arc's direction depends on how far angle has advanced rather than on a fixed
                    // heading.
                    angle += 0.7f;
                    position.X += ENEMY_SPEED * (float)Math.Sin(angle * 3 / 180);
                    position.Y += ENEMY_SPEED * (float)Math.Cos(angle * 3 / 180);
                    if (position.X < 100)
                    {
                        // Goes back to phase 1 rather than 0, so the straight leftward run of
                        // phase 0 happens only once.
                        point = 1;
                    }
                    break;
            }
        }

        /// <summary>
        /// Either fires one volley or counts EnemyShotTime toward re-arming. Volley size and shot
        /// codes depend on the hp band: above 100, above 50, or otherwise.
        /// </summary>
        private void EnemyShot1()
        {
            if (EnemyCanShot == true)
            {
                shotPosition = position;
                if (hp > 100)
                {
                    // EnemyShotFlag flips after each volley, so consecutive volleys use code 64,
                    // then 65. Each volley adds 44 shots, passing index i from 0 to 43.
                    if (EnemyShotFlag == 0)
                    {
                        for (int i = 0; i <= 43; i++)
                        {
                            enemyShots.Add(new EnemyShot(shotPosition, 64, playerPosition, i));
                            EnemyShotFlag = 1;
                        }
                    }
                    else
                    {
                        for (int i = 0; i <= 43; i++)
                        {
                            enemyShots.Add(new EnemyShot(shotPosition, 65, playerPosition, i));
                            EnemyShotFlag = 0;
                        }
                    }
                    // Disarming here sends the following calls into the cooldown branch below.
                    EnemyCanShot = false;
                    EnemyShotTime = 0;
                }
                else if (hp > 50)
                {
                    // Fires only while X is within 330–370. Outside that band EnemyCanShot stays
                    // true, so the volley goes off on the first frame the boss enters the band.
                    if (position.X >= 330 && position.X <= 370 && position.Y <= 350)
                    {
                        // The player is sampled at the moment of the volley, and that position is
                        // handed to every shot in it.
                        playerPosition = player.GetPosition();
                        // 133 shots of code 57 (i 0–132), plus 40 × 3 shots of either 58–60 or
                        // 61–63, for 253 shots per volley.
                        for (int i = 0; i <= 132; i++)
                        {
                            enemyShots.Add(new EnemyShot(shotPosition, 57, playerPosition, i));
                        }
                        // Uses 58–60 when the player's Y is at least the boss's Y, otherwise
                        // 61–63.
                        if (position.Y <= playerPosition.Y)
                        {
                            for (int i = 0; i <= 39; i++)
                            {
                                enemyShots.Add(new EnemyShot(shotPosition, 58, playerPosition, i));
                                enemyShots.Add(new EnemyShot(shotPosition, 59, playerPosition, i));
                                enemyShots.Add(new EnemyShot(shotPosition, 60, playerPosition, i));
                            }
                        }
                        else
                        {
                            for (int i = 0; i <= 39; i++)
                            {
                                enemyShots.Add(new EnemyShot(shotPosition, 61, playerPosition, i));
                                enemyShots.Add(new EnemyShot(shotPosition, 62, playerPosition, i));
                                enemyShots.Add(new EnemyShot(shotPosition, 63, playerPosition, i));
                            }
                        }
                        EnemyCanShot = false;
                        EnemyShotTime = 0;
                    }
                    // Same volley as the block above, reached when Y is 350 or more.
                    if (position.X >= 330 && position.X <= 370 && position.Y >= 350)
                    {
                        playerPosition = player.GetPosition();
                        for (int i = 0; i <= 132; i++)
                        {
                            enemyShots.Add(new EnemyShot(shotPosition, 57, playerPosition, i));
                        }
                        if (position.Y <= playerPosition.Y)
                        {
                            for (int i = 0; i <= 39; i++)
                            {
                                enemyShots.Add(new EnemyShot(shotPosition, 58, playerPosition, i));
                                enemyShots.Add(new EnemyShot(shotPosition, 59, playerPosition, i));
                                enemyShots.Add(new EnemyShot(shotPosition, 60, playerPosition, i));
                            }
                        }
                        else
                        {
                            for (int i = 0; i <= 39; i++)
                            {
                                enemyShots.Add(new EnemyShot(shotPosition, 61, playerPosition, i));
                                enemyShots.Add(new EnemyShot(shotPosition, 62, playerPosition, i));
                                enemyShots.Add(new EnemyShot(shotPosition, 63, playerPosition, i));
                            }
                        }
                        EnemyCanShot = false;
                        EnemyShotTime = 0;
                    }
                }
                else
                {
                    // 25 shots, fired regardless of the X band. The code is chosen per shot from
                    // the boss's zone, but position does not change inside the loop, so all 25
                    // share one code. At (200, 300) → 54; at (500, 150) Y is outside 180–400 and ≤
                    // 288 → 52; at (500, 450) → 53.
                    for (int i = 0; i <= 24; i++)
                    {
                        if (position.X <= 350 && position.Y >= 180 && position.Y <= 400)
                        {
                            enemyShots.Add(new EnemyShot(shotPosition, 54, playerPosition, i));
                        }
                        else if (position.X >= 350 && position.Y >= 180 && position.Y <= 400)
                        {
                            enemyShots.Add(new EnemyShot(shotPosition, 55, playerPosition, i));
                        }
                        else if (288 >= position.Y)
                        {
                            enemyShots.Add(new EnemyShot(shotPosition, 52, playerPosition, i));
                        }
                        else
                        {
                            enemyShots.Add(new EnemyShot(shotPosition, 53, playerPosition, i));
                        }
                    }
                    EnemyCanShot = false;
                    EnemyShotTime = 0;
                }
            }
            else
            {
                // EnemyShotTime counts calls after a volley. Above 50 hp it must exceed 100: the
                // volley fires on call 0, re-arms on call 101, and the next volley fires on call
                // 102.
                EnemyShotTime++;
                // The threshold comes from the current hp, so dropping to 50 or below during a
                // cooldown shortens the wait at once.
                if (hp > 100)
                {
                    if (EnemyShotTime > 100)
                    {
                        EnemyCanShot = true;
                    }
                }
                else if (hp > 50)
                {
                    if (EnemyShotTime > 100)
                    {
                        EnemyCanShot = true;
                    }
                }
                else
                {
                    // At 50 hp or below the threshold is 1: fire, count 1, count 2 and re-arm,
                    // fire again — one volley every 3 calls.
                    if (EnemyShotTime > 1)
                    {
                        EnemyCanShot = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same volley and cooldown scheme as EnemyShot1, with its own codes and smaller counts.
        /// Above 100 hp: 14 shots alternating 88 / 89. Inside the X 330–370 band above 50 hp: 44
        /// shots of 90 plus 10 × 3 of 91–93 or 94–96 (74 total). Otherwise: 25 shots of a
        /// zone-chosen code from 97–100.
        /// </summary>
        private void EnemyShot2()
        {
            if (EnemyCanShot == true)
            {
                shotPosition = position;
                if (hp > 100)
                {
                    if (EnemyShotFlag == 0)
                    {
                        for (int i = 0; i <= 13; i++)
                        {
                            enemyShots.Add(new EnemyShot(shotPosition, 88, playerPosition, i));
                            EnemyShotFlag = 1;
                        }
                    }
                    else
                    {
                        for (int i = 0; i <= 13; i++)
                        {
                            enemyShots.Add(new EnemyShot(shotPosition, 89, playerPosition, i));
                            EnemyShotFlag = 0;
                        }
                    }
                    EnemyCanShot = false;
                    EnemyShotTime = 0;
                }
                else if (hp > 50)
                {
                    if (position.X >= 330 && position.X <= 370 && position.Y <= 350)
                    {
                        playerPosition = player.GetPosition();
                        for (int i = 0; i <= 43; i++)
                        {
                            enemyShots.Add(new EnemyShot(shotPosition, 90, playerPosition, i));
                        }
                        if (position.Y <= playerPosition.Y)
                        {
                            for (int i = 0; i <= 9; i++)
                            {
                                enemyShots.Add(new EnemyShot(shotPosition, 91, playerPosition, i));
                                enemyShots.Add(new EnemyShot(shotPosition, 92, playerPosition, i));
                                enemyShots.Add(new EnemyShot(shotPosition, 93, playerPosition, i));
                            }
                        }
                        else
                        {
                            for (int i = 0; i <= 9; i++)
                            {
                                enemyShots.Add(new EnemyShot(shotPosition, 94, playerPosition, i));
                                enemyShots.Add(new EnemyShot(shotPosition, 95, playerPosition, i));
                                enemyShots.Add(new EnemyShot(shotPosition, 96, playerPosition, i));
                            }
                        }
                        EnemyCanShot = false;
                        EnemyShotTime = 0;
                    }
                    if (position.X >= 330 && position.X <= 370 && position.Y >= 350)
                    {
                        playerPosition = player.GetPosition();
                        for (int i = 0; i <= 43; i++)
                        {
                            enemyShots.Add(new EnemyShot(shotPosition, 90, playerPosition, i));
                        }
                        if (position.Y <= playerPosition.Y)
                        {
                            for (int i = 0; i <= 9; i++)
                            {
                                enemyShots.Add(new EnemyShot(shotPosition, 91, playerPosition, i));
                                enemyShots.Add(new EnemyShot(shotPosition, 92, playerPosition, i));
                                enemyShots.Add(new EnemyShot(shotPosition, 93, playerPosition, i));
                            }
                        }
                        else
                        {
                            for (int i = 0; i <= 9; i++)
                            {
                                enemyShots.Add(new EnemyShot(shotPosition, 94, playerPosition, i));
                                enemyShots.Add(new EnemyShot(shotPosition, 95, playerPosition, i));
                                enemyShots.Add(new EnemyShot(shotPosition, 96, playerPosition, i));
                            }
                        }
                        EnemyCanShot = false;
                        EnemyShotTime = 0;
                    }
                }
                else
                {
                    // Zone mapping follows EnemyShot1: 99 left-middle, 100 right-middle, 97 for Y
                    // ≤ 288 outside the band, 98 otherwise.
                    for (int i = 0; i <= 24; i++)
                    {
                        if (position.X <= 350 && position.Y >= 180 && position.Y <= 400)
                        {
                            enemyShots.Add(new EnemyShot(shotPosition, 99, playerPosition, i));
                        }
                        else if (position.X >= 350 && position.Y >= 180 && position.Y <= 400)
                        {
                            enemyShots.Add(new EnemyShot(shotPosition, 100, playerPosition, i));
                        }
                        else if (288 >= position.Y)
                        {
                            enemyShots.Add(new EnemyShot(shotPosition, 97, playerPosition, i));
                        }
                        else
                        {
                            enemyShots.Add(new EnemyShot(shotPosition, 98, playerPosition, i));
                        }
                    }
                    EnemyCanShot = false;
                    EnemyShotTime = 0;
                }
            }
            else
            {
                // Cooldown thresholds match EnemyShot1: 102 calls per volley above 50 hp, 3 calls
                // at 50 or below.
                EnemyShotTime++;
                if (hp > 100)
                {
                    if (EnemyShotTime > 100)
                    {
                        EnemyCanShot = true;
                    }
                }
                else if (hp > 50)
                {
                    if (EnemyShotTime > 100)
                    {
                        EnemyCanShot = true;
                    }
                }
                else
                {
                    if (EnemyShotTime > 1)
                    {
                        EnemyCanShot = true;
                    }
                }
            }
        }
    }
}
