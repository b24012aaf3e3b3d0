/*
 * Runs one scrolling shooter stage. Each Update scrolls a looping background, spawns enemies on
 * fixed frames of the global Timer.gameTime, updates the enemy list and prunes it, and ends the
 * stage after the boss is beaten. Spawns come in timed waves. At four checkpoints Level compares
 * Score.gameScore with a threshold and sets isEasy, which picks either the plain enemy classes
 * (Wave2–4) or their "e" counterparts (Wave6–8) for the next stretch. Once Boss2.Boss2End turns
 * true, shorttimer counts updates: Draw shows a clear image during part of that count, and Update
 * sets isDead at its end. Initialize must run before Update, because it sets the time unit that
 * every schedule is built on.
 */
using Microsoft.Xna.Framework;
namespace WindowsGame1
{
    /// <summary>
    /// Stage derives from Character and uses the inherited position, timer, isDead, isEasy and
    /// enemies members. It overrides Initialize, Update and Draw.
    /// </summary>
    class Stage : Character
    {
        /// <summary>
        /// Scratch spawn point reused by every wave. Vector2 is a struct passed by value, so each
        /// enemy constructor gets its own copy, and reassigning this field later does not move
        /// enemies already spawned.
        /// </summary>
        public Vector2 enemyPosition; 
        /// <summary>
        /// Player reference. It is passed to the enemy types whose constructors take one, and
        /// Enemy12 and Enemy12e also get its GetPosition result at the moment they spawn.
        /// </summary>
        public Character player;
        /// <summary>
        /// Vertical span of one background tile. Draw places a second copy this far above the
        /// first, and Update wraps the scroll back to 0 once position.Y passes it. Only the
        /// constructor sets it, to 1193.
        /// </summary>
        private int height;
        /// <summary>
        /// Offset for spawning just outside an edge, as X = -radius or Y = -radius. With 32, a Y of
        /// -32 puts the spawn point 32 pixels above the top. Boss2's X also adds it (700 + 32 =
        /// 732). Initialize sets it, not the constructor.
        /// </summary>
        public int radius;
        /// <summary>
        /// Frames per schedule unit. Every trigger is time multiplied by a factor, so with 60 a
        /// factor of 12 means frame 720 and 12.25 means frame 735. Changing it rescales every
        /// spawn, checkpoint and ending delay in the stage at once.
        /// </summary>
        private int time;
        /// <summary>
        /// Updates since Boss2.Boss2End became true. It sets the window for the clear overlay (120
        /// to 359) and the update at which the stage ends (360).
        /// </summary>
        private int shorttimer;

        /// <summary>
        /// Boss health display. It is created and initialized once in the constructor and drawn
        /// every frame.
        /// </summary>
        private BossHP bossHP;
        
        /// <summary>
        /// Starts with zero and empty base values, then sets up its own fields. radius, time and
        /// timer are left to Initialize, so Initialize has to be called before the first Update.
        /// </summary>
        public Stage(Character player)
            : base("", new Vector2(0f, 0f), 0, 0, 0f, 0, 0)
        {
            this.position = new Vector2(0f, 0f);
            height = 1193;
            this.player = player;
            this.shorttimer = 0;
            // Starts the stage with an empty enemy list even if the inherited list already held
            // entries.
            enemies.Clear();
            this.bossHP = new BossHP();
            // BossHP is initialized only here. The Initialize override does not touch it, so a
            // scroll wrap leaves the health display as it is.
            bossHP.Initialize();
        }
        /// <summary>
        /// Resets the scroll position, spawn radius, time unit, timer and isDead. Update also calls
        /// it on every background wrap, so all of these return to these values on each wrap, not
        /// only at stage start.
        /// </summary>
        public override void Initialize()
        {
            this.position.Y = 0;
            this.position.X = 0;
            this.radius = 32;
            this.time = 60;
            this.timer = 0;
            this.isDead = false;
        }

        public override void Update()
        {
            // Counts updates since the last Initialize, so it restarts at 0 on each wrap.
            this.timer++;
            // Scrolls 5 pixels per update. With height 1193, a wrap comes on the 239th update,
            // because 238 * 5 = 1190 is not above 1193 but 239 * 5 = 1195 is.
            this.position.Y += 5;

            // The reset happens in the same update as the step, so Draw never sees Y above 1190.
            // After a wrap it sees 0, then 5, 10 and so on.
            if (this.position.Y > this.height)
            {
                Initialize();
            }



            //規模1
            if (Timer.gameTime >= time)
            {
                // Wave1 is called on every update from frame 60 on. It spawns only on the exact
                // frames it tests, so calls past its last trigger (600) just run checks that never
                // match.
                Wave1();
            }
            //規模2
            if (Timer.gameTime == time * 12) { Level(130); }
            // Level(130) runs just above this, on frame 720 of the same update. So the choice
            // between Wave2 and Wave6 is settled before either one spawns its first enemies on
            // that same frame. A score of 130 or more selects Wave2; less selects Wave6.
            if (Timer.gameTime >= time * 12)
            {
                // isEasy is re-read on every update. In this class it is assigned only by Level
                // and by the block before Wave5, so each stretch between checkpoints stays on one
                // branch.
                if (!isEasy) { Wave2(); }
                else { Wave6();
                }
            }
            //規模3
            if (Timer.gameTime == time * 20) { Level(240); }
            // Same pattern with threshold 240 at frame 1200, choosing Wave3 or Wave7. Wave2 or
            // Wave6 still gets called as well, but neither has triggers this late.
            if (Timer.gameTime >= time * 20)
            {
                if (!isEasy) { Wave3(); }
                else { Wave7(); }
            }
            //規模4
            if (Timer.gameTime == time * 50) { Level(620); }
            // Threshold 620 at frame 3000 chooses Wave4 or Wave8.
            if (Timer.gameTime >= time * 50)
            {
                if (!isEasy) { Wave4(); }
                else { Wave8(); }
            }
            //規模5
            if (Timer.gameTime == time * 75) { Level(850); }
            if (Timer.gameTime >= time * 75)
            {
                if (!isEasy) { isEasy = false; }
                else { isEasy = true; }
                // Wave5 has no "e" variant, so the boss is the same whichever way Level(850) set
                // isEasy at frame 4500.
                Wave5();
            }


            // Every live enemy advances one step per stage update, in the order it was added.
            foreach (Character enemy in enemies)
            {

                enemy.Update();
            }

            // Dead enemies are removed after the loop rather than inside it, because changing a
            // List while foreach walks it throws. An enemy that dies during this update is gone
            // before Draw runs.
            enemies.RemoveAll(character => character.IsDead());

            // Boss2End is a static flag on Boss2. This branch runs again on every update for as
            // long as it stays true, so shorttimer keeps counting.
            if (Boss2.Boss2End == true)
            {
                
                // BossHP.zan is forced to 0 on each update of the ending sequence.
                BossHP.zan = 0;
                shorttimer++;
                // With time 60, this is 360 updates after Boss2End became true. Until then enemies
                // keep updating and drawing. From then on, the list is emptied and isDead is set
                // on every update.
                if (shorttimer >= time * 6)
                {
                    enemies.Clear();
                    this.isDead = true;
                }

            }


        }

        /// <summary>
        /// Draws back to front: two background copies, then the enemies, then the clear overlay,
        /// then the boss health display on top.
        /// </summary>
        public override void Draw(Renderer renderer)
        {
            // Lower background copy, at the scroll position.
            renderer.DrawTexture("stage01", this.position);

            // Second copy, one height above the first, so the two copies stack without a gap. At Y
            // = 600 they start at 600 and -593; at Y = 1190 they start at 1190 and -3.
            renderer.DrawTexture("stage01", new Vector2(0, this.position.Y - height));//ステージの描画位置


            foreach (Character enemy in enemies)
            {

                enemy.Draw(renderer);
            }

            if (Boss2.Boss2End == true)
            {
                // With time 60, the overlay shows from 120 to 359 updates after Boss2End. The
                // first 120 updates of the ending add nothing, and by 360 Update has cleared the
                // enemies and set isDead.
                if (shorttimer >= time * 2 && shorttimer < time * 6)
                {
                    // Drawn at the origin, over the background and enemies.
                    renderer.DrawTexture("stageclear", new Vector2(0, 0));
                }

            }


            // Drawn every frame after everything else, so the health display sits on top.
            this.bossHP.Draw(renderer);

        }

        /*---------------------------------------------
         * 
         *  ステージ構成
         * 
         * --------------------------------------------*/

        /*---------------------------------------------
        *  難易度エキストラ 
        * --------------------------------------------*/
        private void Wave1()
        {

            // Opening pattern, shared by both paths. With time 60, one Enemy02 spawns at x 348 on
            // frame 60, then pairs spawn on frames 75 and 90. Each pair is symmetric about x 348:
            // 232/464, then 116/580.
            if (Timer.gameTime == time)
            {
                this.enemyPosition = new Vector2(348, -radius);
                enemies.Add(new Enemy02(this.enemyPosition, 1f, 2.5f));

            }
            // time * 1.25 is a double, so gameTime is compared with 75.0. It can match exactly
            // only because a quarter of 60 is whole. A time value not divisible by 4 would make
            // every quarter-step trigger like this one never match.
            if (Timer.gameTime == time * 1.25)
            {
                this.enemyPosition = new Vector2(232, -radius);
                enemies.Add(new Enemy02(this.enemyPosition, 1f, 2.5f));
                this.enemyPosition = new Vector2(464, -radius);
                enemies.Add(new Enemy02(this.enemyPosition, 1f, 2.5f));
            }
            if (Timer.gameTime == time * 1.5)
            {
                this.enemyPosition = new Vector2(116, -radius);
                enemies.Add(new Enemy02(this.enemyPosition, 1f, 2.5f));
                this.enemyPosition = new Vector2(580, -radius);
                enemies.Add(new Enemy02(this.enemyPosition, 1f, 2.5f));

            }
            // Four Enemy03 from the same spot at the left edge (y 100), one every 15 frames: 180,
            // 195, 210 and 225.
            if (Timer.gameTime == time * 3)
            {
                this.enemyPosition = new Vector2(-radius, 100);
                enemies.Add(new Enemy03(this.enemyPosition, 0f, 3f));

            }
            if (Timer.gameTime == time * 3.25)
            {
                this.enemyPosition = new Vector2(-radius, 100);
                enemies.Add(new Enemy03(this.enemyPosition, 0f, 3f));
            }
            if (Timer.gameTime == time * 3.5)
            {
                this.enemyPosition = new Vector2(-radius, 100);
                enemies.Add(new Enemy03(this.enemyPosition, 0f, 3f));
            }
            if (Timer.gameTime == time * 3.75)
            {
                this.enemyPosition = new Vector2(-radius, 100);
                enemies.Add(new Enemy03(this.enemyPosition, 0f, 3f));

            }
            // A single Enemy04 above the top edge at x 100, on frame 420.
            if (Timer.gameTime == time * 7)
            {
                this.enemyPosition = new Vector2(100, -radius);
                enemies.Add(new Enemy04(this.enemyPosition, 1f, 4f));

            }
            //ターゲットを入力しているので最後になった
            if (Timer.gameTime == time * 10)
            {
                // The one Wave1 enemy that receives player. It spawns on frame 600 at (700, 200).
                this.enemyPosition = new Vector2(700, 200);
                enemies.Add(new Enemy01(this.enemyPosition, 1f, 3f, player));

            }

        }



        /*---------------------------------------------
        *  難易度ハード
        * --------------------------------------------*/
        private void Wave2()
        {

            // From frame 720, four Enemy05 spawn at (724, 100) on frames 720, 735, 750 and 765,
            // each given the player.
            if (Timer.gameTime == time * 12)
            {
                this.enemyPosition = new Vector2(724, 100);
                enemies.Add(new Enemy05(this.enemyPosition, 1f, 2.5f, player));
            }
            if (Timer.gameTime == time * 12.25)
            {
                this.enemyPosition = new Vector2(724, 100);
                enemies.Add(new Enemy05(this.enemyPosition, 1f, 2.5f, player));

            }
            if (Timer.gameTime == time * 12.5)
            {
                this.enemyPosition = new Vector2(724, 100);
                enemies.Add(new Enemy05(this.enemyPosition, 1f, 2.5f, player));

            }
            if (Timer.gameTime == time * 12.75)
            {
                this.enemyPosition = new Vector2(724, 100);
                enemies.Add(new Enemy05(this.enemyPosition, 1f, 2.5f, player));

            }
            // Three Enemy06 from x 624 above the top edge, on frames 840, 855 and 870.
            if (Timer.gameTime == time * 14)
            {
                this.enemyPosition = new Vector2(624, -radius);
                enemies.Add(new Enemy06(this.enemyPosition, 0f, 3f, player));
            }
            if (Timer.gameTime == time * 14.25)
            {
                this.enemyPosition = new Vector2(624, -radius);
                enemies.Add(new Enemy06(this.enemyPosition, 0f, 3f, player));
            }
            if (Timer.gameTime == time * 14.5)
            {
                this.enemyPosition = new Vector2(624, -radius);
                enemies.Add(new Enemy06(this.enemyPosition, 0f, 3f, player));
            }
            // Frames 960 to 990 repeat Wave1's Enemy02 pattern at the same x positions, with 2 as
            // the last argument instead of 2.5.
            if (Timer.gameTime == time * 16)
            {
                this.enemyPosition = new Vector2(348, -radius);
                enemies.Add(new Enemy02(this.enemyPosition, 1f, 2f));
            }

            if (Timer.gameTime == time * 16.25)
            {
                this.enemyPosition = new Vector2(232, -radius);
                enemies.Add(new Enemy02(this.enemyPosition, 1f, 2f));
                this.enemyPosition = new Vector2(464, -radius);
                enemies.Add(new Enemy02(this.enemyPosition, 1f, 2f));
            }
            if (Timer.gameTime == time * 16.5)
            {
                this.enemyPosition = new Vector2(116, -radius);
                enemies.Add(new Enemy02(this.enemyPosition, 1f, 2f));
                this.enemyPosition = new Vector2(580, -radius);
                enemies.Add(new Enemy02(this.enemyPosition, 1f, 2f));
            }


        }


        /*---------------------------------------------
        *  難易度マニア
        * --------------------------------------------*/
        private void Wave3()
        {
            // From frame 1200, each trigger spawns one Enemy03 at the left edge and one Enemy05 at
            // x 724. There are three bursts of four triggers, at 1200, 1500 and 1800, 15 frames
            // apart within a burst.
            if (Timer.gameTime == time * 20)
            {
                this.enemyPosition = new Vector2(-radius, 50);
                enemies.Add(new Enemy03(this.enemyPosition, 1f, 4f));
                this.enemyPosition = new Vector2(724, 150);
                enemies.Add(new Enemy05(this.enemyPosition, 1f, 2.5f, player));
            }
            if (Timer.gameTime == time * 20.25)
            {
                this.enemyPosition = new Vector2(-radius, 50);
                enemies.Add(new Enemy03(this.enemyPosition, 1f, 4f));
                this.enemyPosition = new Vector2(724, 150);
                enemies.Add(new Enemy05(this.enemyPosition, 1f, 2.5f, player));
            }
            if (Timer.gameTime == time * 20.5)
            {
                this.enemyPosition = new Vector2(-radius, 50);
                enemies.Add(new Enemy03(this.enemyPosition, 1f, 4f));
                this.enemyPosition = new Vector2(724, 150);
                enemies.Add(new Enemy05(this.enemyPosition, 1f, 2.5f, player));
            }
            if (Timer.gameTime == time * 20.75)
            {
                this.enemyPosition = new Vector2(-radius, 50);
                enemies.Add(new Enemy03(this.enemyPosition, 1f, 4f));
                this.enemyPosition = new Vector2(724, 150);
                enemies.Add(new Enemy05(this.enemyPosition, 1f, 2.5f, player));
            }


            // Second burst, frames 1500 to 1545. The heights swap: the left spawn is at y 150 and
            // the right at y 50.
            if (Timer.gameTime == time * 25)
            {
                this.enemyPosition = new Vector2(-radius, 150);
                enemies.Add(new Enemy03(this.enemyPosition, 1f, 4f));
                this.enemyPosition = new Vector2(724, 50);
                enemies.Add(new Enemy05(this.enemyPosition, 1f, 2.5f, player));

            }
            if (Timer.gameTime == time * 25.25)
            {
                this.enemyPosition = new Vector2(-radius, 150);
                enemies.Add(new Enemy03(this.enemyPosition, 1f, 4f));
                this.enemyPosition = new Vector2(724, 50);
                enemies.Add(new Enemy05(this.enemyPosition, 1f, 2.5f, player));
            }
            if (Timer.gameTime == time * 25.5)
            {
                this.enemyPosition = new Vector2(-radius, 150);
                enemies.Add(new Enemy03(this.enemyPosition, 1f, 4f));
                this.enemyPosition = new Vector2(724, 50);
                enemies.Add(new Enemy05(this.enemyPosition, 1f, 2.5f, player));

            }
            if (Timer.gameTime == time * 25.75)
            {
                this.enemyPosition = new Vector2(-radius, 150);
                enemies.Add(new Enemy03(this.enemyPosition, 1f, 4f));
                this.enemyPosition = new Vector2(724, 50);
                enemies.Add(new Enemy05(this.enemyPosition, 1f, 2.5f, player));

            }


            // Third burst, frames 1800 to 1845. The heights go back to those of the first burst.
            if (Timer.gameTime == time * 30)
            {
                this.enemyPosition = new Vector2(-radius, 50);
                enemies.Add(new Enemy03(this.enemyPosition, 1f, 4f));
                this.enemyPosition = new Vector2(724, 150);
                enemies.Add(new Enemy05(this.enemyPosition, 1f, 2.5f, player));

            }
            if (Timer.gameTime == time * 30.25)
            {
                this.enemyPosition = new Vector2(-radius, 50);
                enemies.Add(new Enemy03(this.enemyPosition, 1f, 4f));
                this.enemyPosition = new Vector2(724, 150);
                enemies.Add(new Enemy05(this.enemyPosition, 1f, 2.5f, player));
            }
            if (Timer.gameTime == time * 30.5)
            {
                this.enemyPosition = new Vector2(-radius, 50);
                enemies.Add(new Enemy03(this.enemyPosition, 1f, 4f));
                this.enemyPosition = new Vector2(724, 150);
                enemies.Add(new Enemy05(this.enemyPosition, 1f, 2.5f, player));

            }
            if (Timer.gameTime == time * 30.75)
            {
                this.enemyPosition = new Vector2(-radius, 50);
                enemies.Add(new Enemy03(this.enemyPosition, 1f, 4f));
                this.enemyPosition = new Vector2(724, 150);
                enemies.Add(new Enemy05(this.enemyPosition, 1f, 2.5f, player));

            }


            // The four tests at frame 2100 share one condition, so all four Enemy07 spawn on the
            // same update, at x 140, 280, 460 and 600. Their Y is a literal -32, not -radius.
            if (Timer.gameTime == time * 35)
            {
                this.enemyPosition = new Vector2(140, -32);
                enemies.Add(new Enemy07(this.enemyPosition, 2f, 6f, player));
            }
            if (Timer.gameTime == time * 35)
            {
                this.enemyPosition = new Vector2(280, -32);
                enemies.Add(new Enemy07(this.enemyPosition, 2f, 6f, player));
            }
            if (Timer.gameTime == time * 35)
            {
                this.enemyPosition = new Vector2(460, -32);
                enemies.Add(new Enemy07(this.enemyPosition, 2f, 6f, player));
            }
            if (Timer.gameTime == time * 35)
            {
                this.enemyPosition = new Vector2(600, -32);
                enemies.Add(new Enemy07(this.enemyPosition, 2f, 6f, player));
            }


        }

        /*---------------------------------------------
        *  難易度インフェルノ
        * --------------------------------------------*/
        private void Wave4()
        {
            /*---------------------------------------------
             *仕様変更により中ボスを導入
             * --------------------------------------------*/
            if (Timer.gameTime == time * 50)
            {
                // At frame 3000, one Enemy04a spawns at x 100 and one Enemy06 at x 624, both above
                // the top edge.
                this.enemyPosition = new Vector2(100, -radius);
                enemies.Add(new Enemy04a(this.enemyPosition, 0f, 4f));
                this.enemyPosition = new Vector2(624, -radius);
                enemies.Add(new Enemy06(this.enemyPosition, 0f, 4f, player));
            }
            // Frames 3180 to 3225: an Enemy08 at x 100 paired with an Enemy09 at x 600, four
            // times, 15 frames apart.
            if (Timer.gameTime == time * 53)
            {
                this.enemyPosition = new Vector2(100, -radius);
                enemies.Add(new Enemy08(this.enemyPosition, 0f, 3.5f, player));
                this.enemyPosition = new Vector2(600, -radius);
                enemies.Add(new Enemy09(this.enemyPosition, 0f, 3.5f, player));
            }
            if (Timer.gameTime == time * 53.25)
            {
                this.enemyPosition = new Vector2(100, -radius);
                enemies.Add(new Enemy08(this.enemyPosition, 0f, 3.5f, player));
                this.enemyPosition = new Vector2(600, -radius);
                enemies.Add(new Enemy09(this.enemyPosition, 0f, 3.5f, player));
            }
            if (Timer.gameTime == time * 53.5)
            {
                this.enemyPosition = new Vector2(100, -radius);
                enemies.Add(new Enemy08(this.enemyPosition, 0f, 3.5f, player));
                this.enemyPosition = new Vector2(600, -radius);
                enemies.Add(new Enemy09(this.enemyPosition, 0f, 3.5f, player));
            }
            if (Timer.gameTime == time * 53.75)
            {
                this.enemyPosition = new Vector2(100, -radius);
                enemies.Add(new Enemy08(this.enemyPosition, 0f, 3.5f, player));
                this.enemyPosition = new Vector2(600, -radius);
                enemies.Add(new Enemy09(this.enemyPosition, 0f, 3.5f, player));


            }
            // Frames 3495, 3510 and 3525: Enemy11 and Enemy10 pairs at x 100 and 600. They start
            // at y 608 rather than above the top.
            if (Timer.gameTime == time * 58.25)
            {
                this.enemyPosition = new Vector2(100, 608);
                enemies.Add(new Enemy11(this.enemyPosition, .5f, 4f, player));
                this.enemyPosition = new Vector2(600, 608);
                enemies.Add(new Enemy10(this.enemyPosition, .5f, 4f, player));
            }
            if (Timer.gameTime == time * 58.5)
            {
                this.enemyPosition = new Vector2(100, 608);
                enemies.Add(new Enemy11(this.enemyPosition, .5f, 4f, player));
                this.enemyPosition = new Vector2(600, 608);
                enemies.Add(new Enemy10(this.enemyPosition, .5f, 4f, player));
            }
            if (Timer.gameTime == time * 58.75)
            {
                this.enemyPosition = new Vector2(100, 608);
                enemies.Add(new Enemy11(this.enemyPosition, .5f, 4f, player));
                this.enemyPosition = new Vector2(600, 608);
                enemies.Add(new Enemy10(this.enemyPosition, .5f, 4f, player));

            }
            // At frame 3960, four Enemy12 spawn across x 140 to 560 in steps of 140. Each gets
            // player and also the player's position as read on this frame.
            if (Timer.gameTime == time * 66)
            {
                this.enemyPosition = new Vector2(140, -radius);
                enemies.Add(new Enemy12(this.enemyPosition, 0f, 50f, player, player.GetPosition()));
                this.enemyPosition = new Vector2(280, -radius);
                enemies.Add(new Enemy12(this.enemyPosition, 0f, 50f, player, player.GetPosition()));
                this.enemyPosition = new Vector2(420, -radius);
                enemies.Add(new Enemy12(this.enemyPosition, 0f, 50f, player, player.GetPosition()));
                this.enemyPosition = new Vector2(560, -radius);
                enemies.Add(new Enemy12(this.enemyPosition, 0f, 50f, player, player.GetPosition()));
            }



        }

        //ボス
        private void Wave5()
        {
            // A single Boss2 spawns at frame 4500, at (732, 60).
            if (Timer.gameTime == time * 75)
            {
                this.enemyPosition = new Vector2(700 + radius, 60);
                enemies.Add(new Boss2(this.enemyPosition, 4.9f, 0f, player));
            }
        }




        /*---------------------------------------------
        *  難易度ハード
        * --------------------------------------------*/
        private void Wave6()
        {
            // Same frames and positions as Wave2, with Enemy05e, Enemy06e and Enemy02e in place of
            // Enemy05, Enemy06 and Enemy02. Nothing links the two schedules, so a timing edit in
            // one does not reach the other.
            if (Timer.gameTime == time * 12)
            {
                this.enemyPosition = new Vector2(724, 100);
                enemies.Add(new Enemy05e(this.enemyPosition, 1f, 2.5f, player));
            }
            if (Timer.gameTime == time * 12.25)
            {
                this.enemyPosition = new Vector2(724, 100);
                enemies.Add(new Enemy05e(this.enemyPosition, 1f, 2.5f, player));

            }
            if (Timer.gameTime == time * 12.5)
            {
                this.enemyPosition = new Vector2(724, 100);
                enemies.Add(new Enemy05e(this.enemyPosition, 1f, 2.5f, player));

            }
            if (Timer.gameTime == time * 12.75)
            {
                this.enemyPosition = new Vector2(724, 100);
                enemies.Add(new Enemy05e(this.enemyPosition, 1f, 2.5f, player));

            }
            // Three Enemy06e on frames 840, 855 and 870, as in Wave2.
            if (Timer.gameTime == time * 14)
            {
                this.enemyPosition = new Vector2(624, -radius);
                enemies.Add(new Enemy06e(this.enemyPosition, 0f, 3f, player));
            }
            if (Timer.gameTime == time * 14.25)
            {
                this.enemyPosition = new Vector2(624, -radius);
                enemies.Add(new Enemy06e(this.enemyPosition, 0f, 3f, player));
            }
            if (Timer.gameTime == time * 14.5)
            {
                this.enemyPosition = new Vector2(624, -radius);
                enemies.Add(new Enemy06e(this.enemyPosition, 0f, 3f, player));
            }
            // Frames 960 to 990: the Enemy02e pattern, matching Wave2's Enemy02 spawns.
            if (Timer.gameTime == time * 16)
            {
                this.enemyPosition = new Vector2(348, -radius);
                enemies.Add(new Enemy02e(this.enemyPosition, 1f, 2f));
            }

            if (Timer.gameTime == time * 16.25)
            {
                this.enemyPosition = new Vector2(232, -radius);
                enemies.Add(new Enemy02e(this.enemyPosition, 1f, 2f));
                this.enemyPosition = new Vector2(464, -radius);
                enemies.Add(new Enemy02e(this.enemyPosition, 1f, 2f));
            }
            if (Timer.gameTime == time * 16.5)
            {
                this.enemyPosition = new Vector2(116, -radius);
                enemies.Add(new Enemy02e(this.enemyPosition, 1f, 2f));
                this.enemyPosition = new Vector2(580, -radius);
                enemies.Add(new Enemy02e(this.enemyPosition, 1f, 2f));
            }


        }


        /*---------------------------------------------
        *  難易度マニア
        * --------------------------------------------*/
        private void Wave7()
        {
            // Mirrors Wave3 trigger for trigger, with Enemy03e and Enemy05e in the three bursts
            // and Enemy07e in the final group.
            if (Timer.gameTime == time * 20)
            {
                this.enemyPosition = new Vector2(-radius, 50);
                enemies.Add(new Enemy03e(this.enemyPosition, 1f, 4f));
                this.enemyPosition = new Vector2(724, 150);
                enemies.Add(new Enemy05e(this.enemyPosition, 1f, 2.5f, player));
            }
            if (Timer.gameTime == time * 20.25)
            {
                this.enemyPosition = new Vector2(-radius, 50);
                enemies.Add(new Enemy03e(this.enemyPosition, 1f, 4f));
                this.enemyPosition = new Vector2(724, 150);
                enemies.Add(new Enemy05e(this.enemyPosition, 1f, 2.5f, player));
            }
            if (Timer.gameTime == time * 20.5)
            {
                this.enemyPosition = new Vector2(-radius, 50);
                enemies.Add(new Enemy03e(this.enemyPosition, 1f, 4f));
                this.enemyPosition = new Vector2(724, 150);
                enemies.Add(new Enemy05e(this.enemyPosition, 1f, 2.5f, player));
            }
            if (Timer.gameTime == time * 20.75)
            {
                this.enemyPosition = new Vector2(-radius, 50);
                enemies.Add(new Enemy03e(this.enemyPosition, 1f, 4f));
                this.enemyPosition = new Vector2(724, 150);
                enemies.Add(new Enemy05e(this.enemyPosition, 1f, 2.5f, player));
            }


            // Second burst with swapped heights, as in Wave3.
            if (Timer.gameTime == time * 25)
            {
                this.enemyPosition = new Vector2(-radius, 150);
                enemies.Add(new Enemy03e(this.enemyPosition, 1f, 4f));
                this.enemyPosition = new Vector2(724, 50);
                enemies.Add(new Enemy05e(this.enemyPosition, 1f, 2.5f, player));

            }
            if (Timer.gameTime == time * 25.25)
            {
                this.enemyPosition = new Vector2(-radius, 150);
                enemies.Add(new Enemy03e(this.enemyPosition, 1f, 4f));
                this.enemyPosition = new Vector2(724, 50);
                enemies.Add(new Enemy05e(this.enemyPosition, 1f, 2.5f, player));
            }
            if (Timer.gameTime == time * 25.5)
            {
                this.enemyPosition = new Vector2(-radius, 150);
                enemies.Add(new Enemy03e(this.enemyPosition, 1f, 4f));
                this.enemyPosition = new Vector2(724, 50);
                enemies.Add(new Enemy05e(this.enemyPosition, 1f, 2.5f, player));

            }
            if (Timer.gameTime == time * 25.75)
            {
                this.enemyPosition = new Vector2(-radius, 150);
                enemies.Add(new Enemy03e(this.enemyPosition, 1f, 4f));
                this.enemyPosition = new Vector2(724, 50);
                enemies.Add(new Enemy05e(this.enemyPosition, 1f, 2.5f, player));

            }


            // Third burst with the first burst's heights.
            if (Timer.gameTime == time * 30)
            {
                this.enemyPosition = new Vector2(-radius, 50);
                enemies.Add(new Enemy03e(this.enemyPosition, 1f, 4f));
                this.enemyPosition = new Vector2(724, 150);
                enemies.Add(new Enemy05e(this.enemyPosition, 1f, 2.5f, player));

            }
            if (Timer.gameTime == time * 30.25)
            {
                this.enemyPosition = new Vector2(-radius, 50);
                enemies.Add(new Enemy03e(this.enemyPosition, 1f, 4f));
                this.enemyPosition = new Vector2(724, 150);
                enemies.Add(new Enemy05e(this.enemyPosition, 1f, 2.5f, player));
            }
            if (Timer.gameTime == time * 30.5)
            {
                this.enemyPosition = new Vector2(-radius, 50);
                enemies.Add(new Enemy03e(this.enemyPosition, 1f, 4f));
                this.enemyPosition = new Vector2(724, 150);
                enemies.Add(new Enemy05e(this.enemyPosition, 1f, 2.5f, player));

            }
            if (Timer.gameTime == time * 30.75)
            {
                this.enemyPosition = new Vector2(-radius, 50);
                enemies.Add(new Enemy03e(this.enemyPosition, 1f, 4f));
                this.enemyPosition = new Vector2(724, 150);
                enemies.Add(new Enemy05e(this.enemyPosition, 1f, 2.5f, player));

            }


            // The same four-at-once spawn at frame 2100 as in Wave3, using Enemy07e.
            if (Timer.gameTime == time * 35)
            {
                this.enemyPosition = new Vector2(140, -32);
                enemies.Add(new Enemy07e(this.enemyPosition, 2f, 6f, player));
            }
            if (Timer.gameTime == time * 35)
            {
                this.enemyPosition = new Vector2(280, -32);
                enemies.Add(new Enemy07e(this.enemyPosition, 2f, 6f, player));
            }
            if (Timer.gameTime == time * 35)
            {
                this.enemyPosition = new Vector2(460, -32);
                enemies.Add(new Enemy07e(this.enemyPosition, 2f, 6f, player));
            }
            if (Timer.gameTime == time * 35)
            {
                this.enemyPosition = new Vector2(600, -32);
                enemies.Add(new Enemy07e(this.enemyPosition, 2f, 6f, player));
            }


        }

        /*---------------------------------------------
        *  難易度インフェルノ
        * --------------------------------------------*/
        private void Wave8()
        {
            /*---------------------------------------------
             *仕様変更により中ボスを追加
             * --------------------------------------------*/
            if (Timer.gameTime == time * 50)
            {
                // Mirrors Wave4 with Enemy04ae, Enemy06e, Enemy08e, Enemy09e, Enemy11e, Enemy10e
                // and Enemy12e, on the same frames and at the same positions.
                this.enemyPosition = new Vector2(100, -radius);
                enemies.Add(new Enemy04ae(this.enemyPosition, 0f, 4f));
                this.enemyPosition = new Vector2(624, -radius);
                enemies.Add(new Enemy06e(this.enemyPosition, 0f, 4f, player));
            }
            if (Timer.gameTime == time * 53)
            {
                this.enemyPosition = new Vector2(100, -radius);
                enemies.Add(new Enemy08e(this.enemyPosition, 0f, 3.5f, player));
                this.enemyPosition = new Vector2(600, -radius);
                enemies.Add(new Enemy09e(this.enemyPosition, 0f, 3.5f, player));
            }
            if (Timer.gameTime == time * 53.25)
            {
                this.enemyPosition = new Vector2(100, -radius);
                enemies.Add(new Enemy08e(this.enemyPosition, 0f, 3.5f, player));
                this.enemyPosition = new Vector2(600, -radius);
                enemies.Add(new Enemy09e(this.enemyPosition, 0f, 3.5f, player));
            }
            if (Timer.gameTime == time * 53.5)
            {
                this.enemyPosition = new Vector2(100, -radius);
                enemies.Add(new Enemy08e(this.enemyPosition, 0f, 3.5f, player));
                this.enemyPosition = new Vector2(600, -radius);
                enemies.Add(new Enemy09e(this.enemyPosition, 0f, 3.5f, player));
            }
            if (Timer.gameTime == time * 53.75)
            {
                this.enemyPosition = new Vector2(100, -radius);
                enemies.Add(new Enemy08e(this.enemyPosition, 0f, 3.5f, player));
                this.enemyPosition = new Vector2(600, -radius);
                enemies.Add(new Enemy09e(this.enemyPosition, 0f, 3.5f, player));


            }
            // Pairs starting at y 608 on frames 3495, 3510 and 3525, as in Wave4.
            if (Timer.gameTime == time * 58.25)
            {
                this.enemyPosition = new Vector2(100, 608);
                enemies.Add(new Enemy11e(this.enemyPosition, .5f, 4f, player));
                this.enemyPosition = new Vector2(600, 608);
                enemies.Add(new Enemy10e(this.enemyPosition, .5f, 4f, player));
            }
            if (Timer.gameTime == time * 58.5)
            {
                this.enemyPosition = new Vector2(100, 608);
                enemies.Add(new Enemy11e(this.enemyPosition, .5f, 4f, player));
                this.enemyPosition = new Vector2(600, 608);
                enemies.Add(new Enemy10e(this.enemyPosition, .5f, 4f, player));
            }
            if (Timer.gameTime == time * 58.75)
            {
                this.enemyPosition = new Vector2(100, 608);
                enemies.Add(new Enemy11e(this.enemyPosition, .5f, 4f, player));
                this.enemyPosition = new Vector2(600, 608);
                enemies.Add(new Enemy10e(this.enemyPosition, .5f, 4f, player));

            }
            // Each Enemy12e also gets the player's position as read on frame 3960.
            if (Timer.gameTime == time * 66)
            {
                this.enemyPosition = new Vector2(140, -radius);
                enemies.Add(new Enemy12e(this.enemyPosition, 0f, 50f, player, player.GetPosition()));
                this.enemyPosition = new Vector2(280, -radius);
                enemies.Add(new Enemy12e(this.enemyPosition, 0f, 50f, player, player.GetPosition()));
                this.enemyPosition = new Vector2(420, -radius);
                enemies.Add(new Enemy12e(this.enemyPosition, 0f, 50f, player, player.GetPosition()));
                this.enemyPosition = new Vector2(560, -radius);
                enemies.Add(new Enemy12e(this.enemyPosition, 0f, 50f, player, player.GetPosition()));
            }



        }

        /*---------------------------------------------
        *  -ランク测定- --------------------------------------------*/

        public void Level(int score)
        {
            // Update calls this on frames 720, 1200, 3000 and 4500. A score equal to the threshold
            // counts as reaching it: Level(130) with a gameScore of 130 sets isEasy false, so
            // Wave2 runs next, while 129 sets it true, so Wave6 runs. Each checkpoint decides
            // afresh, so play can switch between paths from one stretch to the next.
            if (Score.gameScore >= score)
            {
                isEasy = false;
            }
            else
            {
                isEasy = true;
            }

        }




    }
}
