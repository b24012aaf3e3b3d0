/*
 * Runs one game stage: it scrolls a repeating background, spawns scripted enemy groups on fixed
 * ticks of the shared Timer.gameTime, updates them and removes the dead ones, then plays an ending
 * sequence once the boss is dead. Each Update compares Timer.gameTime with multiples of time (60).
 * At the first tick of each of six phases, Level sets the global Character.isEasy from
 * Score.gameScore. From that tick on, every Update calls either the normal wave method or its
 * counterpart, which builds the "e" enemy classes, depending on isEasy. A wave method acts only on
 * exact tick matches, so it does nothing once its schedule has passed. After Character.bossDead
 * turns true, the timer counter adds LastBoss, starts updating banana and finally sets the static
 * clear flag, and Draw shows the same state.
 */
using Microsoft.Xna.Framework;

namespace WindowsGame1
{
    /// <summary>
    /// The enemies list and the timer counter are not declared here, so they are members inherited
    /// through Character. This class adds to that list, updates it and prunes it, and it advances
    /// the counter only during the ending sequence.
    /// </summary>
    class Stage2 : Character
    {
        /// <summary>
        /// This is a scratch value that is overwritten before every spawn. Vector2 is a struct, so
        /// each enemy constructor receives its own copy, and a later reassignment does not move
        /// enemies that were already created.
        /// </summary>
        public Vector2 enemyPosition;
        /// <summary>
        /// The player is handed to most enemy constructors. Enemy02, Enemy20 and their "e" forms
        /// are built without it.
        /// </summary>
        public Character player;
        /// <summary>
        /// A single instance is created in the constructor and shared with LastBoss when LastBoss
        /// is spawned. This class updates it and draws it only once timer reaches 600.
        /// </summary>
        Banana banana;
        /// <summary>
        /// It is assigned only in Initialize, where it becomes 32. Spawn points use -radius and 700
        /// + radius so that an enemy starts that far past an edge, for example Y = -32 just above
        /// the top.
        /// </summary>
        public int radius;//敵の半径
        /// <summary>
        /// It serves both as the scroll wrap limit in Update and as the vertical offset of the
        /// second background copy in Draw.
        /// </summary>
        int height;//画像の高さ
        /// <summary>
        /// All phase and spawn ticks are written as multiples of this value. Every fractional
        /// multiplier is a multiple of 0.25, so the product is a whole number (60 * 8.5 = 510, 60 *
        /// 12.25 = 735), and an equality test against gameTime can match it.
        /// </summary>
        int time;
        /// <summary>
        /// It is static, so code outside this class can read the stage-clear result without an
        /// instance. Update sets it 1080 timer counts into the ending sequence.
        /// </summary>
        public static bool clear;
        /// <summary>
        /// It is built and initialized once here and drawn on every Draw call. Nothing in this
        /// class updates it.
        /// </summary>
        BossHP bossHP;

        /// <summary>
        /// The base constructor gets neutral values. The stage's own state is set up in the body,
        /// while radius stays unset until Initialize runs.
        /// </summary>
        public Stage2(Character player)
            : base("", new Vector2(0, 0), 0, 0, 0.0f, 0, 0)
        {
            // Scrolling starts from the top-left. Update then moves Y downward from here.
            position = new Vector2(0, 0);
            banana = new Banana();
            // This must match the vertical size of the "stage02" texture, or the two background
            // copies in Draw will not meet edge to edge.
            height = 1193;
            this.player = player;
            // The stage starts with an empty enemy list, so nothing already in it is updated or
            // drawn alongside this stage's waves.
            enemies.Clear();
            // This sets the tick unit for the whole schedule. With 60, phase starts fall on ticks
            // 60, 2400, 4200, 7800, 9900 and 14700.
            time = 60;

            // The HP display is initialized here because Draw uses it from the first frame.
            bossHP = new BossHP();
            bossHP.Initialize();
        }

        /// <summary>
        /// It resets the scroll to the origin and sets radius. Update calls it whenever the
        /// background has moved past height, so radius is reassigned to the same value on every
        /// wrap.
        /// </summary>
        public override void Initialize()
        {
            position.Y = 0;
            position.X = 0;
            radius = 32;

        }

        public override void Update()
        {
            // The background moves 5 units per Update. Starting from 0, Y reaches 1190 and then
            // 1195; since 1195 > 1193, Initialize sets it back to 0 in the same call, so Draw only
            // sees Y from 0 to 1190.
            position.Y += 5f;

            // position.Yがheightの値を超えたら
            if (position.Y > height)
            {
                // 最初のポジションに戻す
                Initialize();
            }

            // The mode is set before the wave dispatch below. That way the first group of the
            // phase, spawned on this same tick, already uses the newly chosen mode. Reversing the
            // two steps would let that group use the previous phase's setting.
            if (Timer.gameTime == time)
            {
                Level(11250);
            }

            // The >= test keeps every phase active from its start onward, so on later ticks
            // several wave methods run each Update. This is harmless because each phase's last
            // spawn comes before the next phase starts; Wave1's last spawn is on tick 1515, before
            // Wave2 begins on tick 2400.
            if (Timer.gameTime >= time)
            {
                if (Character.isEasy == false)
                {
                    Wave1();
                }
                else
                {
                    Wave7();
                }
            }
            // Phase two starts on tick 2400 (60 * 40) and re-evaluates the mode against a higher
            // score threshold.
            if (Timer.gameTime == time * 40)
            {
                Level(11690);
            }
            if (Timer.gameTime >= time * 40)
            {
                if (Character.isEasy == false)
                {
                    Wave2();
                }
                else
                {
                    Wave8();
                }
            }
            // Phase three starts on tick 4200 (60 * 70).
            if (Timer.gameTime == time * 70)
            {
                Level(12110);
            }

            if (Timer.gameTime >= time * 70)
            {
                if (Character.isEasy == false)
                {
                    Wave3();
                }
                else
                {
                    Wave9();
                }
            }
            // Phase four starts on tick 7800 (60 * 130).
            if (Timer.gameTime == time * 130)
            {
                Level(12240);
            }
            if (Timer.gameTime >= time * 130)
            {
                if (Character.isEasy == false)
                {
                    Wave4();
                }
                else
                {
                    Wave10();
                }
            }
            // Phase five starts on tick 9900 (60 * 165).
            if (Timer.gameTime == time * 165)
            {
                Level(12270);
            }

            if (Timer.gameTime >= time * 165)
            {
                if (Character.isEasy == false)
                {
                    Wave5();
                }
                else
                {
                    Wave11();
                } 
            }
            // On tick 14700, Level(13100) runs first, but Wave6 then sets isEasy again from its
            // own threshold of 11820 in the same Update, so Wave6's choice is the one that stays.
            if (Timer.gameTime == time * 245)
            {
                Level(13100);
            }
            if (Timer.gameTime >= time * 245)
            {
                if (Character.isEasy == false)
                {
                    Character.isEasy = false;
                }
                else
                {
                    Character.isEasy = true;
                }
                // The boss phase calls the same method in both modes. Mode only affects what Wave6
                // itself writes to isEasy.
                Wave6();
            }

            // This runs after the spawn calls, so enemies created on this tick are updated once
            // before their first Draw.
            foreach (Character enemy in enemies)
            {
                enemy.Update();
            }
            // The ending sequence is driven by timer, which advances only while this global flag
            // is true. Its thresholds are measured on that counter.
            if (Character.bossDead)
            {
                timer++;
                // An exact match adds LastBoss a single time, even though this block runs on every
                // Update.
                if (timer == 480)
                {
                    // LastBoss gets the same banana instance that this class later updates and
                    // draws.
                    enemies.Add(new LastBoss(banana));
                }
                // Banana updates begin 120 counts after LastBoss appears. Draw uses the same 600
                // threshold, so the banana starts being updated and drawn on the same frame.
                if (timer >= 600)
                {
                    banana.Update();
                }
                // This is set 480 counts after the banana becomes active. The >= test writes it
                // again on every later Update.
                if (timer >= 1080)
                {
                    clear = true;
                }
            }
            // Pruning happens after all updates, so an enemy that dies during this tick is already
            // gone before Draw. It is kept out of the foreach above because a List changed while
            // it is being enumerated throws.
            enemies.RemoveAll(character => character.IsDead());
        }

        /// <summary>
        /// Drawing goes back to front: background, then enemies, then the HP display, then the
        /// banana on top.
        /// </summary>
        public override void Draw(Renderer renderer)
        {
            renderer.DrawTexture("stage02", position);
            // The second copy sits exactly one image height above the first, so together they
            // cover the view while scrolling. For example, with position.Y = 200 the copies start
            // at Y = 200 and Y = -993.
            renderer.DrawTexture("stage02", new Vector2(0, position.Y - height));
            foreach (Character enemy in enemies)
            {
                enemy.Draw(renderer);
            }
            bossHP.Draw(renderer);
            // This uses the same threshold as the banana update in Update, so the banana is never
            // drawn before it starts being updated.
            if (timer >= 600)
            {
                banana.Draw(renderer);
            }
        }

        /// <summary>
        /// This is the normal schedule for phase one, ticks 60 to 1515. It spawns four Enemy13, two
        /// pairs of Enemy14, five Enemy15 in a row and then a stream of fourteen Enemy16.
        /// </summary>
        private void Wave1()
        {
            if (Timer.gameTime == time)
            {
                // The X positions are symmetric around 350 (150/550 and 250/450). The outer pair
                // gets 2.5f and the inner pair 1.8f as the first float.
                enemyPosition = new Vector2(150, -radius);
                enemies.Add(new Enemy13(enemyPosition, 2.5f, 4f, player));
                enemyPosition = new Vector2(250, -radius);
                enemies.Add(new Enemy13(enemyPosition, 1.8f, 4f, player));
                enemyPosition = new Vector2(450, -radius);
                enemies.Add(new Enemy13(enemyPosition, 1.8f, 4f, player));
                enemyPosition = new Vector2(550, -radius);
                enemies.Add(new Enemy13(enemyPosition, 2.5f, 4f, player));
            }
            // Tick 480: one Enemy14 at each side, X = 100 and X = 600.
            if (Timer.gameTime == time * 8)
            {
                enemyPosition = new Vector2(100, -radius);
                enemies.Add(new Enemy14(enemyPosition, 0f, 6f, player));
                enemyPosition = new Vector2(600, -radius);
                enemies.Add(new Enemy14(enemyPosition, 0f, 6f, player));
            }
            // 60 * 8.5 = 510, so a second identical pair follows 30 ticks after the first.
            if (Timer.gameTime == time * 8.5f)
            {
                enemyPosition = new Vector2(100, -radius);
                enemies.Add(new Enemy14(enemyPosition, 0f, 6f, player));
                enemyPosition = new Vector2(600, -radius);
                enemies.Add(new Enemy14(enemyPosition, 0f, 6f, player));
            }
            if (Timer.gameTime == time * 12)
            {
                enemyPosition = new Vector2(100, -radius);
                enemies.Add(new Enemy15(enemyPosition, 1f, 7f, player));
            }
            // 12.25 is a double literal, so this comparison is done in double, with 60 * 12.25 =
            // 735.0. Five Enemy15 come out of the same point 15 ticks apart, from 720 to 780.
            if (Timer.gameTime == time * 12.25)
            {
                enemyPosition = new Vector2(100, -radius);
                enemies.Add(new Enemy15(enemyPosition, 1f, 7f, player));
            }
            if (Timer.gameTime == time * 12.5)
            {
                enemyPosition = new Vector2(100, -radius);
                enemies.Add(new Enemy15(enemyPosition, 1f, 7f, player));
            }
            if (Timer.gameTime == time * 12.75)
            {
                enemyPosition = new Vector2(100, -radius);
                enemies.Add(new Enemy15(enemyPosition, 1f, 7f, player));
            }
            if (Timer.gameTime == time * 13)
            {
                enemyPosition = new Vector2(100, -radius);
                enemies.Add(new Enemy15(enemyPosition, 1f, 7f, player));
            }
            // Fourteen Enemy16 enter from the left edge at Y = 286, one every 15 ticks from 1320
            // to 1515. Their integer argument rises by 48 each time, from 48 up to 672 (48 * 14).
            if (Timer.gameTime == time * 22)
            {
                enemyPosition = new Vector2(-radius, 286);
                enemies.Add(new Enemy16(enemyPosition, 1f, 3f, 48, player));
            }
            if (Timer.gameTime == time * 22.25f)
            {
                enemyPosition = new Vector2(-radius, 286);
                enemies.Add(new Enemy16(enemyPosition, 1f, 3f, 96, player));
            }
            if (Timer.gameTime == time * 22.5f)
            {
                enemyPosition = new Vector2(-radius, 286);
                enemies.Add(new Enemy16(enemyPosition, 1f, 3f, 144, player));
            }
            if (Timer.gameTime == time * 22.75f)
            {
                enemyPosition = new Vector2(-radius, 286);
                enemies.Add(new Enemy16(enemyPosition, 1f, 3f, 192, player));
            }
            if (Timer.gameTime == time * 23f)
            {
                enemyPosition = new Vector2(-radius, 286);
                enemies.Add(new Enemy16(enemyPosition, 1f, 3f, 240, player));
            }
            if (Timer.gameTime == time * 23.25f)
            {
                enemyPosition = new Vector2(-radius, 286);
                enemies.Add(new Enemy16(enemyPosition, 1f, 3f, 288, player));
            }
            if (Timer.gameTime == time * 23.5f)
            {
                enemyPosition = new Vector2(-radius, 286);
                enemies.Add(new Enemy16(enemyPosition, 1f, 3f, 336, player));
            }
            if (Timer.gameTime == time * 23.75f)
            {
                enemyPosition = new Vector2(-radius, 286);
                enemies.Add(new Enemy16(enemyPosition, 1f, 3f, 384, player));
            }
            if (Timer.gameTime == time * 24f)
            {
                enemyPosition = new Vector2(-radius, 286);
                enemies.Add(new Enemy16(enemyPosition, 1f, 3f, 432, player));
            }
            if (Timer.gameTime == time * 24.25f)
            {
                enemyPosition = new Vector2(-radius, 286);
                enemies.Add(new Enemy16(enemyPosition, 1f, 3f, 480, player));
            }
            if (Timer.gameTime == time * 24.5f)
            {
                enemyPosition = new Vector2(-radius, 286);
                enemies.Add(new Enemy16(enemyPosition, 1f, 3f, 528, player));
            }
            if (Timer.gameTime == time * 24.75f)
            {
                enemyPosition = new Vector2(-radius, 286);
                enemies.Add(new Enemy16(enemyPosition, 1f, 3f, 576, player));
            }
            if (Timer.gameTime == time * 25f)
            {
                enemyPosition = new Vector2(-radius, 286);
                enemies.Add(new Enemy16(enemyPosition, 1f, 3f, 624, player));
            }
            if (Timer.gameTime == time * 25.25f)
            {
                enemyPosition = new Vector2(-radius, 286);
                enemies.Add(new Enemy16(enemyPosition, 1f, 3f, 672, player));
            }
        }

        /// <summary>
        /// This is the normal schedule for phase two, ticks 2400 to 3705.
        /// </summary>
        private void Wave2()
        {
            if (Timer.gameTime == time * 40)
            {
                // These three start inside the view at Y = 100, not beyond an edge like most
                // spawns.
                enemyPosition = new Vector2(350, 100);
                enemies.Add(new Enemy17(enemyPosition, 1f, 3f, player));
                enemyPosition = new Vector2(150, 100);
                enemies.Add(new Enemy17(enemyPosition, 1f, 3f, player));
                enemyPosition = new Vector2(250, 100);
                enemies.Add(new Enemy17(enemyPosition, 1f, 3f, player));
            }
            if (Timer.gameTime == time * 45)
            {
                // Tick 2700: ten enemies all start at (350, -radius). Five are Enemy18 and five
                // are Enemy19, and within each class the integer argument runs 48, 96, 144, 192,
                // 240, so the two classes form matching pairs.
                enemyPosition = new Vector2(350, -radius);
                enemies.Add(new Enemy18(enemyPosition, 1.8f, 6f, 48, player));
                enemyPosition = new Vector2(350, -radius);
                enemies.Add(new Enemy18(enemyPosition, 1.8f, 6f, 96, player));
                enemyPosition = new Vector2(350, -radius);
                enemies.Add(new Enemy18(enemyPosition, 1.8f, 6f, 144, player));
                enemyPosition = new Vector2(350, -radius);
                enemies.Add(new Enemy18(enemyPosition, 1.8f, 6f, 192, player));
                enemyPosition = new Vector2(350, -radius);
                enemies.Add(new Enemy18(enemyPosition, 1.8f, 6f, 240, player));
                enemyPosition = new Vector2(350, -radius);
                enemies.Add(new Enemy19(enemyPosition, 1.8f, 6f, 48, player));
                enemyPosition = new Vector2(350, -radius);
                enemies.Add(new Enemy19(enemyPosition, 1.8f, 6f, 96, player));
                enemyPosition = new Vector2(350, -radius);
                enemies.Add(new Enemy19(enemyPosition, 1.8f, 6f, 144, player));
                enemyPosition = new Vector2(350, -radius);
                enemies.Add(new Enemy19(enemyPosition, 1.8f, 6f, 192, player));
                enemyPosition = new Vector2(350, -radius);
                enemies.Add(new Enemy19(enemyPosition, 1.8f, 6f, 240, player));
            }
            // Enemy20 is built without the player. Three of them leave the same point 15 ticks
            // apart (3060, 3075, 3090).
            if (Timer.gameTime == time * 51)
            {
                enemyPosition = new Vector2(250, -radius);
                enemies.Add(new Enemy20(enemyPosition, 2.1f, 10f));
            }
            if (Timer.gameTime == time * 51.25f)
            {
                enemyPosition = new Vector2(250, -radius);
                enemies.Add(new Enemy20(enemyPosition, 2.1f, 10f));
            }
            if (Timer.gameTime == time * 51.5f)
            {
                enemyPosition = new Vector2(250, -radius);
                enemies.Add(new Enemy20(enemyPosition, 2.1f, 10f));
            }
            // This block and the X = 550 block below match the same ticks, so each tick from 3660
            // to 3705 adds two Enemy21 at X = 150 and X = 550. The integer argument falls 200,
            // 150, 100, 50.
            if (Timer.gameTime == time * 61)
            {
                enemyPosition = new Vector2(150, -radius);
                enemies.Add(new Enemy21(enemyPosition, 3f, 41f, 200, player));
            }
            if (Timer.gameTime == time * 61.25f)
            {
                enemyPosition = new Vector2(150, -radius);
                enemies.Add(new Enemy21(enemyPosition, 3f, 41f, 150, player));
            }
            if (Timer.gameTime == time * 61.5f)
            {
                enemyPosition = new Vector2(150, -radius);
                enemies.Add(new Enemy21(enemyPosition, 3f, 41f, 100, player));
            }
            if (Timer.gameTime == time * 61.75f)
            {
                enemyPosition = new Vector2(150, -radius);
                enemies.Add(new Enemy21(enemyPosition, 3f, 41f, 50, player));
            }
            if (Timer.gameTime == time * 61)
            {
                enemyPosition = new Vector2(550, -radius);
                enemies.Add(new Enemy21(enemyPosition, 3f, 41f, 200, player));
            }
            if (Timer.gameTime == time * 61.25f)
            {
                enemyPosition = new Vector2(550, -radius);
                enemies.Add(new Enemy21(enemyPosition, 3f, 41f, 150, player));
            }
            if (Timer.gameTime == time * 61.5f)
            {
                enemyPosition = new Vector2(550, -radius);
                enemies.Add(new Enemy21(enemyPosition, 3f, 41f, 100, player));
            }
            if (Timer.gameTime == time * 61.75f)
            {
                enemyPosition = new Vector2(550, -radius);
                enemies.Add(new Enemy21(enemyPosition, 3f, 41f, 50, player));
            }
        }

        /// <summary>
        /// This is the normal schedule for phase three, ticks 4200 to 6000.
        /// </summary>
        private void Wave3()
        {
            // Over ticks 4200, 4215 and 4230, Enemy02 spawn in pairs from the outside in (150/550,
            // then 250/450), then one at the center X = 350.
            if (Timer.gameTime == time * 70)
            {
                enemyPosition = new Vector2(150, -radius);
                enemies.Add(new Enemy02(enemyPosition, 1f, 2.5f));
                enemyPosition = new Vector2(550, -radius);
                enemies.Add(new Enemy02(enemyPosition, 1f, 2.5f));
            }
            if (Timer.gameTime == time * 70.25f)
            {
                enemyPosition = new Vector2(250, -radius);
                enemies.Add(new Enemy02(enemyPosition, 1f, 2.5f));
                enemyPosition = new Vector2(450, -radius);
                enemies.Add(new Enemy02(enemyPosition, 1f, 2.5f));
            }
            if (Timer.gameTime == time * 70.5f)
            {
                enemyPosition = new Vector2(350, -radius);
                enemies.Add(new Enemy02(enemyPosition, 1f, 2.5f));
            }
            // Tick 4440: one Enemy22 near each side, X = 600 and X = 100.
            if (Timer.gameTime == time * 74)
            {
                enemyPosition = new Vector2(600, -radius);
                enemies.Add(new Enemy22(enemyPosition, 1f, 25f, player));
                enemyPosition = new Vector2(100, -radius);
                enemies.Add(new Enemy22(enemyPosition, 1f, 25f, player));
            }
            // Tick 5340: six Enemy23, three from the left edge and three from the right, at the
            // same heights Y = 50, 150 and 250.
            if (Timer.gameTime == time * 89)
            {
                enemyPosition = new Vector2(-radius, 50);
                enemies.Add(new Enemy23(enemyPosition, 2f, 49f, player));
                enemyPosition = new Vector2(-radius, 150);
                enemies.Add(new Enemy23(enemyPosition, 2f, 49f, player));
                enemyPosition = new Vector2(-radius, 250);
                enemies.Add(new Enemy23(enemyPosition, 2f, 49f, player));
                enemyPosition = new Vector2(700+radius, 50);
                enemies.Add(new Enemy23(enemyPosition, 2f, 49f, player));
                enemyPosition = new Vector2(700+radius, 150);
                enemies.Add(new Enemy23(enemyPosition, 2f, 49f, player));
                enemyPosition = new Vector2(700+radius, 250);
                enemies.Add(new Enemy23(enemyPosition, 2f, 49f, player));
            }
            // Tick 6000: eleven Enemy24 at once. Three come from the left, three from the right,
            // and five from the top at X = 150 to 550 in steps of 100.
            if (Timer.gameTime == time * 100)
            {
                enemyPosition = new Vector2(-radius, 300);
                enemies.Add(new Enemy24(enemyPosition, 2f, 60f, player));
                enemyPosition = new Vector2(-radius, 200);
                enemies.Add(new Enemy24(enemyPosition, 2f, 60f, player));
                enemyPosition = new Vector2(-radius, 100);
                enemies.Add(new Enemy24(enemyPosition, 2f, 60f, player));
                enemyPosition = new Vector2(700 + radius, 300);
                enemies.Add(new Enemy24(enemyPosition, 2f, 60f, player));
                enemyPosition = new Vector2(700 + radius, 200);
                enemies.Add(new Enemy24(enemyPosition, 2f, 60f, player));
                enemyPosition = new Vector2(700 + radius, 100);
                enemies.Add(new Enemy24(enemyPosition, 2f, 60f, player));
                enemyPosition = new Vector2(150, -radius);
                enemies.Add(new Enemy24(enemyPosition, 2f, 60f, player));
                enemyPosition = new Vector2(250, -radius);
                enemies.Add(new Enemy24(enemyPosition, 2f, 60f, player));
                enemyPosition = new Vector2(350, -radius);
                enemies.Add(new Enemy24(enemyPosition, 2f, 60f, player));
                enemyPosition = new Vector2(450, -radius);
                enemies.Add(new Enemy24(enemyPosition, 2f, 60f, player));
                enemyPosition = new Vector2(550, -radius);
                enemies.Add(new Enemy24(enemyPosition, 2f, 60f, player));
            }
        }

        /// <summary>
        /// This is the normal schedule for phase four, with spawns only on ticks 7800 and 8700.
        /// </summary>
        private void Wave4()
        {

            if (Timer.gameTime == time * 130)
            {
                // These four start inside the view, inset by radius from the left and right sides:
                // two at Y = radius and two at Y = 250.
                enemyPosition = new Vector2(radius, radius);
                enemies.Add(new Enemy25(enemyPosition, 1f, 30f, player));
                enemyPosition = new Vector2(radius, 250);
                enemies.Add(new Enemy25(enemyPosition, 1f, 30f, player));
                enemyPosition = new Vector2(700-radius, radius);
                enemies.Add(new Enemy25(enemyPosition, 1f, 30f, player));
                enemyPosition = new Vector2(700-radius, 250);
                enemies.Add(new Enemy25(enemyPosition, 1f, 30f, player));
            }
            // Y = Screen.height + radius places these just below the bottom edge, so they enter from
            // below.
            if (Timer.gameTime == time * 145)
            {
                enemyPosition = new Vector2(50, Screen.height + radius);
                enemies.Add(new Enemy26(enemyPosition, 1.5f, 15f, player));
                enemyPosition = new Vector2(650, Screen.height + radius);
                enemies.Add(new Enemy26(enemyPosition, 1.5f, 15f, player));
            }
        }

        /// <summary>
        /// This is the normal schedule for phase five, ticks 9900 to 12300.
        /// </summary>
        private void Wave5()
        {
            if (Timer.gameTime == time * 165)
            {
                // Four Enemy27 enter from the left at Y = 200, one every 15 ticks from 9900 to
                // 9945.
                enemyPosition = new Vector2(-radius, 200);
                enemies.Add(new Enemy27(enemyPosition, 0.7f, 20f, player));
            }
            if (Timer.gameTime == time * 165.25f)
            {
                enemyPosition = new Vector2(-radius, 200);
                enemies.Add(new Enemy27(enemyPosition, 0.7f, 20f, player));
            }
            if (Timer.gameTime == time * 165.5f)
            {
                enemyPosition = new Vector2(-radius, 200);
                enemies.Add(new Enemy27(enemyPosition, 0.7f, 20f, player));
            }
            if (Timer.gameTime == time * 165.75f)
            {
                enemyPosition = new Vector2(-radius, 200);
                enemies.Add(new Enemy27(enemyPosition, 0.7f, 20f, player));
            }
            if (Timer.gameTime == time * 175)
            {
                // Three Enemy28 enter from the top at X = 250, 350 and 450, 15 ticks apart.
                enemyPosition = new Vector2(250, -radius);
                enemies.Add(new Enemy28(enemyPosition, 1.5f, 15f, player));
            }
            if (Timer.gameTime == time * 175.25f)
            {
                enemyPosition = new Vector2(350, -radius);
                enemies.Add(new Enemy28(enemyPosition, 1.5f, 15f, player));
            }
            if (Timer.gameTime == time * 175.5f)
            {
                enemyPosition = new Vector2(450, -radius);
                enemies.Add(new Enemy28(enemyPosition, 1.5f, 15f, player));
            }
            if (Timer.gameTime == time * 188)
            {
                // Tick 11280: a single Enemy29 appears inside the view at (350, 288). Enemy31
                // later uses the same point, on tick 12300.
                enemyPosition = new Vector2(350, 288);
                enemies.Add(new Enemy29(enemyPosition, 0.5f, 50f, player));
            }
            if (Timer.gameTime == time * 200)
            {
                // Six Enemy30 come from the same top point, 15 ticks apart, from 12000 to 12075.
                // Their integer argument falls by 72 each time, from 432 to 72.
                enemyPosition = new Vector2(350, -radius);
                enemies.Add(new Enemy30(enemyPosition, 1f, 45f, 432, player));
            }
            if (Timer.gameTime == time * 200.25f)
            {
                enemyPosition = new Vector2(350, -radius);
                enemies.Add(new Enemy30(enemyPosition, 1f, 45f, 360, player));
            }
            if (Timer.gameTime == time * 200.5f)
            {
                enemyPosition = new Vector2(350, -radius);
                enemies.Add(new Enemy30(enemyPosition, 1f, 45f, 288, player));
            }
            if (Timer.gameTime == time * 200.75f)
            {
                enemyPosition = new Vector2(350, -radius);
                enemies.Add(new Enemy30(enemyPosition, 1f, 45f, 216, player));
            }
            if (Timer.gameTime == time * 201)
            {
                enemyPosition = new Vector2(350, -radius);
                enemies.Add(new Enemy30(enemyPosition, 1f, 45f, 144, player));
            }
            if (Timer.gameTime == time * 201.25f)
            {
                enemyPosition = new Vector2(350, -radius);
                enemies.Add(new Enemy30(enemyPosition, 1f, 45f, 72, player));
            }
            if (Timer.gameTime == time * 205)
            {
                enemyPosition = new Vector2(350, 288);
                enemies.Add(new Enemy31(enemyPosition, 0.0f, 40f, player));
            }
        }

        /// <summary>
        /// It acts only on tick 14700. It sets isEasy from an inclusive 11820 score test: 11820
        /// gives false and 11819 gives true. This runs after Level(13100) in Update, so it replaces
        /// that result. Then it adds a single Boss4.
        /// </summary>
        private void Wave6()
        { 
            if(Timer.gameTime == time*245)
            {
                if (Score.gameScore >= 11820)
                {
                    Character.isEasy = false;
                }
                else
                {
                    Character.isEasy = true;
                }
                // Boss4 starts radius past the X = 700 side at Y = 150, the same side offset the
                // other waves use.
                enemyPosition = new Vector2(700 + radius, 150);
                enemies.Add(new Boss4(enemyPosition, 3.59f, 40f, player));
            }
        }

        /// <summary>
        /// This is the phase-one schedule used when isEasy is true. Ticks, positions and arguments
        /// are identical to Wave1; only the enemy classes differ, using the "e" forms.
        /// </summary>
        private void Wave7()
        {
            if (Timer.gameTime == time)
            {
                enemyPosition = new Vector2(150, -radius);
                enemies.Add(new Enemy13e(enemyPosition, 2.5f, 4f, player));
                enemyPosition = new Vector2(250, -radius);
                enemies.Add(new Enemy13e(enemyPosition, 1.8f, 4f, player));
                enemyPosition = new Vector2(450, -radius);
                enemies.Add(new Enemy13e(enemyPosition, 1.8f, 4f, player));
                enemyPosition = new Vector2(550, -radius);
                enemies.Add(new Enemy13e(enemyPosition, 2.5f, 4f, player));
            }
            if (Timer.gameTime == time * 8)
            {
                enemyPosition = new Vector2(100, -radius);
                enemies.Add(new Enemy14e(enemyPosition, 0f, 6f, player));
                enemyPosition = new Vector2(600, -radius);
                enemies.Add(new Enemy14e(enemyPosition, 0f, 6f, player));
            }
            if (Timer.gameTime == time * 8.5f)
            {
                enemyPosition = new Vector2(100, -radius);
                enemies.Add(new Enemy14e(enemyPosition, 0f, 6f, player));
                enemyPosition = new Vector2(600, -radius);
                enemies.Add(new Enemy14e(enemyPosition, 0f, 6f, player));
            }
            if (Timer.gameTime == time * 12)
            {
                enemyPosition = new Vector2(100, -radius);
                enemies.Add(new Enemy15e(enemyPosition, 1f, 7f, player));
            }
            if (Timer.gameTime == time * 12.25)
            {
                enemyPosition = new Vector2(100, -radius);
                enemies.Add(new Enemy15e(enemyPosition, 1f, 7f, player));
            }
            if (Timer.gameTime == time * 12.5)
            {
                enemyPosition = new Vector2(100, -radius);
                enemies.Add(new Enemy15e(enemyPosition, 1f, 7f, player));
            }
            if (Timer.gameTime == time * 12.75)
            {
                enemyPosition = new Vector2(100, -radius);
                enemies.Add(new Enemy15e(enemyPosition, 1f, 7f, player));
            }
            if (Timer.gameTime == time * 13)
            {
                enemyPosition = new Vector2(100, -radius);
                enemies.Add(new Enemy15e(enemyPosition, 1f, 7f, player));
            }
            if (Timer.gameTime == time * 22)
            {
                enemyPosition = new Vector2(-radius, 286);
                enemies.Add(new Enemy16e(enemyPosition, 1f, 3f, 48, player));
            }
            if (Timer.gameTime == time * 22.25f)
            {
                enemyPosition = new Vector2(-radius, 286);
                enemies.Add(new Enemy16e(enemyPosition, 1f, 3f, 96, player));
            }
            if (Timer.gameTime == time * 22.5f)
            {
                enemyPosition = new Vector2(-radius, 286);
                enemies.Add(new Enemy16e(enemyPosition, 1f, 3f, 144, player));
            }
            if (Timer.gameTime == time * 22.75f)
            {
                enemyPosition = new Vector2(-radius, 286);
                enemies.Add(new Enemy16e(enemyPosition, 1f, 3f, 192, player));
            }
            if (Timer.gameTime == time * 23f)
            {
                enemyPosition = new Vector2(-radius, 286);
                enemies.Add(new Enemy16e(enemyPosition, 1f, 3f, 240, player));
            }
            if (Timer.gameTime == time * 23.25f)
            {
                enemyPosition = new Vector2(-radius, 286);
                enemies.Add(new Enemy16e(enemyPosition, 1f, 3f, 288, player));
            }
            if (Timer.gameTime == time * 23.5f)
            {
                enemyPosition = new Vector2(-radius, 286);
                enemies.Add(new Enemy16e(enemyPosition, 1f, 3f, 336, player));
            }
            if (Timer.gameTime == time * 23.75f)
            {
                enemyPosition = new Vector2(-radius, 286);
                enemies.Add(new Enemy16e(enemyPosition, 1f, 3f, 384, player));
            }
            if (Timer.gameTime == time * 24f)
            {
                enemyPosition = new Vector2(-radius, 286);
                enemies.Add(new Enemy16e(enemyPosition, 1f, 3f, 432, player));
            }
            if (Timer.gameTime == time * 24.25f)
            {
                enemyPosition = new Vector2(-radius, 286);
                enemies.Add(new Enemy16e(enemyPosition, 1f, 3f, 480, player));
            }
            if (Timer.gameTime == time * 24.5f)
            {
                enemyPosition = new Vector2(-radius, 286);
                enemies.Add(new Enemy16e(enemyPosition, 1f, 3f, 528, player));
            }
            if (Timer.gameTime == time * 24.75f)
            {
                enemyPosition = new Vector2(-radius, 286);
                enemies.Add(new Enemy16e(enemyPosition, 1f, 3f, 576, player));
            }
            if (Timer.gameTime == time * 25f)
            {
                enemyPosition = new Vector2(-radius, 286);
                enemies.Add(new Enemy16e(enemyPosition, 1f, 3f, 624, player));
            }
            if (Timer.gameTime == time * 25.25f)
            {
                enemyPosition = new Vector2(-radius, 286);
                enemies.Add(new Enemy16e(enemyPosition, 1f, 3f, 672, player));
            }
        }

        /// <summary>
        /// This is the isEasy counterpart of Wave2, with the same ticks, positions and arguments
        /// and the "e" enemy classes.
        /// </summary>
        private void Wave8()
        {
            if (Timer.gameTime == time * 40)
            {
                enemyPosition = new Vector2(350, 100);
                enemies.Add(new Enemy17e(enemyPosition, 1f, 3f, player));
                enemyPosition = new Vector2(150, 100);
                enemies.Add(new Enemy17e(enemyPosition, 1f, 3f, player));
                enemyPosition = new Vector2(250, 100);
                enemies.Add(new Enemy17e(enemyPosition, 1f, 3f, player));
            }
            if (Timer.gameTime == time * 45)
            {
                enemyPosition = new Vector2(350, -radius);
                enemies.Add(new Enemy18e(enemyPosition, 1.8f, 6f, 48, player));
                enemyPosition = new Vector2(350, -radius);
                enemies.Add(new Enemy18e(enemyPosition, 1.8f, 6f, 96, player));
                enemyPosition = new Vector2(350, -radius);
                enemies.Add(new Enemy18e(enemyPosition, 1.8f, 6f, 144, player));
                enemyPosition = new Vector2(350, -radius);
                enemies.Add(new Enemy18e(enemyPosition, 1.8f, 6f, 192, player));
                enemyPosition = new Vector2(350, -radius);
                enemies.Add(new Enemy18e(enemyPosition, 1.8f, 6f, 240, player));
                enemyPosition = new Vector2(350, -radius);
                enemies.Add(new Enemy19e(enemyPosition, 1.8f, 6f, 48, player));
                enemyPosition = new Vector2(350, -radius);
                enemies.Add(new Enemy19e(enemyPosition, 1.8f, 6f, 96, player));
                enemyPosition = new Vector2(350, -radius);
                enemies.Add(new Enemy19e(enemyPosition, 1.8f, 6f, 144, player));
                enemyPosition = new Vector2(350, -radius);
                enemies.Add(new Enemy19e(enemyPosition, 1.8f, 6f, 192, player));
                enemyPosition = new Vector2(350, -radius);
                enemies.Add(new Enemy19e(enemyPosition, 1.8f, 6f, 240, player));
            }
            if (Timer.gameTime == time * 51)
            {
                enemyPosition = new Vector2(250, -radius);
                enemies.Add(new Enemy20e(enemyPosition, 2.1f, 10f));
            }
            if (Timer.gameTime == time * 51.25f)
            {
                enemyPosition = new Vector2(250, -radius);
                enemies.Add(new Enemy20e(enemyPosition, 2.1f, 10f));
            }
            if (Timer.gameTime == time * 51.5f)
            {
                enemyPosition = new Vector2(250, -radius);
                enemies.Add(new Enemy20e(enemyPosition, 2.1f, 10f));
            }
            if (Timer.gameTime == time * 61)
            {
                enemyPosition = new Vector2(150, -radius);
                enemies.Add(new Enemy21e(enemyPosition, 3f, 41f, 200, player));
            }
            if (Timer.gameTime == time * 61.25f)
            {
                enemyPosition = new Vector2(150, -radius);
                enemies.Add(new Enemy21e(enemyPosition, 3f, 41f, 150, player));
            }
            if (Timer.gameTime == time * 61.5f)
            {
                enemyPosition = new Vector2(150, -radius);
                enemies.Add(new Enemy21e(enemyPosition, 3f, 41f, 100, player));
            }
            if (Timer.gameTime == time * 61.75f)
            {
                enemyPosition = new Vector2(150, -radius);
                enemies.Add(new Enemy21e(enemyPosition, 3f, 41f, 50, player));
            }
            // As in Wave2, this block and the X = 150 block match the same ticks, so the "e"
            // enemies also spawn in side-by-side pairs.
            if (Timer.gameTime == time * 61)
            {
                enemyPosition = new Vector2(550, -radius);
                enemies.Add(new Enemy21e(enemyPosition, 3f, 41f, 200, player));
            }
            if (Timer.gameTime == time * 61.25f)
            {
                enemyPosition = new Vector2(550, -radius);
                enemies.Add(new Enemy21e(enemyPosition, 3f, 41f, 150, player));
            }
            if (Timer.gameTime == time * 61.5f)
            {
                enemyPosition = new Vector2(550, -radius);
                enemies.Add(new Enemy21e(enemyPosition, 3f, 41f, 100, player));
            }
            if (Timer.gameTime == time * 61.75f)
            {
                enemyPosition = new Vector2(550, -radius);
                enemies.Add(new Enemy21e(enemyPosition, 3f, 41f, 50, player));
            }
        }

        /// <summary>
        /// This is the isEasy counterpart of Wave3, with the same ticks, positions and arguments
        /// and the "e" enemy classes.
        /// </summary>
        private void Wave9()
        {
            if (Timer.gameTime == time * 70)
            {
                enemyPosition = new Vector2(150, -radius);
                enemies.Add(new Enemy02e(enemyPosition, 1f, 2.5f));
                enemyPosition = new Vector2(550, -radius);
                enemies.Add(new Enemy02e(enemyPosition, 1f, 2.5f));
            }
            if (Timer.gameTime == time * 70.25f)
            {
                enemyPosition = new Vector2(250, -radius);
                enemies.Add(new Enemy02e(enemyPosition, 1f, 2.5f));
                enemyPosition = new Vector2(450, -radius);
                enemies.Add(new Enemy02e(enemyPosition, 1f, 2.5f));
            }
            if (Timer.gameTime == time * 70.5f)
            {
                enemyPosition = new Vector2(350, -radius);
                enemies.Add(new Enemy02e(enemyPosition, 1f, 2.5f));
            }
            if (Timer.gameTime == time * 74)
            {
                enemyPosition = new Vector2(600, -radius);
                enemies.Add(new Enemy22e(enemyPosition, 1f, 25f, player));
                enemyPosition = new Vector2(100, -radius);
                enemies.Add(new Enemy22e(enemyPosition, 1f, 25f, player));
            }
            if (Timer.gameTime == time * 89)
            {
                enemyPosition = new Vector2(-radius, 50);
                enemies.Add(new Enemy23e(enemyPosition, 2f, 49f, player));
                enemyPosition = new Vector2(-radius, 150);
                enemies.Add(new Enemy23e(enemyPosition, 2f, 49f, player));
                enemyPosition = new Vector2(-radius, 250);
                enemies.Add(new Enemy23e(enemyPosition, 2f, 49f, player));
                enemyPosition = new Vector2(700 + radius, 50);
                enemies.Add(new Enemy23e(enemyPosition, 2f, 49f, player));
                enemyPosition = new Vector2(700 + radius, 150);
                enemies.Add(new Enemy23e(enemyPosition, 2f, 49f, player));
                enemyPosition = new Vector2(700 + radius, 250);
                enemies.Add(new Enemy23e(enemyPosition, 2f, 49f, player));
            }
            if (Timer.gameTime == time * 100)
            {
                enemyPosition = new Vector2(-radius, 300);
                enemies.Add(new Enemy24e(enemyPosition, 2f, 60f, player));
                enemyPosition = new Vector2(-radius, 200);
                enemies.Add(new Enemy24e(enemyPosition, 2f, 60f, player));
                enemyPosition = new Vector2(-radius, 100);
                enemies.Add(new Enemy24e(enemyPosition, 2f, 60f, player));
                enemyPosition = new Vector2(700 + radius, 300);
                enemies.Add(new Enemy24e(enemyPosition, 2f, 60f, player));
                enemyPosition = new Vector2(700 + radius, 200);
                enemies.Add(new Enemy24e(enemyPosition, 2f, 60f, player));
                enemyPosition = new Vector2(700 + radius, 100);
                enemies.Add(new Enemy24e(enemyPosition, 2f, 60f, player));
                enemyPosition = new Vector2(150, -radius);
                enemies.Add(new Enemy24e(enemyPosition, 2f, 60f, player));
                enemyPosition = new Vector2(250, -radius);
                enemies.Add(new Enemy24e(enemyPosition, 2f, 60f, player));
                enemyPosition = new Vector2(350, -radius);
                enemies.Add(new Enemy24e(enemyPosition, 2f, 60f, player));
                enemyPosition = new Vector2(450, -radius);
                enemies.Add(new Enemy24e(enemyPosition, 2f, 60f, player));
                enemyPosition = new Vector2(550, -radius);
                enemies.Add(new Enemy24e(enemyPosition, 2f, 60f, player));
            }
        }

        /// <summary>
        /// This is the isEasy counterpart of Wave4, with the same ticks, positions and arguments
        /// and the "e" enemy classes.
        /// </summary>
        private void Wave10()
        {

            if (Timer.gameTime == time * 130)
            {
                enemyPosition = new Vector2(radius, radius);
                enemies.Add(new Enemy25e(enemyPosition, 1f, 30f, player));
                enemyPosition = new Vector2(radius, 250);
                enemies.Add(new Enemy25e(enemyPosition, 1f, 30f, player));
                enemyPosition = new Vector2(700 - radius, radius);
                enemies.Add(new Enemy25e(enemyPosition, 1f, 30f, player));
                enemyPosition = new Vector2(700 - radius, 250);
                enemies.Add(new Enemy25e(enemyPosition, 1f, 30f, player));
            }
            if (Timer.gameTime == time * 145)
            {
                // As in Wave4, these two start just below the bottom edge at X = 50 and X = 650.
                enemyPosition = new Vector2(50, Screen.height + radius);
                enemies.Add(new Enemy26e(enemyPosition, 1.5f, 15f, player));
                enemyPosition = new Vector2(650, Screen.height + radius);
                enemies.Add(new Enemy26e(enemyPosition, 1.5f, 15f, player));
            }
        }

        /// <summary>
        /// This is the isEasy counterpart of Wave5 on the same ticks and at the same positions. The
        /// Enemy30e and Enemy31e spawns use different second float values from their Wave5
        /// versions.
        /// </summary>
        private void Wave11()
        {
            if (Timer.gameTime == time * 165)
            {
                enemyPosition = new Vector2(-radius, 200);
                enemies.Add(new Enemy27e(enemyPosition, 0.7f, 20f, player));
            }
            if (Timer.gameTime == time * 165.25f)
            {
                enemyPosition = new Vector2(-radius, 200);
                enemies.Add(new Enemy27e(enemyPosition, 0.7f, 20f, player));
            }
            if (Timer.gameTime == time * 165.5f)
            {
                enemyPosition = new Vector2(-radius, 200);
                enemies.Add(new Enemy27e(enemyPosition, 0.7f, 20f, player));
            }
            if (Timer.gameTime == time * 165.75f)
            {
                enemyPosition = new Vector2(-radius, 200);
                enemies.Add(new Enemy27e(enemyPosition, 0.7f, 20f, player));
            }
            if (Timer.gameTime == time * 175)
            {
                enemyPosition = new Vector2(250, -radius);
                enemies.Add(new Enemy28e(enemyPosition, 1.5f, 15f, player));
            }
            if (Timer.gameTime == time * 175.25f)
            {
                enemyPosition = new Vector2(350, -radius);
                enemies.Add(new Enemy28e(enemyPosition, 1.5f, 15f, player));
            }
            if (Timer.gameTime == time * 175.5f)
            {
                enemyPosition = new Vector2(450, -radius);
                enemies.Add(new Enemy28e(enemyPosition, 1.5f, 15f, player));
            }
            if (Timer.gameTime == time * 188)
            {
                enemyPosition = new Vector2(350, 288);
                enemies.Add(new Enemy29e(enemyPosition, 0.5f, 50f, player));
            }
            if (Timer.gameTime == time * 200)
            {
                enemyPosition = new Vector2(350, -radius);
                // The second float here is 41f, where the matching Enemy30 spawns in Wave5 use
                // 45f. The integer argument still falls from 432 to 72 in steps of 72.
                enemies.Add(new Enemy30e(enemyPosition, 1f, 41f, 432, player));
            }
            if (Timer.gameTime == time * 200.25f)
            {
                enemyPosition = new Vector2(350, -radius);
                enemies.Add(new Enemy30e(enemyPosition, 1f, 41f, 360, player));
            }
            if (Timer.gameTime == time * 200.5f)
            {
                enemyPosition = new Vector2(350, -radius);
                enemies.Add(new Enemy30e(enemyPosition, 1f, 41f, 288, player));
            }
            if (Timer.gameTime == time * 200.75f)
            {
                enemyPosition = new Vector2(350, -radius);
                enemies.Add(new Enemy30e(enemyPosition, 1f, 41f, 216, player));
            }
            if (Timer.gameTime == time * 201)
            {
                enemyPosition = new Vector2(350, -radius);
                enemies.Add(new Enemy30e(enemyPosition, 1f, 41f, 144, player));
            }
            if (Timer.gameTime == time * 201.25f)
            {
                enemyPosition = new Vector2(350, -radius);
                enemies.Add(new Enemy30e(enemyPosition, 1f, 41f, 72, player));
            }
            if (Timer.gameTime == time * 205)
            {
                enemyPosition = new Vector2(350, 288);
                // The second float here is 36f, where the matching Enemy31 in Wave5 uses 40f.
                enemies.Add(new Enemy31e(enemyPosition, 0.0f, 36f, player));
            }
        }

        /// <summary>
        /// It sets the shared Character.isEasy with an inclusive threshold. For example,
        /// Level(11250) with a score of 11250 gives false, while 11249 gives true. Update calls it
        /// only on a phase's first tick, so the choice holds for that phase's spawns. Because the
        /// flag is static, any other code that reads Character.isEasy sees the same value.
        /// </summary>
        public void Level(int score)
        {
            if (Score.gameScore >= score)
            {
                Character.isEasy = false;
            }
            else
            {
                Character.isEasy = true;
            }
        }
    }
}
