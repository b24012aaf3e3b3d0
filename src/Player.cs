/*
 * The player ship has keyboard movement kept inside a fixed rectangle and seven firing modes
 * selected by ShotChange, each with its own cooldown and missiles. Bombs are limited by a shared
 * Bombmark, and a hold-to-trigger PlanD adds a life and restarts the ship with a blinking phase.
 * Until the boss is dead, Update runs firing, bombing and PlanD after a 10-frame start delay, then
 * moves and clamps the ship, then updates and prunes the effect, shot and bomb lists. After the
 * boss dies, firing stops; 420 frames later the ship is either pinned to a set spot or, with
 * isBanana set, falls until removed below Y 1000.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace WindowsGame1
{
    class Player : Character
    {
        const int MAX_SPEED = 8;

        /// <summary>
        /// This Bombmark is shared with every Bomb spawned, and its bombmark count decides whether
        /// Update calls Bomb at all.
        /// </summary>
        Bombmark bombmark;
        int speed;
        bool flashFlag;
        int flashBlend;
        int flashCount;
        Vector2 shotPosition;
        Vector2 bombPosition;
        /// <summary>
        /// These are cooldown gates. Each is cleared when its item is spawned and set again only by
        /// the counting branches in Shot and Bomb.
        /// </summary>
        bool CanShot, CanMissile, CanBomb;
        /// <summary>
        /// ShotTime and MissileTime count frames since the last volley and the last missile.
        /// CanShotTime and LaserTime drive the phased firing of modes 2 and 4. PlanDTime counts
        /// frames the PlanD key has been held.
        /// </summary>
        int ShotTime, CanShotTime, LaserTime, BombTime, MissileTime, PlanDTime;
        int shotSENumber, bombSENumber;
        /// <summary>
        /// Alternates between 0 and 1, so mode 1 fires from the left and right offsets in turn.
        /// </summary>
        int LRchange;
        Sound sound;
        int clearTimer;
        int bananaTimer;
        /// <summary>
        /// Static, so it is shared by every Player; Initialize clears it.
        /// </summary>
        public static bool isBanana;

        /// <summary>
        /// The key bindings are static and shared. Move, SlowMove, Shot, Bomb and PlanD read them
        /// every frame.
        /// </summary>
        public static Keys key_up;
        public static Keys key_down;
        public static Keys key_left;
        public static Keys key_right;
        public static Keys key_row;
        public static Keys key_planD;
        public static Keys key_shot;
        public static Keys key_bomb;

        public Player(Bombmark bombmark, Sound sound) //プレイヤーの定義
            : base("player", new Vector2(60, 60), 5, 0, 0, 0, 0)
        {
            this.bombmark = bombmark;
            this.sound = sound;
            effects.Clear();
        }

        public override void Initialize()     //初期化
        {
            position.X = 350;
            // Start Y 576 lies below the 544 limit in InScreen, so the first non-banana Update
            // pulls the ship up to 544.
            position.Y = 576;
            speed = MAX_SPEED;
            flashCount = 0;
            flashBlend = 175;
            flashFlag = false;
            flashStart = false;
            isBanana = false;

            CanShot = true;
            CanBomb = true;
            CanMissile = true;
            PlanDTime = 0;
            bombSENumber = 0;

            // Resetting timer also restarts the 10-frame delay in Update, so after a PlanD restart
            // the ship cannot fire, bomb or trigger PlanD for 10 frames.
            timer = 0;
            bananaTimer = 0;
            LRchange = 0;
            // Every Initialize returns firing to mode 1, including the one called from PlanD.
            ShotChange = 1;

            // This clears every shot and bomb in flight but keeps effects, so the Effect2 that
            // PlanD adds just before calling Initialize survives.
            shots.Clear();
            bombs.Clear();
        }

        public override void Update(Life life)
        {
            timer++;
            // clearTimer is not reset by Initialize, so it counts from the first frame bossDead is
            // seen. While bossDead is set, nothing calls Shot, Bomb or PlanD, so their cooldowns
            // freeze.
            if (bossDead)
            {
                clearTimer++;
                if (clearTimer >= 420)
                {
                    // bananaTimer waits 20 frames, then the ship falls 3 per frame. Move and
                    // InScreen are skipped below, so it can pass Y 1000 and be marked dead.
                    if (isBanana)       //頭からバナナが出る処理
                    {
                        bananaTimer++;
                        if (bananaTimer >= 20)
                        {
                            position.Y += 3;
                        }

                    }
                    else    //プレイヤーが生きている場合は所定の位置で停止
                    {
                        // Move still runs after this line, so held keys shift the ship by one
                        // frame's speed before the next frame puts it back.
                        position = new Vector2(350, 273);
                    }
                }
            }
            else if (timer >= 10)   //ゲーム開始直後のみ処理を遅らせる
            {
                Shot();
                // Bomb runs only while the shared count is non-zero, so both bomb firing and the
                // bomb cooldown stop at zero.
                if (bombmark.bombmark != 0)
                {
                    Bomb();
                }
                // PlanD is skipped during the blinking phase, so it cannot be retriggered until
                // flash clears flashStart.
                if (!flashStart)
                {
                    PlanD(life);
                }
                else if (flash())
                {
                    Initialize();
                }
            }
            if (!isBanana)          //バナナになってない時のみ
            {
                Move();
                SlowMove();
                InScreen();
            }
            else
            {
                if (position.Y > 1000)
                {
                    isDead = true;
                }
            }

            // Each list is updated before its RemoveAll, so an item that dies during this frame's
            // update is removed in the same frame.
            foreach (var effect in effects)
            {
                effect.Update();
            }
            foreach (var shot in shots)
            {
                shot.Update();
            }
            foreach (var bomb in bombs)
            {
                bomb.Update();
            }

            effects.RemoveAll((Character character) => { return character.IsDead(); });
            shots.RemoveAll((Character character) => { return character.IsDead(); });
            bombs.RemoveAll((Character character) => { return character.IsDead(); });
        }

        public override void Draw(Renderer renderer)
        {
            // Draw order sets the layering: bombs under the ship, then the ship faded by
            // flashBlend, then a collision marker, then effects and shots on top. The 30 offset is
            // half the 60-pixel size given to the base.
            foreach (var bomb in bombs)
            {
                bomb.Draw(renderer);
            }

            renderer.DrawTexture(name, position - new Vector2(30, 30), flashBlend);
            renderer.DrawTexture("collisionsize", position - new Vector2(7, 7), 150);
            foreach (var effect in effects)
            {
                effect.Draw(renderer);
            }
            foreach (var shot in shots)
            {
                shot.Draw(renderer);
            }
        }

        public void Move()      //移動処理（key→使用可能にするキーを選択）
        {
            // Each direction is checked on its own. Diagonals therefore move the full speed on
            // both axes (8 and 8), and opposite keys cancel.
            KeyboardState ks = Keyboard.GetState();
            if (ks.IsKeyDown(key_right))
            {
                position.X += speed;
            }

            KeyboardState ks2 = Keyboard.GetState();
            if (ks2.IsKeyDown(key_left))
            {
                position.X -= speed;
            }

            KeyboardState ks3 = Keyboard.GetState();
            if (ks3.IsKeyDown(key_up))
            {
                position.Y -= speed;
            }

            KeyboardState ks4 = Keyboard.GetState();
            if (ks4.IsKeyDown(key_down))
            {
                position.Y += speed;
            }
        }

        public void SlowMove()  //移動処理（低速移動）
        {
            KeyboardState ks = Keyboard.GetState();
            if (ks.IsKeyDown(key_row))
            {
                // Integer division: 8 / 4 gives 2 pixels per frame. Because SlowMove runs after
                // Move, the value it sets is what the next frame's Move uses, unless PlanD
                // overwrites it first.
                speed = MAX_SPEED / 4;
            }
            else
            {
                speed = MAX_SPEED;
            }
        }

    public void Shot()      //ショット
    {
        // A volley fires only on a frame where CanShot is already true and the key is down. On
        // frames with CanShot false, the else branch counts the cooldown instead. If CanShot is
        // true but the key is up, nothing counts, MissileTime included.
        if (CanShot)
        {
            KeyboardState ks = Keyboard.GetState(); //ボタンの定義
            if (ks.IsKeyDown(key_shot))
            {
                switch (ShotChange)
                {
                    case 0:         //3WAY
                        shotPosition = position;
                        shotPosition.Y += -7;
                        shotPosition.X += 6;
                        shots.Add(new Shot(shotPosition, 0));

                        PlayShotSE();

                        CanShot = false;

                        // Missiles ride on volleys, because MissileTime only counts during shot
                        // cooldowns. In mode 0 it reaches 1..9, 10..18 and 19..27 over three
                        // cooldowns and passes 22 in the third, so the six missiles come with
                        // every third volley while the key is held.
                        if (CanMissile)     //ミサイルについて
                        {
                            MissileBornOne();
                            CanMissile = false;
                            MissileTime = 0;
                        }
                        ShotTime = 0;

                        break;

                    case 1:         //2WAY
                        // Successive volleys alternate between offset X -6 and X +18, both at Y
                        // +3.
                        switch (LRchange)
                        {
                            case 0:
                                shotPosition = position;
                                shotPosition.Y += 3;
                                shotPosition.X += -6;

                                LRchange += 1;
                                break;

                            case 1:
                                shotPosition = position;
                                shotPosition.Y += 3;
                                shotPosition.X += 18;

                                LRchange -= 1;
                                break;
                        }

                        shots.Add(new Shot(shotPosition, 1));

                        PlayShotSE();

                        CanShot = false;

                        if (CanMissile)     //ミサイルについて
                        {
                            MissileBornTwo();
                            CanMissile = false;
                            MissileTime = 0;
                        }
                        ShotTime = 0;

                        break;

                    case 2:         //6WAY（↑→の順番）
                        // Mode 2 has two phases. CanShotTime counts cooldown frames, and with the
                        // key held each normal volley adds 9, so after about 47 volleys it passes
                        // 420 and the laser phase starts. LaserTime counts up during normal
                        // volleys (at most to 101), and each laser volley spends one.
                        if (CanShotTime <= 420)  //up
                        {
                            shotPosition = position;
                            shotPosition.Y += 3;
                            shotPosition.X += 6;
                            shots.Add(new Shot(shotPosition, 2));

                            if (CanMissile)     //ミサイルについて
                            {
                                MissileBornThree();
                                CanMissile = false;
                                MissileTime = 0;
                            }
                            CanShot = false;
                            ShotTime = 0;

                            if (LaserTime <= 100)
                            {
                                LaserTime += 1;
                            }
                        }
                        else if (LaserTime >= 0) //laser
                        {
                            shotPosition = position;
                            shotPosition.Y += 3;
                            shotPosition.X += 6;
                            shots.Add(new Shot(shotPosition, 3));

                            shotPosition = position;
                            shotPosition.Y += -7;
                            shotPosition.X += 18;
                            shots.Add(new Shot(shotPosition, 3));

                            shotPosition = position;
                            shotPosition.Y += -7;
                            shotPosition.X += -6;
                            shots.Add(new Shot(shotPosition, 3));

                            LaserTime -= 1;
                        }
                        else        //終了
                        {
                            // Once LaserTime drops below zero, this frame adds no shots and resets
                            // CanShotTime, returning to the normal phase. LaserTime then climbs
                            // again from -1.
                            CanShotTime = 0;
                        }
                        PlayShotSE();

                        CanShot = false;

                        ShotTime = 0;
                        break;

                    // Eight shots come from four offsets, each offset used by two kinds. With the
                    // key held a volley leaves every 22 frames, and missiles come with every
                    // second volley, since MissileTime passes 25 during the second 21-frame
                    // cooldown.
                    case 3:         //16WAY
                        shotPosition = position;
                        shotPosition.Y += 1;
                        shotPosition.X += -18;
                        shots.Add(new Shot(shotPosition, 6));

                        shotPosition = position;
                        shotPosition.Y += 1;
                        shotPosition.X += 30;
                        shots.Add(new Shot(shotPosition, 7));

                        shotPosition = position;
                        shotPosition.Y += 12;
                        shotPosition.X += -24;
                        shots.Add(new Shot(shotPosition, 8));

                        shotPosition = position;
                        shotPosition.Y += 12;
                        shotPosition.X += 36;
                        shots.Add(new Shot(shotPosition, 9));

                        shotPosition = position;
                        shotPosition.Y += 1;
                        shotPosition.X += -18;
                        shots.Add(new Shot(shotPosition, 12));

                        shotPosition = position;
                        shotPosition.Y += 1;
                        shotPosition.X += 30;
                        shots.Add(new Shot(shotPosition, 13));

                        shotPosition = position;
                        shotPosition.Y += 12;
                        shotPosition.X += -24;
                        shots.Add(new Shot(shotPosition, 14));

                        shotPosition = position;
                        shotPosition.Y += 12;
                        shotPosition.X += 36;
                        shots.Add(new Shot(shotPosition, 15));

                        PlayShotSE();

                        CanShot = false;

                        if (CanMissile)     //ミサイルについて
                        {
                            MissileBornFour();
                            CanMissile = false;
                            MissileTime = 0;
                        }
                        ShotTime = 0;
                        break;

                    case 4:         //2重レーザー
                        // Paired shots fire only when CanShotTime is 27 to 30 on the firing frame.
                        // Holding the key from CanShotTime 0, plain volleys at 0, 9 and 18 spawn
                        // only missiles; the cooldown then re-arms each frame, giving paired
                        // volleys at 27, 28, 29 and 30. The next plain volley comes at 39 and
                        // resets CanShotTime to 0.
                        if (CanShotTime >= 27 && CanShotTime <= 30)
                        {
                            shotPosition = position;
                            shotPosition.Y += -12;
                            shotPosition.X += 25;
                            shots.Add(new Shot(shotPosition, 16));

                            shotPosition = position;
                            shotPosition.Y += -12;
                            shotPosition.X += -13;
                            shots.Add(new Shot(shotPosition, 16));

                            PlayShotSE();
                        }
                        else
                        {
                            if (CanMissile)     //ミサイルについて
                            {
                                MissileBornFive();
                                CanMissile = false;
                                MissileTime = 0;
                            }

                            ShotTime = 0;
                            if (CanShotTime > 30)
                            {
                                CanShotTime = 0;
                            }
                        }

                        {
                            // Both branches end here, so even a plain frame with no shots starts a
                            // new cooldown.
                            CanShot = false;
                            ShotTime = 0;
                        }
                        break;

                    case 5:         //リアル3WAY
                        shotPosition = position;
                        shotPosition.Y += -12;
                        shotPosition.X += 6;

                        // Three rows of three shots sit at Y offsets -12, -27 and -42, and each
                        // shot takes its own RandX value. A volley leaves every 32 frames; the
                        // 31-frame cooldown passes 25, so missiles come with every volley.
                        shots.Add(new Shot(shotPosition, 17, RandX(-4, 4)));
                        shots.Add(new Shot(shotPosition, 17, RandX(-4, 4)));
                        shots.Add(new Shot(shotPosition, 17, RandX(-4, 4)));
                        shotPosition.Y -= 15;
                        shots.Add(new Shot(shotPosition, 17, RandX(-4, 4)));
                        shots.Add(new Shot(shotPosition, 17, RandX(-4, 4)));
                        shots.Add(new Shot(shotPosition, 17, RandX(-4, 4)));
                        shotPosition.Y -= 15;
                        shots.Add(new Shot(shotPosition, 17, RandX(-4, 4)));
                        shots.Add(new Shot(shotPosition, 17, RandX(-4, 4)));
                        shots.Add(new Shot(shotPosition, 17, RandX(-4, 4)));

                        if (CanMissile)     //ミサイルについて
                        {
                            MissileBornFour();
                            CanMissile = false;
                            MissileTime = 0;
                        }
                        ShotTime = 0;
                        PlayShotSE();
                        CanShot = false;
                        break;

                    case 6:
                        shotPosition = position;
                        shotPosition.Y += -12;
                        shotPosition.X += 6;

                        // Six type-18 shots leave from one point every 42 frames. The 41-frame
                        // cooldown passes 10, so four missiles come with each volley.
                        shots.Add(new Shot(shotPosition, 18));
                        shots.Add(new Shot(shotPosition, 18));
                        shots.Add(new Shot(shotPosition, 18));
                        shots.Add(new Shot(shotPosition, 18));
                        shots.Add(new Shot(shotPosition, 18));
                        shots.Add(new Shot(shotPosition, 18));


                        if (CanMissile)     //ミサイルについて
                        {
                            MissileBornSixth();
                            CanMissile = false;
                            MissileTime = 0;
                        }

                        PlayShotSE();
                        CanShot = false;
                        ShotTime = 0;
                        break;
                }
            }
        }
        else        //ショットできない場合
        {
            // Re-arming above N takes N+1 counting frames, so with the key held a volley leaves
            // every N+2 frames: 8 gives 10, 4 gives 6, 20 gives 22, 30 gives 32 and 40 gives 42.
            // The counters are shared by all modes, so a changed ShotChange applies its thresholds
            // to counts already in progress.
            switch (ShotChange)     //ミサイルの遅さ=ショットの速さ
            {
                case 0:
                    ShotTime += 1;
                    if (ShotTime > 8)
                    {
                        CanShot = true;
                    }
                    MissileTime += 1;
                    if (MissileTime > 22)
                    {
                        CanMissile = true;
                    }
                    break;

                case 1:
                    ShotTime += 1;
                    if (ShotTime > 4)
                    {
                        CanShot = true;
                    }
                    MissileTime += 1;
                    if (MissileTime > 12)
                    {
                        CanMissile = true;
                    }
                    break;

                case 2:
                    ShotTime += 1;
                    CanShotTime += 1;
                    if (CanShotTime <= 420)
                    {
                        if (ShotTime > 8)
                        {
                            CanShot = true;
                        }
                    }
                    else
                    {
                        CanShot = true;
                    }
                    MissileTime += 1;
                    if (MissileTime > 12)
                    {
                        CanMissile = true;
                    }
                    break;

                case 3:
                    ShotTime += 1;
                    if (ShotTime > 20)
                    {
                        CanShot = true;
                    }
                    MissileTime += 1;
                    if (MissileTime > 25)
                    {
                        CanMissile = true;
                    }
                    break;

                case 4:
                    ShotTime += 1;
                    CanShotTime += 1;
                    if (CanShotTime >= 27 && CanShotTime <= 30)
                    {
                        CanShot = true;
                    }
                    else
                    {
                        if (ShotTime > 8)
                        {
                            CanShot = true;
                        }
                    }
                    MissileTime += 1;
                    if (MissileTime > 14)
                    {
                        CanMissile = true;
                    }
                    break;

                case 5:
                    ShotTime += 1;
                    if (ShotTime > 30)
                    {
                        CanShot = true;
                    }
                    MissileTime += 1;
                    if (MissileTime > 25)
                    {
                        CanMissile = true;
                    }
                    break;

                case 6:
                    ShotTime += 1;
                    if (ShotTime > 40)
                    {
                        CanShot = true;
                    }
                    MissileTime += 1;
                    if (MissileTime > 10)
                    {
                        CanMissile = true;
                    }
                    break;
            }
        }
    }

        private void MissileBornOne()
        {
            // Two loops spawn missile indexes 1 to 3 and 4 to 6, six in all, each 5 pixels right
            // of the ship.
            for (int i = 1; i < 4; i++)
            {
                shotPosition = position;
                shotPosition.X += 5;
                shots.Add(new Missile(shotPosition, i));
            }
            for (int i = 4; i < 7; i++)
            {
                shotPosition = position;
                shotPosition.X += 5;
                shots.Add(new Missile(shotPosition, i));
            }
        }

        private void MissileBornTwo()
        {
            shotPosition = position;
            shotPosition.X += 5;
            shots.Add(new Missile(shotPosition, 1));

            shotPosition = position;
            shotPosition.X += 5;
            shots.Add(new Missile(shotPosition, 4));
        }

        private void MissileBornThree()
        {
            shotPosition = position;
            shotPosition.X += 5;
            shots.Add(new Missile(shotPosition, 0));
        }

        private void MissileBornFour()
        {
            shotPosition = position;
            shotPosition.X += 5;
            shots.Add(new Missile(shotPosition, 2));

            shotPosition = position;
            shotPosition.X += 5;
            shots.Add(new Missile(shotPosition, 5));
        }

        private void MissileBornFive()
        {
            shotPosition = position;
            shotPosition.X += 5;
            shots.Add(new Missile(shotPosition, 2));

            shotPosition = position;
            shotPosition.X += 5;
            shots.Add(new Missile(shotPosition, 5));
        }

        /// <summary>
        /// Spawns four missiles, indexes 1, 4, 7 and 8.
        /// </summary>
        private void MissileBornSixth()
        {
            shotPosition = position;
            shotPosition.X += 5;
            shots.Add(new Missile(shotPosition, 1));

            shotPosition = position;
            shotPosition.X += 5;
            shots.Add(new Missile(shotPosition, 4));

            shotPosition = position;
            shotPosition.X += 5;
            shots.Add(new Missile(shotPosition, 7));

            shotPosition = position;
            shotPosition.X += 5;
            shots.Add(new Missile(shotPosition, 8));
        }

        public void PlanD(Life life)
        {
            KeyboardState ks = Keyboard.GetState();
            if (ks.IsKeyDown(key_planD))
            {
                PlanDTime += 1;
                // While the key is held, speed falls by integer division: 40 on the first frame,
                // 20 on the second, 4 on the tenth and 0 from the 41st. Move runs right after and
                // uses this value; SlowMove then resets speed, and the next held frame overwrites
                // it again.
                speed = 40 / PlanDTime;
                if (PlanDTime >= 180)
                {
                    // Effect2 is added before Initialize, which leaves effects alone. Initialize
                    // clears flashStart and PlanDTime, which is why flashStart is set afterwards.
                    effects.Add(new Effect2(position.X, position.Y));
                    life.Add();
                    Initialize();
                    flashStart = true;
                }
            }
            else
            {
                // Releasing the key before 180 frames throws the count away.
                PlanDTime = 0;
            }
        }

        public void Bomb()
        {
            if (CanBomb)
            {
                KeyboardState ks = Keyboard.GetState(); //ボタンの定義
                if (ks.IsKeyDown(key_bomb))
                {
                    bombPosition = position;
                    // The bomb starts 40 pixels above the ship and receives the shared Bombmark
                    // and Sound.
                    bombPosition.Y += -40;
                    bombs.Add(new Bomb(bombPosition, this.bombmark, this.sound));

                    PlayBombSE();

                    CanBomb = false;
                    BombTime = 0;
                }
            }
            else
            {
                BombTime += 1;
                // The bomb re-arms after 201 counted frames. Counting happens only while Update
                // calls Bomb, which it does only for a non-zero count.
                if (BombTime > 200 && bombmark.bombmark != 0)
                {
                    CanBomb = true;
                }
            }
        }

        void InScreen()
        {
            Vector2 min = new Vector2(32, 32);
            Vector2 max = new Vector2(668, 544);

            // Keeps X within 32..668 and Y within 32..544.
            position = Vector2.Clamp(position, min, max);
        }

        bool flash()
        {
            // Each frame flashBlend moves 10 toward the other end. Going from 175 down to 50 takes
            // 13 frames (the 13th reaches 45 and is clamped to 50), and the way back takes 13
            // more. One blink is therefore 26 frames, and flashCount passes 4 after five blinks,
            // 130 frames, with flashBlend back at 175.
            int change = 10;
            if (!flashFlag)
            {
                flashBlend -= change;
                if (flashBlend <= 50)
                {
                    flashBlend = 50;
                    flashFlag = true;
                }
            }
            else
            {
                flashBlend += change;
                if (flashBlend >= 175)
                {
                    flashBlend = 175;
                    flashFlag = false;
                    flashCount++;
                }
            }

            if (flashCount > 4)
            {
                // Clearing flashStart lets Update call PlanD again. flashFlag and flashCount keep
                // their values until Initialize resets them.
                flashFlag = true;
                flashStart = false;
            }
            return false;
        }

        void PlayShotSE()
        {
            // Each call alternates between the two shot sounds, stopping the other one first.
            // shotSENumber cycles 0, 1, 0, and so on.
            if (shotSENumber == 0)
            {
                sound.Stop("shot2");
                sound.Play("shot");
            }
            else
            {
                sound.Stop("shot");
                sound.Play("shot2");
            }
            shotSENumber++;
            if (shotSENumber > 1)
            {
                shotSENumber = 0;
            }
        }

        void PlayBombSE()
        {
            // The bomb sounds alternate the same way, driven by bombSENumber.
            if (bombSENumber == 0)
            {
                sound.Stop("bomb2");
                sound.Play("bomb");
            }
            else
            {
                sound.Stop("bomb");
                sound.Play("bomb2");
            }
            bombSENumber++;
            if (bombSENumber > 1)
            {
                bombSENumber = 0;
            }
        }

        double moveX;
        /// <summary>
        /// The result is an integer from range1 to range2, both included, plus a fraction between -1
        /// and 1, so the values are not whole numbers.
        /// </summary>
        private double RandX(int range1, int range2)
        {
            // For example, Next returns 2 and NextDouble 0.25, giving 2 + (0.5 - 1) = 1.5. With
            // (-4, 4) the results fall in [-5, 5). The result is also left in moveX.
            moveX = rand.Next(range1, range2 + 1);
            moveX += rand.NextDouble() * 2 - 1;
            return moveX;
        }
    }
}
