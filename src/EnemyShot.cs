/*
 * Moves one enemy bullet along one of the scripted paths numbered 0 to 100, chosen by an integer
 * type fixed at construction. Update calls ShotMove with that type, then flags the shot dead once
 * it leaves a box from -200 to 1000 in X and -200 to 800 in Y. ShotMove keeps its progress between
 * calls in instance fields: the counter i drives timed phases, a, b, c, c2, x and y hold aiming
 * math and the last unit direction, and moveX, moveY and angle hold velocities or headings. The
 * optional playerPosition and flag given to the constructor set the target, side offset, ring
 * spoke or speed, and RandX and RandY fill moveX and moveY from the shot's own Random.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace WindowsGame1
{
    /// <summary>
    /// Uses the inherited position, name, isDead, rand and EnemyShotFlag members of Character; this
    /// class writes position, name, isDead and rand and only reads EnemyShotFlag.
    /// </summary>
    class EnemyShot : Character
    {
        /// <summary>
        /// type picks the case in ShotMove and is never changed after construction. i starts at 0
        /// in every constructor and counts calls inside timed phases; in many timed cases it stops
        /// advancing once the last phase is reached, which keeps that phase running from then on.
        /// </summary>
        int type, i;
        /// <summary>
        /// A velocity per axis: RandX and RandY roll it for the scatter and drift cases, and cases
        /// 27 and 28 rebuild it from angle on every call.
        /// </summary>
        double moveX, moveY;
        /// <summary>
        /// Only the constructors write this, so the aiming cases steer toward where the target was
        /// when the shot was created, not where it is later. The first constructor leaves it at (0,
        /// 0).
        /// </summary>
        Vector2 playerPosition;
        /// <summary>
        /// Set to 5 in every constructor and never changed afterwards, so every expression below
        /// can be read with 5: speed - 0.5 is 4.5, speed / 2.5 is 2, (speed + 5) / 2 is 5.
        /// </summary>
        float speed;

        /// <summary>
        /// Shared aiming scratch: a and b are the Y and X distances to a target, c2 their squared
        /// length, c the distance, and y, x the unit direction a / c, b / c. The aiming cases keep
        /// x and y between calls, so when the re-aim test fails the shot keeps its last direction.
        /// Cases 21, 37, 72 and 76 reuse a as a decaying speed, and 21 and 72 reuse b and c as
        /// divisors. angle is a heading in radians for the ring cases and in degrees for cases 27
        /// and 28.
        /// </summary>
        float a,b,c,c2,x,y, angle;
        /// <summary>
        /// Per-shot parameter whose meaning depends on type: a ring spoke (angle = flag / k), a
        /// side offset choice, a corner or axis direction, or a speed adjustment. It stays 0 when
        /// either of the first two constructors is used.
        /// </summary>
        int flag;

        /// <summary>
        /// Builds a shot with no target and no parameter: playerPosition stays (0, 0) and flag
        /// stays 0, so any type that reads them uses those values. The base call is identical in
        /// all three constructors.
        /// </summary>
        public EnemyShot(Vector2 position, int type)
            : base("enemyshot", new Vector2(32f, 32f), 9, 0, 0f, 0, 0)
        {
            this.position = position;
            this.type = type;
            // GamePlay.seed is read and then incremented, so shots created one after another get
            // different seeds rather than sharing one random sequence.
            rand = new Random(GamePlay.seed++);
            // Starting i at 0 puts every timed case in its first phase on the first ShotMove call.
            i = 0;

            speed = 5.0f;
        }

        /// <summary>
        /// Adds a target for the aiming types. flag stays 0, so cases that branch on flag take
        /// their flag-0 path; case 24, for example, then aims 100 to the larger-X side of the
        /// target.
        /// </summary>
        public EnemyShot(Vector2 position, int type, Vector2 playerPosition)
            : base("enemyshot", new Vector2(32f, 32f), 9, 0, 0f, 0, 0)
        {
            this.position = position;
            this.type = type;
            rand = new Random(GamePlay.seed++);
            i = 0;

            speed = 5.0f;
            this.playerPosition = playerPosition;
        }
        /// <summary>
        /// Full form for the ring, offset and speed-adjusted types. angle is set to 0 here, which
        /// is the heading cases 27 and 28 start rotating from.
        /// </summary>
        public EnemyShot(Vector2 position, int type, Vector2 playerPosition,int flag)
            : base("enemyshot", new Vector2(32f, 32f), 9, 0, 0f, 0, 0)
        {
            this.position = position;
            this.type = type;
            i = 0;
            speed = 5.0f;
            angle = 0.0f;

            this.flag = flag;

            rand = new Random(GamePlay.seed++);
            this.playerPosition = playerPosition;
        }
        /// <summary>
        /// Empty override; all set-up happens in the constructors and in the first ShotMove call of
        /// each timed case.
        /// </summary>
        public override void Initialize()
        {
        }
        /// <summary>
        /// Moves first and tests bounds second, so a shot that steps outside is flagged dead on the
        /// same call. The tests are strict: X of exactly 1000 or -200 and Y of exactly 800 or -200
        /// still count as inside. A shot whose case stops moving inside the box, such as type 30,
        /// is never flagged by this method.
        /// </summary>
        public override void Update()
        {
            ShotMove(type);
            if (position.X > 1000 || position.X < -200)
            {
                isDead = true;
            }
            if (position.Y > 800 || position.Y < -200)
            {
                isDead = true;
            }
        }
        /// <summary>
        /// Advances position by one step of the pattern numbered type and assigns name for that
        /// step. Because name is assigned inside the cases, a later branch in the same case can
        /// overwrite the first value. A type with no matching case, below 0 or above 100, leaves
        /// position and name as they were. The parameter hides the field of the same name, and
        /// Update passes that field.
        /// </summary>
        public void ShotMove(int type)
        {
            switch (type)
            {
                // Cases 0 and 1 move straight along Y at 4.5 per call, case 0 toward larger Y and
                // case 1 toward smaller Y.
                case 0:
                    name = "enemyshot";
                    position.Y += (speed - 0.5f);
                    break;
                case 1:
                    name = "enemyshot";
                    position.Y -= (speed - 0.5f);
                    break;

                case 2://左に移動して
                    name = "enemyshot05";
                    // For the first 40 calls the shot creeps 0.3 on each axis, 12 units in total
                    // on each, then it runs at 3 per call in Y (speed - 2) and 1 per call in X
                    // (speed - 4).
                    if (i < 40)
                    {
                        position.Y -= 0.3f;
                        position.X -= 0.3f;
                        i++;
                    }
                    else
                    {
                        position.Y -= (speed - 2.0f);
                        position.X -= (speed - 4.0f);
                    }
                    break;

                case 3://右に移動して
                    name = "enemyshot05";
                    // Same timing as case 2 but X grows instead of shrinking, so types 2 and 3
                    // leave as a symmetric pair.
                    if (i < 40)
                    {
                        position.Y -= 0.3f;
                        position.X += 0.3f;
                        i++;
                    }
                    else
                    {
                        position.Y -= (speed - 2.0f);
                        position.X += (speed - 4.0f);
                    }
                    break;



                case 4:

                    name = "enemyshot02";
                    // The first 50 calls only reroll the velocity and do not move, so only the
                    // roll made when i is 49 matters. RandX(-3, 4) gives moveX in [-4, 4) and
                    // RandY(3, 4) gives moveY in [2, 4), because Next(3, 4) can only return 3.
                    // After that the shot drifts by the roll divided by 1.1; a moveY of 3.3 gives
                    // 3 per call.
                    if (i < 50)
                    {
                        RandX(-3, 4);
                        RandY(+3, 4);
                        i++;
                    }
                    else
                    {
                        position.Y += (float)moveY / 1.1f;
                        position.X += (float)moveX / 1.1f;
                    }
                    break;

                // Cases 5 to 11 are fixed straight lines at 4.5 per axis: 5 is -X -Y, 6 is -Y, 7
                // is +X -Y, 8 is +X, 9 is +X +Y, 10 is -X +Y and 11 is -X. The diagonals therefore
                // cover about 6.36 per call (4.5 times the square root of 2), more than the
                // axis-aligned ones.
                case 5:
                    name = "enemyshot";
                    position.X -= (speed - 0.5f);
                    position.Y -= (speed - 0.5f);
                    break;


                case 6:
                    name = "enemyshot";

                    position.Y -= (speed - 0.5f);
                    break;

                case 7:
                    name = "enemyshot";

                    position.X += (speed - 0.5f);
                    position.Y -= (speed - 0.5f);
                    break;


                case 8:
                    name = "enemyshot";
                    position.X += (speed - 0.5f);
                    break;

                case 9:
                    name = "enemyshot";
                    position.X += (speed - 0.5f);
                    position.Y += (speed - 0.5f);
                    break;


                case 10:
                    name = "enemyshot";
                    position.X -= (speed - 0.5f);
                    position.Y += (speed - 0.5f);
                    break;

                case 11:
                    name = "enemyshot";
                    position.X -= (speed - 0.5f);
                    break;

                // Homes on the target snapshot at 5 per call while the target's Y is at or beyond
                // the shot's Y. Example: shot (100, 100), target (130, 140): a = 40, b = 30, c =
                // 50, so y = 0.8, x = 0.6 and the step is (3, 4). Once the shot passes the
                // target's Y, the else branch reuses the last x and y, so it flies on in a
                // straight line instead of turning back.
                case 12:
                    name = "enemyshot03";

                    if (playerPosition.Y >= position.Y)
                    {
                        // Distances are taken as target minus shot, so x and y point from the shot
                        // toward the target.
                        a = playerPosition.Y - position.Y;
                        b = playerPosition.X - position.X;
                        // Dividing both parts by the distance c makes (x, y) length 1, so the
                        // multiplier alone sets the step length.
                        c2 = a * a + b * b;
                        c = (float)Math.Sqrt(c2);
                        y = a / c;
                        x = b / c;
                        position.Y += y * 5.0f;
                        position.X += x * 5.0f;
                    }
                    else
                    {
                        position.Y += y * 5.0f;
                        position.X += x * 5.0f;
                    }
                    break;



                // Mirror of case 12 for a target at smaller Y: it re-aims while the shot is at or
                // beyond the target's Y and goes straight once it has passed it.
                case 13:
                    name = "enemyshot03";
                    if (playerPosition.Y <= position.Y)
                    {
                        a = playerPosition.Y - position.Y;
                        b = playerPosition.X - position.X;
                        c2 = a * a + b * b;
                        c = (float)Math.Sqrt(c2);
                        y = a / c;
                        x = b / c;
                        position.Y += y * 5.0f;
                        position.X += x * 5.0f;
                    }
                    else
                    {
                        position.Y += y * 5.0f;
                        position.X += x * 5.0f;
                    }
                    break;


                // Two-phase homing. For 40 calls the shot sinks 0.3 per call toward larger Y, 12
                // in total, refreshing its aim while it is still above the target; after that it
                // homes at 3.5 per call and keeps its last direction once it passes the target's
                // Y. If the shot has already passed when the second phase begins, the else branch
                // uses the aim taken during the first phase.
                case 14:
                    name = "enemyshot06";
                    if (i < 40)
                    {
                        if (playerPosition.Y >= position.Y)
                        {
                            a = playerPosition.Y - position.Y;
                            b = playerPosition.X - position.X;
                            c2 = a * a + b * b;
                            c = (float)Math.Sqrt(c2);
                            y = a / c;
                            x = b / c;
                        }
                        position.Y += 0.3f;
                        i++;

                    }
                    else
                    {
                        if (playerPosition.Y >= position.Y)
                        {
                            a = playerPosition.Y - position.Y;
                            b = playerPosition.X - position.X;
                            c2 = a * a + b * b;
                            c = (float)Math.Sqrt(c2);
                            y = a / c;
                            x = b / c;
                            position.Y += y * 3.5f;
                            position.X += x * 3.5f;
                        }
                        else
                        {
                            position.Y += y * 3.5f;
                            position.X += x * 3.5f;
                        }
                    }
                    break;

                // Like case 14 but it re-aims while the shot is at or beyond the target's Y; the
                // first phase still sinks by +0.3 in Y exactly as case 14 does.
                case 15:
                    name = "enemyshot06";
                    if (i < 40)
                    {
                        if (playerPosition.Y <= position.Y)
                        {
                            a = playerPosition.Y - position.Y;
                            b = playerPosition.X - position.X;
                            c2 = a * a + b * b;
                            c = (float)Math.Sqrt(c2);
                            y = a / c;
                            x = b / c;
                        }
                        position.Y += 0.3f;
                        i++;

                    }
                    else
                    {
                        if (playerPosition.Y <= position.Y)
                        {
                            a = playerPosition.Y - position.Y;
                            b = playerPosition.X - position.X;
                            c2 = a * a + b * b;
                            c = (float)Math.Sqrt(c2);
                            y = a / c;
                            x = b / c;
                            position.Y += y * 3.5f;
                            position.X += x * 3.5f;
                        }
                        else
                        {
                            position.Y += y * 3.5f;
                            position.X += x * 3.5f;
                        }
                    }break;

                // Scatter then home. Call 0 aims at the target and rolls a velocity with each axis
                // in [-3, 3). Calls 1 to 9 move by twice that velocity. Calls 10 to 39 multiply
                // the velocity by 0.1 before each step, so it fades almost at once. From call 40
                // the shot homes at 5.5 per call and keeps its last direction once it is past the
                // target's Y.
                case 16:
                    name = "enemyshot03";
                    if (i < 1)
                    {
                        a = playerPosition.Y - position.Y;
                        b = playerPosition.X - position.X;
                        c2 = a * a + b * b;
                        c = (float)Math.Sqrt(c2);
                        y = a / c;
                        x = b / c;
                        RandX(-2, 3);
                        RandY(-2, 3);
                        // Both rolls landing on exactly 0.0 would leave the shot motionless
                        // through call 39; moveY = 1 replaces that case with a push toward larger
                        // Y.
                        if (moveX == 0 && moveY == 0)
                        {
                            moveY = 1.0;
                        }
                        i++;
                    }
                    else if (i < 10)
                    {
                        // The aim is refreshed during the scatter so that x and y already point at
                        // the target when call 40 switches to homing.
                        if (playerPosition.Y >= position.Y)
                        {
                            a = playerPosition.Y - position.Y;
                            b = playerPosition.X - position.X;
                            c2 = a * a + b * b;
                            c = (float)Math.Sqrt(c2);
                            y = a / c;
                            x = b / c;
                        }
                        position.X += (float)moveX * 2.0f;
                        position.Y += (float)moveY * 2.0f;
                        i++;
                    }
                    else if(i < 40)
                    {
                        if (playerPosition.Y >= position.Y)
                        {
                            a = playerPosition.Y - position.Y;
                            b = playerPosition.X - position.X;
                            c2 = a * a + b * b;
                            c = (float)Math.Sqrt(c2);
                            y = a / c;
                            x = b / c;
                        }
                        // The decay comes before the step, so the first step in this phase is one
                        // tenth of the scatter velocity; after three calls the factor is 0.001 and
                        // the shot is effectively still.
                        moveX *= 0.1;
                        moveY *= 0.1;
                        position.X += (float)moveX;
                        position.Y += (float)moveY;
                        i++;
                    }
                    else
                    {
                        name = "enemyshot03";
                        if (playerPosition.Y >= position.Y)
                        {
                            a = playerPosition.Y - position.Y;
                            b = playerPosition.X - position.X;
                            c2 = a * a + b * b;
                            c = (float)Math.Sqrt(c2);
                            y = a / c;
                            x = b / c;
                            position.Y += y * 5.5f;
                            position.X += x * 5.5f;
                        }
                        else
                        {
                            position.Y += y * 5.5f;
                            position.X += x * 5.5f;
                        }
                    }
                    break;

                // Same four phases as case 16, but every re-aim requires the shot to be at or
                // beyond the target's Y, mirroring case 13. Here i is advanced before the zero
                // check, which changes nothing because that check does not read i.
                case 17:
                   
                        name = "enemyshot03";
                        if (i < 1)
                        {
                            a = playerPosition.Y - position.Y;
                            b = playerPosition.X - position.X;
                            c2 = a * a + b * b;
                            c = (float)Math.Sqrt(c2);
                            y = a / c;
                            x = b / c;
                            RandX(-2, 3);
                            RandY(-2, 3);
                            i++;
                            if (moveX == 0 && moveY == 0)
                            {
                                moveY = 1.0;
                            }
                        }
                        else if (i < 10)
                        {
                            if (playerPosition.Y <= position.Y)
                            {
                                a = playerPosition.Y - position.Y;
                                b = playerPosition.X - position.X;
                                c2 = a * a + b * b;
                                c = (float)Math.Sqrt(c2);
                                y = a / c;
                                x = b / c;
                            }
                            position.X += (float)moveX * 2.0f;
                            position.Y += (float)moveY * 2.0f;
                            i++;
                        }
                        else if (i < 40)
                        {
                            if (playerPosition.Y <= position.Y)
                            {
                                a = playerPosition.Y - position.Y;
                                b = playerPosition.X - position.X;
                                c2 = a * a + b * b;
                                c = (float)Math.Sqrt(c2);
                                y = a / c;
                                x = b / c;
                            }
                            moveX *= 0.1;
                            moveY *= 0.1;
                            position.X += (float)moveX;
                            position.Y += (float)moveY;
                            i++;
                        }
                        else
                        {
                            name = "enemyshot03";
                            if (playerPosition.Y <= position.Y)
                            {
                                a = playerPosition.Y - position.Y;
                                b = playerPosition.X - position.X;
                                c2 = a * a + b * b;
                                c = (float)Math.Sqrt(c2);
                                y = a / c;
                                x = b / c;
                                position.Y += y * 5.5f;
                                position.X += x * 5.5f;
                            }
                            else
                            {
                                position.Y += y * 5.5f;
                                position.X += x * 5.5f;
                            }
                        }
                        break;


                // Homes at a speed set by flag: speed - 2 + flag / 5 gives 3 for flag 0 and 5 for
                // flag 10, so a higher flag means a faster shot along the same kind of path. The
                // shot re-aims only while the target's Y is at or beyond its own and otherwise
                // keeps its last direction.
                case 18:


                            name = "enemyshot06";

                        if (playerPosition.Y >= position.Y)
                        {
                            a = playerPosition.Y - position.Y;
                            b = playerPosition.X - position.X;
                            c2 = a * a + b * b;
                            c = (float)Math.Sqrt(c2);
                            y = a / c;
                            x = b / c;
                            position.Y += y * (speed - 2.0f + flag / 5.0f);
                            position.X += x * (speed - 2.0f + flag / 5.0f);
                        }
                        else
                        {
                            position.Y += y * (speed - 2.0f + flag / 5.0f);
                            position.X += x * (speed - 2.0f + flag / 5.0f);
                        }
                        break;

                // Mirror of case 18 that re-aims while the shot is at or beyond the target's Y.
                case 19:
                            name = "enemyshot06";
  

                        if (playerPosition.Y <= position.Y)
                        {
                            a = playerPosition.Y - position.Y;
                            b = playerPosition.X - position.X;
                            c2 = a * a + b * b;
                            c = (float)Math.Sqrt(c2);
                            y = a / c;
                            x = b / c;
                            position.Y += y * (speed - 2.0f + flag / 5.0f);
                            position.X += x * (speed - 2.0f + flag / 5.0f);
                        }
                        else
                        {
                            position.Y += y * (speed - 2.0f + flag / 5.0f);
                            position.X += x * (speed - 2.0f + flag / 5.0f);
                        }
                        break;

                // flag picks one of four fixed diagonals, each 1 per call in X ((5 - 3) / 2) and 5
                // per call in Y ((5 + 5) / 2): 0 is -X -Y, 1 is +X -Y, 2 is +X +Y, 3 is -X +Y. Any
                // other flag matches no inner case and the shot does not move.
                case 20:
                        name = "enemyshot03";


                        switch (flag)
                        {
                            case 0:
                                position.X -= ((speed)-3.0f) / 2.0f;
                                position.Y -= ((speed) + 5.0f) / 2.0f;
                                break;
                            case 1:
                                position.X += ((speed) - 3.0f) / 2.0f;
                                position.Y -= ((speed) + 5.0f) / 2.0f;
                                break;
                            case 2:
                                position.X += ((speed) - 3.0f) / 2.0f;
                                position.Y += ((speed) + 5.0f) / 2.0f;
                                break;
                            case 3:
                                position.X -= ((speed) - 3.0f) / 2.0f;
                                position.Y += ((speed) + 5.0f) / 2.0f;
                                break;
                        }
                        break;


                // Timed sequence on i. Call 0 loads a with speed, 5. Calls 1 to 79 rise toward
                // smaller Y by a while a drops 0.06 per call, about 210 units in all, ending with
                // a near 0.26. Calls 80 to 119 hold still and reload a. Calls 120 to 179 glide
                // along angle flag * 0.5, offset by 0.15, at a / 1.5 while a drops 0.08 per call,
                // from about 3.3 to near 0.2 per call. A random drift follows.
                case 21:
                        if (i < 1)
                        {
                            name = "enemyshot";
                            a = speed;
                            i++;
                        }
                        else if (i < 80)
                        {
                            position.Y -= a;
                            a -= 0.06f;
                            i++;
                        }
                        else if (i < 120)
                        {
                            a = speed;
                            i++;
                        }
                        else if (i < 180)
                        {
                            name = "enemyshot02";
                            // angle is recomputed from flag on every call in this phase, so only
                            // the step length changes while it runs.
                            angle = flag * 0.5f;
                            // X takes the sine and Y the cosine of the heading, the rule every
                            // ring case here follows: angle 0 points toward larger Y and angle pi
                            // / 2 toward larger X.
                            position.X += a / 1.5f * (float)(Math.Sin(angle + 0.15));
                            position.Y += a / 1.5f * (float)(Math.Cos(angle + 0.15));
                            a -= 0.08f;
                            i++;
                        }
                        else if (i < 200)
                        {
                            // Calls 180 to 199 reroll the drift velocity twenty times without
                            // moving, so only the last roll counts: moveX in [-4, 4), moveY in [2,
                            // 4). b and c are reused here as divisors, starting at 10 and 8.
                            RandX(-3, 4);
                            RandY(+3, 4);
                            b = 10.0f;
                            c = 8.0f;
                            i++;
                        }
                        else
                        {

                            // From call 200 the shot drifts by its velocity divided by b for even
                            // flags and by c for odd flags. While i is below 300 the divisors
                            // shrink, b by 0.08 and c by 0.04 per call, so over 100 calls b falls
                            // to 2 and c to 4: even-flag shots end five times and odd-flag shots
                            // twice as fast as they started. After i reaches 300 neither the
                            // divisors nor i change again.
                            name = "enemyshot07";
                            if (flag % 2 == 0)
                            {
                                position.Y += (float)moveY / b;
                                position.X += (float)moveX / b;
                            }
                            else
                            {
                                position.Y += (float)moveY / c;
                                position.X += (float)moveX / c;
                            }
                            if (i < 300)
                            {
                                b -= 0.08f;
                                c -= 0.04f;
                                i++;
                            }
                        }

                    break;
                // One spoke of a ring: angle flag / 4 plus a 0.5 offset, at speed / 2.9, about
                // 1.72 per call. Four flags span one radian, so about 25 flags cover a full turn.
                // i is advanced but this case never reads it.
                case 22:
                    name = "enemyshot04";
                    angle = flag / 4.0f;
                    position.X += speed / 2.9f * (float)(Math.Sin(angle + 0.5f));
                    position.Y += speed / 2.9f * (float)(Math.Cos(angle + 0.5f));
                    i++;
                    break;


                case 23://そこそこ移動
                        name = "enemyshot";
                        // Call 0 rerolls until moveX + moveY lies outside [-0.8, 0.8], each axis
                        // being in [-3, 3). The test is on the sum, so a roll such as (2, -2) is
                        // rejected as well. Calls 1 to 9 burst out at 2.3 times that velocity,
                        // then the shot settles to the velocity divided by 1.3 for the rest of its
                        // life.
                        if (i < 1)
                        {
                            // The do-while runs at least once and repeats until the sum test
                            // passes; each pass draws four numbers from rand.
                            do
                            {
                                RandX(-2, 3);
                                RandY(-2, 3);
                            } while(moveX + moveY <= 0.8f && moveX + moveY >= -0.8f);
                            i++;
                        }
                        else if (i < 10)
                        {
                            position.Y += (float)moveY * 2.3f;
                            position.X += (float)moveX * 2.3f;
                            i++;
                        }
                        else 
                        {
                            position.Y += (float)moveY / 1.3f;
                            position.X += (float)moveX / 1.3f;
                        }
                    break;


                // Homes on a point 100 toward larger X from the target for flag 0, or 100 toward
                // smaller X for any other flag, at 9 per call, re-aiming while the target's Y is
                // at or beyond the shot's Y and otherwise keeping the last direction.
                case 24:
                        name = "enemyshot05";


                        if (playerPosition.Y >= position.Y)
                        {
                            if (flag == 0)
                            {
                                a = playerPosition.Y - position.Y;
                                b = playerPosition.X + 100 - position.X;
                            }
                            else
                            {
                                a = playerPosition.Y - position.Y;
                                b = playerPosition.X - 100 - position.X;
                            }
                            c2 = a * a + b * b;
                            c = (float)Math.Sqrt(c2);
                            y = a / c;
                            x = b / c;
                            position.Y += y * (9.0f);
                            position.X += x * (9.0f);
                        }
                        else
                        {
                            position.Y += y * (9.0f);
                            position.X += x * (9.0f);
                        }
                    break;

                // Mirror of case 24 for a target at smaller Y.
                case 25:
                        name = "enemyshot05";



                        if (playerPosition.Y <= position.Y)
                        {
                            if (flag == 0)
                            {
                                a = playerPosition.Y - position.Y;
                                b = playerPosition.X + 100 - position.X;
                            }
                            else
                            {
                                a = playerPosition.Y - position.Y;
                                b = playerPosition.X - 100 - position.X;
                            }
                            c2 = a * a + b * b;
                            c = (float)Math.Sqrt(c2);
                            y = a / c;
                            x = b / c;
                            position.Y += y * (9.0f);
                            position.X += x * (9.0f);
                        }
                        else
                        {
                            position.Y += y * (9.0f);
                            position.X += x * (9.0f);
                        }
                        break;

                // Sits still until the inherited EnemyShotFlag equals 1, then falls toward larger
                // Y by 2 per call under a different name. name is reset at the start of every
                // call, so it goes back to the first value whenever EnemyShotFlag is not 1.
                case 26:
                    name = "enemyshot07";
                    if (EnemyShotFlag == 1)
                    {
                        name = "enemyshot02";
                        position.Y += 2.0f;
                    }
                    break;


                // Curving shot: angle is treated as degrees and turned into radians with 3.14 /
                // 180. With EnemyShotFlag at 1 the heading turns 0.15 per call at radius 1;
                // otherwise 2.1 per call at radius 2. In the second mode the heading comes round
                // in about 171 calls and the path is close to a circle of radius 2 / (2.1 * 3.14 /
                // 180), about 55 units.
                case 27:
                    name = "enemyshot04";
                    if (EnemyShotFlag == 1)
                    {
                        angle -= 0.15f;
                        // Cosine and sine of the same heading give a velocity of fixed length, 1
                        // here and 2 in the else branch; only its direction changes between calls.
                        moveX = 1.0f * (float)(Math.Cos((double)(angle * 3.14f / 180)));
                        moveY = 1.0f * (float)(Math.Sin((double)(angle * 3.14f / 180)));
                    }
                    else
                    {
                        angle -= 2.1f;
                        moveX = 2.0f * (float)(Math.Cos((double)(angle * 3.14f / 180)));
                        moveY = 2.0f * (float)(Math.Sin((double)(angle * 3.14f / 180)));
                    }
                    // Subtracting in X, where case 28 adds, makes types 27 and 28 curve as mirror
                    // images in X.
                    position.X -= (float)moveX;
                    position.Y += (float)moveY;
                    break;

                case 28:
                    name = "enemyshot05";
                    if (EnemyShotFlag == 1)
                    {
                        angle -= 0.15f;
                        moveX = 1.0f * (float)(Math.Cos((double)(angle * 3.14f / 180)));
                        moveY = 1.0f * (float)(Math.Sin((double)(angle * 3.14f / 180)));
                    }
                    else
                    {
                        angle -= 2.1f;
                        moveX = 2.0f * (float)(Math.Cos((double)(angle * 3.14f / 180)));
                        moveY = 2.0f * (float)(Math.Sin((double)(angle * 3.14f / 180)));
                    }
                    position.X += (float)moveX;
                    position.Y += (float)moveY;
                    break;


                // Same roll rule as case 23, but the shot crawls at 0.2 times its velocity for
                // calls 1 to 79 and then runs at 1.3 times it from then on.
                case 29:
                        name = "enemyshot06";
                        if (i < 1)
                        {
                            do
                            {
                                RandX(-2, 3);
                                RandY(-2, 3);
                            } while (moveX + moveY <= 0.8f && moveX + moveY >= -0.8f);
                            i++;
                        }
                        else if (i < 80)
                        {
                            position.Y += (float)moveY * 0.2f;
                            position.X += (float)moveX * 0.2f;
                            i++;
                        }
                        else
                        {
                            position.Y += (float)moveY * 1.3f;
                            position.X += (float)moveX * 1.3f;
                        }
                    break;

                // Never moves, so the bounds test in Update never flags this shot dead.
                case 30:
                    name = "enemyshot";
                    break;

                // Ring spoke at angle flag / 8 and speed / 2.5, 2 per call; flag 0 heads toward
                // larger Y and about 50 flags span a full turn.
                case 31:
                    name = "enemyshot04";
                    angle = flag / 8.0f;
                    position.X += speed / 2.5f * (float)(Math.Sin(angle));
                    position.Y += speed / 2.5f * (float)(Math.Cos(angle));
                    break;

                // Moves at 15 per call (speed * 3) while the shot's Y is below 350, then at about
                // 1.67 per call (speed / 3) in the same direction. The test is made on every call,
                // so a spoke that starts below 350 and heads toward smaller Y stays fast, and one
                // that starts at 350 or more never speeds up. i is advanced but not read here.
                case 32:
                    name = "enemyshot";
                    angle = flag / 8.0f;
                    if (position.Y < 350)
                    {
                        position.X += speed * 3.0f * (float)(Math.Sin(angle));
                        position.Y += speed * 3.0f * (float)(Math.Cos(angle));
                        i++;
                    }
                    else
                    {
                        position.X += speed / 3.0f * (float)(Math.Sin(angle));
                        position.Y += speed / 3.0f * (float)(Math.Cos(angle));
                    }
                    break;

                // Ring spoke at angle flag / 5 plus 0.5, at 9 per call (speed * 1.8); i is
                // advanced but not read.
                case 33:
                        name = "enemyshot03";
                        angle = flag / 5.0f;
                        position.X += speed * 1.8f * (float)(Math.Sin(angle + 0.5f));
                        position.Y += speed * 1.8f * (float)(Math.Cos(angle + 0.5f));
                        i++;
                    break;

                // Slow ring spoke at angle flag / 8, 1 per call (speed / 5).
                case 34:
                        name = "enemyshot07";
                        angle = flag / 8.0f;
                        position.X += speed / 5.0f * (float)(Math.Sin(angle));
                        position.Y += speed / 5.0f * (float)(Math.Cos(angle));
                    break;


                // Curling spoke: for 50 calls it moves about 0.53 per call (speed / 9.5) along
                // angle flag / 8; for the next 170 calls the heading turns 0.01162963 rad per
                // call, about 1.98 rad in all, at the same speed; then it goes straight at about
                // 0.91 per call (speed / 5.5). Cases 64, 65, 70, 71, 88 and 89 follow the same
                // plan with other flag divisors.
                case 35:
                    name = "enemyshot03";
                        if (i < 50)
                        {
                            angle = flag / 8.0f;
                            position.X += speed / 9.5f * (float)(Math.Sin(angle));
                            position.Y += speed / 9.5f * (float)(Math.Cos(angle));
                            i++;
                        }
                        else if (i < 220)
                        {
                            // The turn is added on each call, so the heading changes gradually,
                            // and the last phase keeps the heading reached when i was 219.
                            angle += 0.01162963f;
                            position.X += speed / 9.5f * (float)(Math.Sin(angle));
                            position.Y += speed / 9.5f * (float)(Math.Cos(angle));
                            i++;
                        }
                        else
                        {
                            position.X += speed / 5.5f * (float)(Math.Sin(angle));
                            position.Y += speed / 5.5f * (float)(Math.Cos(angle));
                        }
                    break;

                    // Counterpart of case 35 whose heading turns the opposite way during the
                    // middle phase.
                    case 36:
                        name = "enemyshot05";
                        if (i < 50)
                        {
                            angle = flag / 8.0f;
                            position.X += speed / 9.5f * (float)(Math.Sin(angle));
                            position.Y += speed / 9.5f * (float)(Math.Cos(angle));
                            i++;
                        }
                        else if (i < 220)
                        {
                            angle -= 0.01162963f;
                            position.X += speed / 9.5f * (float)(Math.Sin(angle));
                            position.Y += speed / 9.5f * (float)(Math.Cos(angle));
                            i++;
                        }
                        else
                        {
                            position.X += speed / 5.5f * (float)(Math.Sin(angle));
                            position.Y += speed / 5.5f * (float)(Math.Cos(angle));
                        }
                        break;

                // Decelerating drop, pause, then a straight run. Call 0 loads a = 5 and carries on
                // within the same call. While a is positive the shot moves toward larger Y by a
                // and a drops 0.1, about 50 calls and 127 units (5 + 4.9 + ... + 0.1); i stays at
                // 1 meanwhile. It then waits while i climbs to 50, and finally flag picks an axis
                // at (5 + 5) / 2 = 5 per call: 0 is -Y, 1 is +Y, 2 is -X, 3 is +X, any other flag
                // stays put.
                case 37:
                    name = "enemyshot";
                    if (i < 1)
                    {
                        a = speed;
                        i++;
                    }
                    if (a > 0)
                    {
                        position.Y += a;
                        a -= 0.1f;
                    }
                    else if (i < 50)
                    {
                        i++;
                    }
                    else
                    {
                        
                        name = "enemyshot02";
                        switch (flag)
                        {
                            case 0:
                                position.Y -= ((speed) + 5.0f) / 2.0f;
                                break;
                            case 1:
                                position.Y += ((speed) + 5.0f) / 2.0f;
                                break;
                            case 2:
                                position.X -= ((speed) + 5.0f) / 2.0f;
                                break;
                            case 3:
                                position.X += ((speed) + 5.0f) / 2.0f;
                                break;
                        }
                    }
                    break;

                // Homes on a point 250 toward larger Y from the target for flag 0, or 300 toward
                // smaller Y for other flags, at 5 per call. It re-aims while the target's X is at
                // or beyond the shot's X and keeps its last direction once it passes that X. Case
                // 39 is the mirror for targets at smaller X.
                case 38:
                        name = "enemyshot07";
                        if (playerPosition.X >= position.X)
                        {
                            if (flag == 0)
                            {
                                a = playerPosition.Y + 250 - position.Y;
                                b = playerPosition.X - position.X;
                            }
                            else
                            {
                                a = playerPosition.Y - 300 - position.Y;
                                b = playerPosition.X - position.X;
                            }
                            c2 = a * a + b * b;
                            c = (float)Math.Sqrt(c2);
                            y = a / c;
                            x = b / c;
                            position.Y += y * 5.0f;
                            position.X += x * 5.0f;
                        }
                        else
                        {
                            position.Y += y * 5.0f;
                            position.X += x * 5.0f;
                        }
                    break;

                    case 39:
                        name = "enemyshot07";
                        if (playerPosition.X <= position.X)
                        {
                            if (flag == 0)
                            {
                                a = playerPosition.Y + 250 - position.Y;
                                b = playerPosition.X - position.X;
                            }
                            else
                            {
                                a = playerPosition.Y - 300 - position.Y;
                                b = playerPosition.X - position.X;
                            }
                            c2 = a * a + b * b;
                            c = (float)Math.Sqrt(c2);
                            y = a / c;
                            x = b / c;
                            position.Y += y * 5.0f;
                            position.X += x * 5.0f;
                        }
                        else
                        {
                            position.Y += y * 5.0f;
                            position.X += x * 5.0f;
                        }
                        break;


                    // Like case 23 but a roll is rejected unless the sum of its two parts lies
                    // outside [-2, 2], a stricter test, and after the burst the shot slows to its
                    // velocity divided by 5.5.
                    case 40:
                        name = "enemyshot06";
                        if (i < 1)
                        {
                            do
                            {
                                RandX(-2, 3);
                                RandY(-2, 3);
                            } while (moveX + moveY <= 2.0 && moveX + moveY >= -2.0);
                            i++;
                        }
                        else if (i < 10)
                        {
                            position.Y += (float)moveY * 2.3f;
                            position.X += (float)moveX * 2.3f;
                            i++;
                        }
                        else
                        {
                            position.Y += (float)moveY / 5.5f;
                            position.X += (float)moveX / 5.5f;
                        }
                        break;

                    // Ring spoke at angle flag / 5, 2 per call.
                    case 41:
                    name = "enemyshot";
                        angle = flag / 5.0f;
                        position.X += speed / 2.5f * (float)(Math.Sin(angle));
                        position.Y += speed / 2.5f * (float)(Math.Cos(angle));
                        break;


                    // Homes on a point 300 toward larger X from the target for flag 0, or 300
                    // toward smaller X otherwise, at 5 per call while the target's Y is at or
                    // beyond the shot's Y. Case 43 is the mirror for targets at smaller Y.
                    case 42:
                        name = "enemyshot07";
                        if (playerPosition.Y >= position.Y)
                        {
                            if (flag == 0)
                            {
                                a = playerPosition.Y - position.Y;
                                b = playerPosition.X + 300 - position.X;
                            }
                            else
                            {
                                a = playerPosition.Y - position.Y;
                                b = playerPosition.X - 300 - position.X;
                            }
                            c2 = a * a + b * b;
                            c = (float)Math.Sqrt(c2);
                            y = a / c;
                            x = b / c;
                            position.Y += y * 5.0f;
                            position.X += x * 5.0f;
                        }
                        else
                        {
                            position.Y += y * 5.0f;
                            position.X += x * 5.0f;
                        }
                        break;
                    case 43:
                        name = "enemyshot07";
                        if (playerPosition.Y <= position.Y)
                        {
                            if (flag == 0)
                            {
                                a = playerPosition.Y - position.Y;
                                b = playerPosition.X + 300 - position.X;
                            }
                            else
                            {
                                a = playerPosition.Y - position.Y;
                                b = playerPosition.X - 300 - position.X;
                            }
                            c2 = a * a + b * b;
                            c = (float)Math.Sqrt(c2);
                            y = a / c;
                            x = b / c;
                            position.Y += y * 5.0f;
                            position.X += x * 5.0f;
                        }
                        else
                        {
                            position.Y += y * 5.0f;
                            position.X += x * 5.0f;
                        }
                        break;

                // Ring spoke at angle flag / 5 shifted by 3.15 rad, just over pi, so each flag
                // heads almost opposite to the same flag in case 41, at about 0.91 per call (speed
                // / 5.5).
                case 44:
                    name = "enemyshot05";
                        angle = flag / 5.0f;
                        position.X += speed / 5.5f * (float)(Math.Sin(angle + 3.15f));
                        position.Y += speed / 5.5f * (float)(Math.Cos(angle + 3.15f));
                    break;

                // Spread, pause, then home. Calls 0 to 19 fly out along angle flag / 4 at 5 per
                // call, 100 units in all. Calls 20 to 59 hold still. Both phases recompute the
                // direction to the target on every call with no position test, so x and y are
                // current when homing starts at call 60 at 3 per call. Case 46 is the mirror for
                // targets at smaller Y.
                case 45:
                    name = "enemyshot02";
                    if (i < 20)
                    {
                        a = playerPosition.Y - position.Y;
                        b = playerPosition.X - position.X;
                        c2 = a * a + b * b;
                        c = (float)Math.Sqrt(c2);
                        y = a / c;
                        x = b / c;
                        angle = flag / 4.0f;
                        position.X += speed * (float)(Math.Sin(angle));
                        position.Y += speed * (float)(Math.Cos(angle));
                        i++;
                    }
                    else if (i < 60)
                    {
                        a = playerPosition.Y - position.Y;
                        b = playerPosition.X - position.X;
                        c2 = a * a + b * b;
                        c = (float)Math.Sqrt(c2);
                        y = a / c;
                        x = b / c;
                        i++;
                    }
                    else
                    {
  
                        name = "enemyshot02";
                        if (playerPosition.Y >= position.Y)
                        {
                            a = playerPosition.Y - position.Y;
                            b = playerPosition.X - position.X;
                            c2 = a * a + b * b;
                            c = (float)Math.Sqrt(c2);
                            y = a / c;
                            x = b / c;
                            position.Y += y * 3.0f;
                            position.X += x * 3.0f;
                        }
                        else
                        {
                            position.Y += y * 3.0f;
                            position.X += x * 3.0f;
                        }
                    }

                    break;
               
                    case 46:
                    name = "enemyshot02";
                    if (i < 20)
                    {
                        a = playerPosition.Y - position.Y;
                        b = playerPosition.X - position.X;
                        c2 = a * a + b * b;
                        c = (float)Math.Sqrt(c2);
                        y = a / c;
                        x = b / c;
                        angle = flag / 4.0f;
                        position.X += speed * (float)(Math.Sin(angle));
                        position.Y += speed * (float)(Math.Cos(angle));
                        i++;
                    }
                    else if (i < 60)
                    {
                        a = playerPosition.Y - position.Y;
                        b = playerPosition.X - position.X;
                        c2 = a * a + b * b;
                        c = (float)Math.Sqrt(c2);
                        y = a / c;
                        x = b / c;
                        i++;
                    }
                    else
                    {
                        
                        name = "enemyshot02";
                        if (playerPosition.Y <= position.Y)
                        {
                            a = playerPosition.Y - position.Y;
                            b = playerPosition.X - position.X;
                            c2 = a * a + b * b;
                            c = (float)Math.Sqrt(c2);
                            y = a / c;
                            x = b / c;
                            position.Y += y * 3.0f;
                            position.X += x * 3.0f;
                        }
                        else
                        {
                            position.Y += y * 3.0f;
                            position.X += x * 3.0f;
                        }
                    }
                    break;

                // Gated on EnemyShotFlag being 1; otherwise the shot does not move. It steers
                // toward the fixed point (350, 260) at 3 per call while its Y is 260 or less, then
                // switches name and carries on along the last direction at half that speed, 1.5.
                // Case 48 steers while Y is 260 or more.
                case 47:
                    name = "enemyshot03";

                    if (EnemyShotFlag == 1)
                    {
                        // Because only the shot's own Y is compared with 260, it stops steering
                        // once it crosses that line and from then on the else branch holds its
                        // direction.
                        if(260 >= position.Y)
                        {
                        a = 260 - position.Y;
                        b = 350 - position.X;
                        c2 = a * a + b * b;
                        c = (float)Math.Sqrt(c2);
                        y = a / c;
                        x = b / c;
                        position.Y += y * 3.0f;
                        position.X += x * 3.0f;
                        }
                        else
                        {
                            name = "enemyshot04";
                            position.Y += y * 1.5f;
                            position.X += x * 1.5f;
                        }
                    }
                    break;
                case 48:
                    name = "enemyshot03";

                    if (EnemyShotFlag == 1)
                    {
                        if (260 <= position.Y)
                        {
                            a = 260 - position.Y;
                            b = 350 - position.X;
                            c2 = a * a + b * b;
                            c = (float)Math.Sqrt(c2);
                            y = a / c;
                            x = b / c;
                            position.Y += y * 3.0f;
                            position.X += x * 3.0f;
                        }
                        else
                        {
                            name = "enemyshot04";
                            position.Y += y * 1.5f;
                            position.X += x * 1.5f;
                        }
                    }
                    break;

                // Ring spoke at angle flag / 8, at full speed, 5 per call.
                case 49:
                    name = "enemyshot05";
                    angle = flag / 8.0f;
                    position.X += speed * (float)(Math.Sin(angle));
                    position.Y += speed * (float)(Math.Cos(angle));
                    break;

                // Gated on EnemyShotFlag being 0. Homes at 3 per call on the target for flag 0, on
                // a point 50 toward larger X for flag 1 or 50 toward smaller X for flag 2,
                // re-aiming while the target's Y is at or beyond the shot's Y. For any other flag
                // the inner switch leaves a and b holding their previous values. Case 51 is the
                // mirror with offsets of 25.
                case 50:
                    name = "enemyshot";
                    if (EnemyShotFlag == 0)
                    {
                        if (playerPosition.Y >= position.Y)
                        {
                            switch (flag)
                            {
                                case 0:
                                    a = playerPosition.Y - position.Y;
                                    b = playerPosition.X - position.X;      
                                    break;
                                case 1:
                                    a = playerPosition.Y - position.Y;
                                    b = playerPosition.X + 50 - position.X;
                                    break;
                                case 2:
                                    a = playerPosition.Y - position.Y;
                                    b = playerPosition.X - 50 - position.X;
                                    break;
                            }
                            c2 = a * a + b * b;
                            c = (float)Math.Sqrt(c2);
                            y = a / c;
                            x = b / c;
                            position.Y += y * 3.0f;
                            position.X += x * 3.0f;
                        }
                        else
                        {
                            position.Y += y * 3.0f;
                            position.X += x * 3.0f;
                        }
                    }
                    break;
                case 51:
                    name = "enemyshot";
                    if (EnemyShotFlag == 0)
                    {
                        if (playerPosition.Y <= position.Y)
                        {
                            switch (flag)
                            {
                                case 0:
                                    a = playerPosition.Y - position.Y;
                                    b = playerPosition.X - position.X;
                                    break;
                                case 1:
                                    a = playerPosition.Y - position.Y;
                                    b = playerPosition.X + 25 - position.X;
                                    break;
                                case 2:
                                    a = playerPosition.Y - position.Y;
                                    b = playerPosition.X - 25 - position.X;
                                    break;
                            }
                            c2 = a * a + b * b;
                            c = (float)Math.Sqrt(c2);
                            y = a / c;
                            x = b / c;
                            position.Y += y * 3.0f;
                            position.X += x * 3.0f;
                        }
                        else
                        {
                            position.Y += y * 3.0f;
                            position.X += x * 3.0f;
                        }
                    }
                    break;

                // Spread, long pause, then converge. Calls 0 to 19 fly out along angle flag / 4 at
                // 5 per call; calls 20 to 474 hold still, 455 calls; after that the shot homes on
                // the fixed point (350, 288) at 3 per call while its Y is below 288, then changes
                // name and carries on straight. Cases 53, 54 and 55 differ only in the test that
                // keeps re-aiming: Y above 288, X below 350, X above 350.
                case 52:
                    name = "enemyshot06";
                    if (i < 20)
                    {    
                        angle = flag / 4.0f;
                        position.X += speed * (float)(Math.Sin(angle));
                        position.Y += speed * (float)(Math.Cos(angle));
                        i++;
                    }
                    else if(i < 475)
                    {
                        // Only the counter moves during the pause.
                        i++;

                    }
                    else
                    {
                        name = "enemyshot03";
                        if (288 > position.Y)
                        {
                            a = 288 - position.Y;
                            b = 350 - position.X;
                            c2 = a * a + b * b;
                            c = (float)Math.Sqrt(c2);
                            y = a / c;
                            x = b / c;
                            position.Y += y * 3.0f;
                            position.X += x * 3.0f;
                        }
                        else
                        {
                            name = "enemyshot05";
                            position.Y += y * 3.0f;
                            position.X += x * 3.0f;
                        }
                        
                    }

                    break;

                    case 53:
                    name = "enemyshot06";
                    if (i < 20)
                    {    
                        angle = flag / 4.0f;
                        position.X += speed * (float)(Math.Sin(angle));
                        position.Y += speed * (float)(Math.Cos(angle));
                        i++;
                    }
                    else if(i < 475)
                    {
                        i++;

                    }
                    else
                    {
                        name = "enemyshot03";
                        if (288 < position.Y)
                        {
                            a = 288 - position.Y;
                            b = 350 - position.X;
                            c2 = a * a + b * b;
                            c = (float)Math.Sqrt(c2);
                            y = a / c;
                            x = b / c;
                            position.Y += y * 3.0f;
                            position.X += x * 3.0f;
                        }
                        else
                        {
                            name = "enemyshot05";
                            position.Y += y * 3.0f;
                            position.X += x * 3.0f;
                        }
                    }
                    break;

                    case 54:
                    name = "enemyshot06";
                    if (i < 20)
                    {    
                        angle = flag / 4.0f;
                        position.X += speed * (float)(Math.Sin(angle));
                        position.Y += speed * (float)(Math.Cos(angle));
                        i++;
                    }
                    else if(i < 475)
                    {
                        i++;

                    }
                    else
                    {
                        name = "enemyshot03";
                        // The re-aim test here is on X, so the shot keeps steering until its X
                        // reaches 350 and then holds its direction, whatever its Y.
                        if (350 > position.X)
                        {
                            a = 288 - position.Y;
                            b = 350 - position.X;
                            c2 = a * a + b * b;
                            c = (float)Math.Sqrt(c2);
                            y = a / c;
                            x = b / c;
                            position.Y += y * 3.0f;
                            position.X += x * 3.0f;
                        }
                        else
                        {
                            name = "enemyshot05";
                            position.Y += y * 3.0f;
                            position.X += x * 3.0f;
                        }
                    }
                    break;

                    case 55:
                    name = "enemyshot06";
                    if (i < 20)
                    {    
                        angle = flag / 4.0f;
                        position.X += speed * (float)(Math.Sin(angle));
                        position.Y += speed * (float)(Math.Cos(angle));
                        i++;
                    }
                    else if(i < 475)
                    {
                        i++;

                    }
                    else
                    {
                        name = "enemyshot03";
                        if (350 < position.X)
                        {
                            a = 288 - position.Y;
                            b = 350 - position.X;
                            c2 = a * a + b * b;
                            c = (float)Math.Sqrt(c2);
                            y = a / c;
                            x = b / c;
                            position.Y += y * 3.0f;
                            position.X += x * 3.0f;
                        }
                        else
                        {
                            name = "enemyshot05";
                            position.Y += y * 3.0f;
                            position.X += x * 3.0f;
                        }
                    }
                    break;

                // Random path with a radial lead-in. Call 0 rolls a velocity under the same sum
                // rule as case 23, each axis in [-3, 3). Calls 1 to 49 follow angle flag / 5 at
                // about 1.43 per call (speed / 3.5), calls 50 to 119 hold still, and from then on
                // the shot drifts by the rolled velocity divided by 3.5. This case never assigns
                // name, so it keeps its earlier value.
                case 56:

                    if (i < 1)
                    {
                        do
                        {
                            RandX(-2, 3);
                            RandY(-2, 3);
                        } while (moveX + moveY <= 0.8f && moveX + moveY >= -0.8f);
                        i++;
                    }
                    else if (i < 50)
                    {
                        angle = flag / 5.0f;
                        position.X += speed / 3.5f * (float)(Math.Sin(angle));
                        position.Y += speed / 3.5f * (float)(Math.Cos(angle));
                        i++;
                    }
                    else if (i < 120)
                    {
                        i++;
                    }
                    else
                    {
                        // i keeps growing here, but every comparison above stays false, so this
                        // branch repeats from then on.
                        position.Y += (float)moveY / 3.5f ;
                        position.X += (float)moveX / 3.5f ;
                        i++;
                    }
                    break;

                // Three-band ring with angle flag / 7, so flags 0 to 43 reach about 6.14 rad,
                // nearly a full turn, and each later band of 44 flags covers about one more turn.
                // Flags up to 43 move about 0.85 per call, 44 to 87 about 1.16 and higher flags
                // about 1.61, each band under its own name.
                case 57:
                    name = "enemyshot";
                    angle = flag / 7.0f;
                    if (flag <= 43)
                    {
                        name = "enemyshot";
                        position.X += speed / 5.9f * (float)(Math.Sin(angle));
                        position.Y += speed / 5.9f * (float)(Math.Cos(angle));
                    }
                    else if (flag <= 87)
                    {
                        name = "enemyshot02";
                        position.X += speed / 4.3f * (float)(Math.Sin(angle));
                        position.Y += speed / 4.3f * (float)(Math.Cos(angle));
                    }
                    else
                    {
                        name = "enemyshot04";
                        position.X += speed / 3.1f * (float)(Math.Sin(angle));
                        position.Y += speed / 3.1f * (float)(Math.Cos(angle));
                    }
                    break;

                // Homing with a flag-based speed: the step is 4.5 - flag * 0.08, e.g. 3.7 for flag
                // 10. The aim is refreshed while the target's Y is at or beyond the shot's Y, and
                // the step is applied either way. Above flag 56 the step is negative and the shot
                // moves against its aim. Cases 59 and 60 aim 35 to either side in X; 61 to 63
                // mirror the three for a target at smaller Y.
                case 58:
                    name = "enemyshot";
                        if (playerPosition.Y >= position.Y)
                        {
                            a = playerPosition.Y - position.Y;
                            b = playerPosition.X - position.X;
                            c2 = a * a + b * b;
                            c = (float)Math.Sqrt(c2);
                            y = a / c;
                            x = b / c;
                            }
                        
                            // This step runs whether or not the aim was refreshed, so after
                            // passing the target the shot keeps its last heading at the same
                            // flag-based speed.
                            position.Y += y * (4.5f - flag * 0.08f);
                            position.X += x * (4.5f - flag * 0.08f);
                        
                    break;

                case 59:
                    name = "enemyshot02";
                        if (playerPosition.Y >= position.Y)
                        {
                            a = playerPosition.Y - position.Y;
                            b = playerPosition.X + 35 - position.X;
                            c2 = a * a + b * b;
                            c = (float)Math.Sqrt(c2);
                            y = a / c;
                            x = b / c;
                            }
                            position.Y += y * (4.5f - flag * 0.08f);
                            position.X += x * (4.5f - flag * 0.08f);
                       
                    break;

                case 60:
                    name = "enemyshot02";

                    if (playerPosition.Y >= position.Y)
                    {
                        a = playerPosition.Y - position.Y;
                        b = playerPosition.X - 35 - position.X;
                        c2 = a * a + b * b;
                        c = (float)Math.Sqrt(c2);
                        y = a / c;
                        x = b / c;
                    }
                    position.Y += y * (4.5f - flag * 0.08f);
                    position.X += x * (4.5f - flag * 0.08f);

                    break;

                case 61:
                    name = "enemyshot";
                        if (playerPosition.Y <= position.Y)
                        {
                            a = playerPosition.Y - position.Y;
                            b = playerPosition.X - position.X;
                            c2 = a * a + b * b;
                            c = (float)Math.Sqrt(c2);
                            y = a / c;
                            x = b / c;
                         }
                            position.Y += y * (4.5f - flag * 0.08f);
                            position.X += x * (4.5f - flag * 0.08f);
                       
                    break;

                case 62:
                    name = "enemyshot02";
                        if (playerPosition.Y <= position.Y)
                        {
                            a = playerPosition.Y - position.Y;
                            b = playerPosition.X + 35 - position.X;
                            c2 = a * a + b * b;
                            c = (float)Math.Sqrt(c2);
                            y = a / c;
                            x = b / c;
                         }
                            position.Y += y * (4.5f - flag * 0.08f);
                            position.X += x * (4.5f - flag * 0.08f);
                       
                    break;

                case 63:
                    name = "enemyshot02";
                        if (playerPosition.Y <= position.Y)
                        {
                            a = playerPosition.Y - position.Y;
                            b = playerPosition.X - 35 - position.X;
                            c2 = a * a + b * b;
                            c = (float)Math.Sqrt(c2);
                            y = a / c;
                            x = b / c;
                        }
                        position.Y += y * (4.5f - flag * 0.08f);
                        position.X += x * (4.5f - flag * 0.08f);
                       
                    break;

                // Same curling plan as case 35, starting at angle flag / 7.
                case 64:
                    name = "enemyshot02";
                    if (i < 50)
                    {
                        angle = flag / 7.0f;
                        position.X += speed / 9.5f * (float)(Math.Sin(angle));
                        position.Y += speed / 9.5f * (float)(Math.Cos(angle));
                        i++;
                    }
                    else if (i < 220)
                    {
                        angle += 0.01162963f;
                        position.X += speed / 9.5f * (float)(Math.Sin(angle));
                        position.Y += speed / 9.5f * (float)(Math.Cos(angle));
                        i++;
                    }
                    else
                    {
                        position.X += speed / 5.5f * (float)(Math.Sin(angle));
                        position.Y += speed / 5.5f * (float)(Math.Cos(angle));
                    }
                    break;
                // Partner of case 64 whose heading turns the other way in the middle phase.
                case 65:
                    name = "enemyshot04";
                    if (i < 50)
                    {
                        angle = flag / 7.0f;
                        position.X += speed / 9.5f * (float)(Math.Sin(angle));
                        position.Y += speed / 9.5f * (float)(Math.Cos(angle));
                        i++;
                    }
                    else if (i < 220)
                    {
                        angle -= 0.01162963f;
                        position.X += speed / 9.5f * (float)(Math.Sin(angle));
                        position.Y += speed / 9.5f * (float)(Math.Cos(angle));
                        i++;
                    }
                    else
                    {
                        position.X += speed / 5.5f * (float)(Math.Sin(angle));
                        position.Y += speed / 5.5f * (float)(Math.Cos(angle));
                    }
                    break;


                // Ring spoke at angle flag / 6 plus 0.15, 2 per call.
                case 66:
                    name = "enemyshot04";
                    angle = flag / 6.0f;
                    position.X += speed / 2.5f * (float)(Math.Sin(angle + 0.15f));
                    position.Y += speed / 2.5f * (float)(Math.Cos(angle + 0.15f));
                    break;

                    // Ring spoke at angle flag / 5 plus 0.05, 2 per call.
                    case 67:
                    name = "enemyshot04";
                    angle = flag / 5.0f;
                    position.X += speed / 2.5f * (float)(Math.Sin(angle + 0.05f));
                    position.Y += speed / 2.5f * (float)(Math.Cos(angle + 0.05f));
                    break;

                // Same headings as case 67 at half the speed, 1 per call.
                case 68:
                    name = "enemyshot07";
                    angle = flag / 5.0f;
                    position.X += speed / 5.0f * (float)(Math.Sin(angle + 0.05f));
                    position.Y += speed / 5.0f * (float)(Math.Cos(angle + 0.05f));
                    break;

                // Same headings as case 33 but at 5 per call instead of 9; i is advanced but not
                // read.
                case 69:
                    name = "enemyshot03";
                    angle = flag / 5.0f;
                    position.X += speed * 1.0f * (float)(Math.Sin(angle + 0.5f));
                    position.Y += speed * 1.0f * (float)(Math.Cos(angle + 0.5f));
                    i++;
                    break;


                // Curling spoke as in case 35, starting at angle flag / 1.8, which spaces flags
                // about 0.56 rad apart.
                case 70:
                    name = "enemyshot03";
                    if (i < 50)
                    {
                        angle = flag / 1.8f;
                        position.X += speed / 9.5f * (float)(Math.Sin(angle));
                        position.Y += speed / 9.5f * (float)(Math.Cos(angle));
                        i++;
                    }
                    else if (i < 220)
                    {
                        angle += 0.01162963f;
                        position.X += speed / 9.5f * (float)(Math.Sin(angle));
                        position.Y += speed / 9.5f * (float)(Math.Cos(angle));
                        i++;
                    }
                    else
                    {
                        position.X += speed / 5.5f * (float)(Math.Sin(angle));
                        position.Y += speed / 5.5f * (float)(Math.Cos(angle));
                    }
                    break;
                // Partner of case 70 whose heading turns the other way in the middle phase.
                case 71:
                    name = "enemyshot05";
                    if (i < 50)
                    {
                        angle = flag / 1.8f;
                        position.X += speed / 9.5f * (float)(Math.Sin(angle));
                        position.Y += speed / 9.5f * (float)(Math.Cos(angle));
                        i++;
                    }
                    else if (i < 220)
                    {
                        angle -= 0.01162963f;
                        position.X += speed / 9.5f * (float)(Math.Sin(angle));
                        position.Y += speed / 9.5f * (float)(Math.Cos(angle));
                        i++;
                    }
                    else
                    {
                        position.X += speed / 5.5f * (float)(Math.Sin(angle));
                        position.Y += speed / 5.5f * (float)(Math.Cos(angle));
                    }
                    break;

                    // Same timed sequence as case 21 except that the glide phase uses angle flag *
                    // 0.9, spacing the flags wider apart.
                    case 72:
                    name = "enemyshot";
                    if (i < 1)
                    {
                        a = speed;
                        i++;
                    }
                    else if (i < 80)
                    {
                        position.Y -= a;
                        a -= 0.06f;
                        i++;
                    }
                    else if (i < 120)
                    {
                        a = speed;
                        i++;
                    }
                    else if (i < 180)
                    {
                        name = "enemyshot02";
                        angle = flag * 0.9f;
                        position.X += a / 1.5f * (float)(Math.Sin(angle + 0.15));
                        position.Y +=
                            a / 1.5f * (float)(Math.Cos(angle + 0.15));
                        a -= 0.08f;
                        i++;
                    }
                    else if (i < 200)
                    {
                        RandX(-3, 4);
                        RandY(+3, 4);
                        b = 10.0f;
                        c = 8.0f;
                        i++;
                    }
                    else
                    {
                        name = "enemyshot07";
                        if (flag % 2 == 0)
                        {
                            position.Y += (float)moveY / b;
                            position.X += (float)moveX / b;
                        }
                        else
                        {
                            position.Y += (float)moveY / c;
                            position.X += (float)moveX / c;
                        }
                        if (i < 300)
                        {
                            b -= 0.08f;
                            c -= 0.04f;
                            i++;
                        }
                    }
                    break;

                    // Ring spoke like case 22 but with angle flag / 1.5, so about 9.4 flags make a
                    // full turn.
                    case 73:
                    name = "enemyshot04";
                    angle = flag / 1.5f;
                    position.X += speed / 2.9f * (float)(Math.Sin(angle + 0.5f));
                    position.Y += speed / 2.9f * (float)(Math.Cos(angle + 0.5f));
                    i++;
                    break;


                // Like case 24 but aims 150 to either side of the target in X and moves 5.5 per
                // call; case 75 is its mirror for targets at smaller Y.
                case 74:
                    name = "enemyshot05";


                    if (playerPosition.Y >= position.Y)
                    {
                        if (flag == 0)
                        {
                            a = playerPosition.Y - position.Y;
                            b = playerPosition.X + 150 - position.X;
                        }
                        else
                        {
                            a = playerPosition.Y - position.Y;
                            b = playerPosition.X - 150 - position.X;
                        }
                        c2 = a * a + b * b;
                        c = (float)Math.Sqrt(c2);
                        y = a / c;
                        x = b / c;
                        position.Y += y * (5.5f);
                        position.X += x * (5.5f);
                    }
                    else
                    {
                        position.Y += y * (5.5f);
                        position.X += x * (5.5f);
                    }
                    break;

                case 75:
                    name = "enemyshot05";



                    if (playerPosition.Y <= position.Y)
                    {
                        if (flag == 0)
                        {
                            a = playerPosition.Y - position.Y;
                            b = playerPosition.X + 150 - position.X;
                        }
                        else
                        {
                            a = playerPosition.Y - position.Y;
                            b = playerPosition.X - 150 - position.X;
                        }
                        c2 = a * a + b * b;
                        c = (float)Math.Sqrt(c2);
                        y = a / c;
                        x = b / c;
                        position.Y += y * (5.5f);
                        position.X += x * (5.5f);
                    }
                    else
                    {
                        position.Y += y * (5.5f);
                        position.X += x * (5.5f);
                    }
                    break;
                // Same as case 37 except that the final run goes at (5 + 3) / 2 = 4 per call.
                case 76:
                    name = "enemyshot";
                    if (i < 1)
                    {
                        a = speed;
                        i++;
                    }
                    if (a > 0)
                    {
                        position.Y += a;
                        a -= 0.1f;
                    }
                    else if (i < 50)
                    {
                        i++;
                    }
                    else
                    {
                        name = "enemyshot02";
                        switch (flag)
                        {
                            case 0:
                                position.Y -= ((speed) + 3.0f) / 2.0f;
                                break;
                            case 1:
                                position.Y += ((speed) + 3.0f) / 2.0f;
                                break;
                            case 2:
                                position.X -= ((speed) + 3.0f) / 2.0f;
                                break;
                            case 3:
                                position.X += ((speed) + 3.0f) / 2.0f;
                                break;
                        }
                    }
                    break;


                // Same aim points and re-aim test as case 38 at 3.5 per call.
                case 77:
                        name = "enemyshot07";
                        if (playerPosition.X >= position.X)
                        {
                            if (flag == 0)
                            {
                                a = playerPosition.Y + 250 - position.Y;
                                b = playerPosition.X - position.X;
                            }
                            else
                            {
                                a = playerPosition.Y - 300 - position.Y;
                                b = playerPosition.X - position.X;
                            }
                            c2 = a * a + b * b;
                            c = (float)Math.Sqrt(c2);
                            y = a / c;
                            x = b / c;
                            position.Y += y * 3.5f;
                            position.X += x * 3.5f;
                        }
                        else
                        {
                            position.Y += y * 3.5f;
                            position.X += x * 3.5f;
                        }
                    break;

                // Same aim points and re-aim test as case 39 at 3.5 per call.
                case 78:
                        name = "enemyshot07";
                        if (playerPosition.X <= position.X)
                        {
                            if (flag == 0)
                            {
                                a = playerPosition.Y + 250 - position.Y;
                                b = playerPosition.X - position.X;
                            }
                            else
                            {
                                a = playerPosition.Y - 300 - position.Y;
                                b = playerPosition.X - position.X;
                            }
                            c2 = a * a + b * b;
                            c = (float)Math.Sqrt(c2);
                            y = a / c;
                            x = b / c;
                            position.Y += y * 3.5f;
                            position.X += x * 3.5f;
                        }
                        else
                        {
                            position.Y += y * 3.5f;
                            position.X += x * 3.5f;
                        }
                        break;


                    // Same aim points and re-aim test as case 42 at 3.5 per call.
                    case 79:
                        name = "enemyshot07";
                        if (playerPosition.Y >= position.Y)
                        {
                            if (flag == 0)
                            {
                                a = playerPosition.Y - position.Y;
                                b = playerPosition.X + 300 - position.X;
                            }
                            else
                            {
                                a = playerPosition.Y - position.Y;
                                b = playerPosition.X - 300 - position.X;
                            }
                            c2 = a * a + b * b;
                            c = (float)Math.Sqrt(c2);
                            y = a / c;
                            x = b / c;
                            position.Y += y * 3.5f;
                            position.X += x * 3.5f;
                        }
                        else
                        {
                            position.Y += y * 3.5f;
                            position.X += x * 3.5f;
                        }
                        break;
                    // Same aim points and re-aim test as case 43 at 3.5 per call.
                    case 80:
                        name = "enemyshot07";
                        if (playerPosition.Y <= position.Y)
                        {
                            if (flag == 0)
                            {
                                a = playerPosition.Y - position.Y;
                                b = playerPosition.X + 300 - position.X;
                            }
                            else
                            {
                                a = playerPosition.Y - position.Y;
                                b = playerPosition.X - 300 - position.X;
                            }
                            c2 = a * a + b * b;
                            c = (float)Math.Sqrt(c2);
                            y = a / c;
                            x = b / c;
                            position.Y += y * 3.5f;
                            position.X += x * 3.5f;
                        }
                        else
                        {
                            position.Y += y * 3.5f;
                            position.X += x * 3.5f;
                        }
                        break;



                    // Ring spoke at angle flag / 2.23 turned by 3.05 rad, a little under pi, at
                    // about 0.91 per call.
                    case 81:
                      name = "enemyshot05";
                        angle = flag / 2.23f;
                        position.X += speed / 5.5f * (float)(Math.Sin(angle + 3.05f));
                        position.Y += speed / 5.5f * (float)(Math.Cos(angle + 3.05f));
                        break;

                    // Same spread, pause and homing as case 45, with the spread along angle flag /
                    // 1.9.
                    case 82:
                        name = "enemyshot02";
                        if (i < 20)
                        {
                            a = playerPosition.Y - position.Y;
                            b = playerPosition.X - position.X;
                            c2 = a * a + b * b;
                            c = (float)Math.Sqrt(c2);
                            y = a / c;
                            x = b / c;
                            angle = flag / 1.9f;
                            position.X += speed * (float)(Math.Sin(angle));
                            position.Y += speed * (float)(Math.Cos(angle));
                            i++;
                        }
                        else if (i < 60)
                        {
                            a = playerPosition.Y - position.Y;
                            b = playerPosition.X - position.X;
                            c2 = a * a + b * b;
                            c = (float)Math.Sqrt(c2);
                            y = a / c;
                            x = b / c;
                            i++;
                        }
                        else
                        {

                            name = "enemyshot02";
                            if (playerPosition.Y >= position.Y)
                            {
                                a = playerPosition.Y - position.Y;
                                b = playerPosition.X - position.X;
                                c2 = a * a + b * b;
                                c = (float)Math.Sqrt(c2);
                                y = a / c;
                                x = b / c;
                                position.Y += y * 3.0f;
                                position.X += x * 3.0f;
                            }
                            else
                            {
                                position.Y += y * 3.0f;
                                position.X += x * 3.0f;
                            }
                        }

                        break;

                    // Same spread, pause and homing as case 46, with the spread along angle flag /
                    // 1.9.
                    case 83:
                        name = "enemyshot02";
                        if (i < 20)
                        {
                            a = playerPosition.Y - position.Y;
                            b = playerPosition.X - position.X;
                            c2 = a * a + b * b;
                            c = (float)Math.Sqrt(c2);
                            y = a / c;
                            x = b / c;
                            angle = flag / 1.9f;
                            position.X += speed * (float)(Math.Sin(angle));
                            position.Y += speed * (float)(Math.Cos(angle));
                            i++;
                        }
                        else if (i < 60)
                        {
                            a = playerPosition.Y - position.Y;
                            b = playerPosition.X - position.X;
                            c2 = a * a + b * b;
                            c = (float)Math.Sqrt(c2);
                            y = a / c;
                            x = b / c;
                            i++;
                        }
                        else
                        {

                            name = "enemyshot02";
                            if (playerPosition.Y <= position.Y)
                            {
                                a = playerPosition.Y - position.Y;
                                b = playerPosition.X - position.X;
                                c2 = a * a + b * b;
                                c = (float)Math.Sqrt(c2);
                                y = a / c;
                                x = b / c;
                                position.Y += y * 3.0f;
                                position.X += x * 3.0f;
                            }
                            else
                            {
                                position.Y += y * 3.0f;
                                position.X += x * 3.0f;
                            }
                        }
                        break;

                    // Ring spoke at angle flag / 2.9, 2 per call.
                    case 84:
                        name = "enemyshot";
                        angle = flag / 2.9f;
                        position.X += speed / 2.5f * (float)(Math.Sin(angle));
                        position.Y += speed / 2.5f * (float)(Math.Cos(angle));
                        break;


                    // Ring spoke at angle flag / 3.03 at speed - 2, 3 per call.
                    case 85:
                        name = "enemyshot05";
                        angle = flag / 3.03f;
                        position.X += (speed - 2.0f) * (float)(Math.Sin(angle));
                        position.Y += (speed -2.0f) * (float)(Math.Cos(angle));
                        break;


                    // Same gate, offsets of 50 and re-aim test as case 50, at 2.5 per call.
                    case 86:
                        name = "enemyshot";
                        if (EnemyShotFlag == 0)
                        {
                            if (playerPosition.Y >= position.Y)
                            {
                                switch (flag)
                                {
                                    case 0:
                                        a = playerPosition.Y - position.Y;
                                        b = playerPosition.X - position.X;
                                        break;
                                    case 1:
                                        a = playerPosition.Y - position.Y;
                                        b = playerPosition.X + 50 - position.X;
                                        break;
                                    case 2:
                                        a = playerPosition.Y - position.Y;
                                        b = playerPosition.X - 50 - position.X;
                                        break;
                                }
                                c2 = a * a + b * b;
                                c = (float)Math.Sqrt(c2);
                                y = a / c;
                                x = b / c;
                                position.Y += y * 2.5f;
                                position.X += x * 2.5f;
                            }
                            else
                            {
                                position.Y += y * 2.5f;
                                position.X += x * 2.5f;
                            }
                        }
                        break;
                    // Same gate, offsets of 25 and re-aim test as case 51, at 2.5 per call.
                    case 87:
                        name = "enemyshot";
                        if (EnemyShotFlag == 0)
                        {
                            if (playerPosition.Y <= position.Y)
                            {
                                switch (flag)
                                {
                                    case 0:
                                        a = playerPosition.Y - position.Y;
                                        b = playerPosition.X - position.X;
                                        break;
                                    case 1:
                                        a = playerPosition.Y - position.Y;
                                        b = playerPosition.X + 25 - position.X;
                                        break;
                                    case 2:
                                        a = playerPosition.Y - position.Y;
                                        b = playerPosition.X - 25 - position.X;
                                        break;
                                }
                                c2 = a * a + b * b;
                                c = (float)Math.Sqrt(c2);
                                y = a / c;
                                x = b / c;
                                position.Y += y * 2.5f;
                                position.X += x * 2.5f;
                            }
                            else
                            {
                                position.Y += y * 2.5f;
                                position.X += x * 2.5f;
                            }
                        }
                        break;
                     // Curling spoke as in case 35, starting at angle flag / 2.23.
                     case 88:
                    name = "enemyshot02";
                    if (i < 50)
                    {
                        angle = flag / 2.23f;
                        position.X += speed / 9.5f * (float)(Math.Sin(angle));
                        position.Y += speed / 9.5f * (float)(Math.Cos(angle));
                        i++;
                    }
                    else if (i < 220)
                    {
                        angle += 0.01162963f;
                        position.X += speed / 9.5f * (float)(Math.Sin(angle));
                        position.Y += speed / 9.5f * (float)(Math.Cos(angle));
                        i++;
                    }
                    else
                    {
                        position.X += speed / 5.5f * (float)(Math.Sin(angle));
                        position.Y += speed / 5.5f * (float)(Math.Cos(angle));
                    }
                    break;
                // Partner of case 88 whose heading turns the other way in the middle phase.
                case 89:
                    name = "enemyshot04";
                    if (i < 50)
                    {
                        angle = flag / 2.23f;
                        position.X += speed / 9.5f * (float)(Math.Sin(angle));
                        position.Y += speed / 9.5f * (float)(Math.Cos(angle));
                        i++;
                    }
                    else if (i < 220)
                    {
                        angle -= 0.01162963f;
                        position.X += speed / 9.5f * (float)(Math.Sin(angle));
                        position.Y += speed / 9.5f * (float)(Math.Cos(angle));
                        i++;
                    }
                    else
                    {
                        position.X += speed / 5.5f * (float)(Math.Sin(angle));
                        position.Y += speed / 5.5f * (float)(Math.Cos(angle));
                    }
                    break;

                // Two-band ring with angle flag / 3.5, so flags 0 to 21 reach 6 rad, close to a
                // full turn, at about 0.85 per call; higher flags move about 1.16 per call. The
                // first name assignment is overwritten by whichever band branch runs.
                case 90:
                    name = "enemyshot";
                    angle = flag / 3.5f;
                    if (flag <= 21)
                    {
                        name = "enemyshot02";
                        position.X += speed / 5.9f * (float)(Math.Sin(angle));
                        position.Y += speed / 5.9f * (float)(Math.Cos(angle));
                    }
                    else 
                    {
                        name = "enemyshot04";
                        position.X += speed / 4.3f * (float)(Math.Sin(angle));
                        position.Y += speed / 4.3f * (float)(Math.Cos(angle));
                    }
                    break;

                // Like case 58 with the step 4.1 - flag * 0.19: flag 0 gives 4.1 and flag 10 gives
                // 2.2, and above flag 21 the step is negative. Cases 92 and 93 aim 35 to either
                // side in X; 94 to 96 mirror the three for targets at smaller Y.
                case 91:
                    name = "enemyshot";
                    if (playerPosition.Y >= position.Y)
                    {
                        a = playerPosition.Y - position.Y;
                        b = playerPosition.X - position.X;
                        c2 = a * a + b * b;
                        c = (float)Math.Sqrt(c2);
                        y = a / c;
                        x = b / c;
                    }

                    position.Y += y * (4.1f - flag * 0.19f);
                    position.X += x * (4.1f - flag * 0.19f);

                    break;

                case 92:
                    name = "enemyshot02";
                    if (playerPosition.Y >= position.Y)
                    {
                        a = playerPosition.Y - position.Y;
                        b = playerPosition.X + 35 - position.X;
                        c2 = a * a + b * b;
                        c = (float)Math.Sqrt(c2);
                        y = a / c;
                        x = b / c;
                    }
                    position.Y += y * (4.1f - flag * 0.19f);
                    position.X += x * (4.1f - flag * 0.19f);

                    break;

                case 93:
                    name = "enemyshot02";

                    if (playerPosition.Y >= position.Y)
                    {
                        a = playerPosition.Y - position.Y;
                        b = playerPosition.X - 35 - position.X;
                        c2 = a * a + b * b;
                        c = (float)Math.Sqrt(c2);
                        y = a / c;
                        x = b / c;
                    }
                    position.Y += y * (4.1f - flag * 0.19f);
                    position.X += x * (4.1f - flag * 0.19f);

                    break;
                    
                case 94:
                    name = "enemyshot";
                    if (playerPosition.Y <= position.Y)
                    {
                        a = playerPosition.Y - position.Y;
                        b = playerPosition.X - position.X;
                        c2 = a * a + b * b;
                        c = (float)Math.Sqrt(c2);
                        y = a / c;
                        x = b / c;
                    }
                    position.Y += y * (4.1f - flag * 0.19f);
                    position.X += x * (4.1f - flag * 0.19f);

                    break;

                case 95:
                    name = "enemyshot02";

                    if (playerPosition.Y <= position.Y)
                    {
                        a = playerPosition.Y - position.Y;
                        b = playerPosition.X + 35 - position.X;
                        c2 = a * a + b * b;
                        c = (float)Math.Sqrt(c2);
                        y = a / c;
                        x = b / c;
                    }
                    position.Y += y * (4.1f - flag * 0.19f);
                    position.X += x * (4.1f - flag * 0.19f);

                    break;

                case 96:
                    name = "enemyshot02";
                    if (playerPosition.Y <= position.Y)
                    {
                        a = playerPosition.Y - position.Y;
                        b = playerPosition.X - 35 - position.X;
                        c2 = a * a + b * b;
                        c = (float)Math.Sqrt(c2);
                        y = a / c;
                        x = b / c;
                    }
                    position.Y += y * (4.1f - flag * 0.19f);
                    position.X += x * (4.1f - flag * 0.19f);

                    break;

                // Same as case 52 but the spread lasts 10 calls, 50 units; the pause still ends
                // when i reaches 475, so it lasts 465 calls.
                case 97:
                    name = "enemyshot06";
                    if (i < 10)
                    {
                        angle = flag / 4.0f;
                        position.X += speed * (float)(Math.Sin(angle));
                        position.Y += speed * (float)(Math.Cos(angle));
                        i++;
                    }
                    else if (i < 475)
                    {
                        i++;

                    }
                    else
                    {
                        name = "enemyshot03";
                        if (288 > position.Y)
                        {
                            a = 288 - position.Y;
                            b = 350 - position.X;
                            c2 = a * a + b * b;
                            c = (float)Math.Sqrt(c2);
                            y = a / c;
                            x = b / c;
                            position.Y += y * 3.0f;
                            position.X += x * 3.0f;
                        }
                        else
                        {
                            name = "enemyshot05";
                            position.Y += y * 3.0f;
                            position.X += x * 3.0f;
                        }

                    }

                    break;

                // Same as case 53 with the 10-call spread.
                case 98:
                    name = "enemyshot06";
                    if (i < 10)
                    {
                        angle = flag / 4.0f;
                        position.X += speed * (float)(Math.Sin(angle));
                        position.Y += speed * (float)(Math.Cos(angle));
                        i++;
                    }
                    else if (i < 475)
                    {
                        i++;

                    }
                    else
                    {
                        name = "enemyshot03";
                        if (288 < position.Y)
                        {
                            a = 288 - position.Y;
                            b = 350 - position.X;
                            c2 = a * a + b * b;
                            c = (float)Math.Sqrt(c2);
                            y = a / c;
                            x = b / c;
                            position.Y += y * 3.0f;
                            position.X += x * 3.0f;
                        }
                        else
                        {
                            name = "enemyshot05";
                            position.Y += y * 3.0f;
                            position.X += x * 3.0f;
                        }
                    }
                    break;

                // Same as case 54 with the 10-call spread.
                case 99:
                    name = "enemyshot06";
                    if (i < 10)
                    {
                        angle = flag / 4.0f;
                        position.X += speed * (float)(Math.Sin(angle));
                        position.Y += speed * (float)(Math.Cos(angle));
                        i++;
                    }
                    else if (i < 475)
                    {
                        i++;

                    }
                    else
                    {
                        name = "enemyshot03";
                        if (350 > position.X)
                        {
                            a = 288 - position.Y;
                            b = 350 - position.X;
                            c2 = a * a + b * b;
                            c = (float)Math.Sqrt(c2);
                            y = a / c;
                            x = b / c;
                            position.Y += y * 3.0f;
                            position.X += x * 3.0f;
                        }
                        else
                        {
                            name = "enemyshot05";
                            position.Y += y * 3.0f;
                            position.X += x * 3.0f;
                        }
                    }
                    break;

                // Same as case 55 with the 10-call spread.
                case 100:
                    name = "enemyshot06";
                    if (i < 10)
                    {
                        angle = flag / 4.0f;
                        position.X += speed * (float)(Math.Sin(angle));
                        position.Y += speed * (float)(Math.Cos(angle));
                        i++;
                    }
                    else if (i < 475)
                    {
                        i++;

                    }
                    else
                    {
                        name = "enemyshot03";
                        if (350 < position.X)
                        {
                            a = 288 - position.Y;
                            b = 350 - position.X;
                            c2 = a * a + b * b;
                            c = (float)Math.Sqrt(c2);
                            y = a / c;
                            x = b / c;
                            position.Y += y * 3.0f;
                            position.X += x * 3.0f;
                        }
                        else
                        {
                            name = "enemyshot05";
                            position.Y += y * 3.0f;
                            position.X += x * 3.0f;
                        }
                    }
                    break;
                   
            }
        }
        /// <summary>
        /// Sets moveX to a whole number from Random.Next(range1, range2), which includes range1 and
        /// excludes range2, plus a fraction from NextDouble in [0, 1) mapped to [-1, 1). The result
        /// lies in [range1 - 1, range2 - 1): (-2, 3) gives [-3, 3) and (-3, 4) gives [-4, 4). It
        /// draws from the shot's own Random, so the values follow the seed set in the constructor.
        /// </summary>
        private void RandX(int range1, int range2)
        {
            moveX = rand.Next(range1, range2);
            moveX += rand.NextDouble() * 2.0  - 1.0;
        }
        /// <summary>
        /// Same rule for moveY; with (3, 4) the whole part is always 3, so moveY lands in [2, 4).
        /// </summary>
        private void RandY(int range1, int range2)
        {
            moveY = rand.Next(range1, range2);
            moveY += rand.NextDouble() * 2.0 - 1.0;
        }



    }
}
