/*
 * A player bullet whose motion pattern is chosen by shotnumber. Update dispatches to one move
 * method per number, and marks the shot dead once Y drops below -2 * halfSize.Y. Kinds 0 to 2 use
 * the first constructor, which picks a random sideways value r. They move by a fixed vertical step
 * plus a 5-unit step along the normalized (r, 600) direction. Kind 17 uses the second constructor,
 * whose value becomes a fixed X step. Any other number leaves the shot unmoved.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input;

namespace WindowsGame1 {
    class Shot : Character {
        private int shotnumber;
        // チェンジ変数
        int p;

        //直線変数
        float my = 14f;

        //散弾変数
        float a;
        float b;
        float c;
        float c2;
        float x;
        float y;
        double r;

        double gunX;

        public Shot(Vector2 position, int shotnumber)
            : base("shot", new Vector2(32.0f, 32.0f), 2, 0, 0f, 0, 0) {
                      
            this.position = position;
            this.shotnumber = shotnumber;
            p = (int)position.X;
            switch (shotnumber) {
                // The range of r sets the spread: ±250 for kind 0, ±30 for kind 1 and ±300 for
                // kind 2. Other kinds leave r at its default of zero.
                case 0: r = rand.Next(-250, 250); break;
                case 1: r = rand.Next(-30, 30); break;
                case 2: r = rand.Next(-300, 300); break;    
            }
        }

        public Shot(Vector2 position, int shotnumber,double rand)
            : base("shot", new Vector2(32.0f, 32.0f), 2, 0, 0f, 0, 0) {

            this.position = position;
            this.shotnumber = shotnumber;
            // rand here is the parameter, not an inherited field. It becomes the per-frame X step
            // that ShotGun subtracts.
            gunX = rand;
        }

        public override void Initialize() {
            // Calling Initialize after construction sets r to zero, which removes the spread of
            // kinds 0 to 2.
            r = 0;
        }

        public override void Update() {
            switch (shotnumber) {
                case 0: ShotMove(); break;
                case 1: ShotMoveDual(); break;
                case 2: ShotMoveTypeL(); break;
                case 3: ShotMoveLaser(); break;
                case 4: ShotMoveMulti01L(); break;
                case 5: ShotMoveMulti01R(); break;
                case 6: ShotMoveMulti02L(); break;
                case 7: ShotMoveMulti02R(); break;
                case 8: ShotMoveMulti03L(); break;
                case 9: ShotMoveMulti03R(); break;
                case 10: ShotMoveMulti04L(); break;
                case 11: ShotMoveMulti04R(); break;
                case 12: ShotMoveMulti05L(); break;
                case 13: ShotMoveMulti05R(); break;
                case 14: ShotMoveMulti06L(); break;
                case 15: ShotMoveMulti06R(); break;
                case 16: ShotMoveSimple(); break;
                case 17: ShotGun(); break;
            }
            if (position.Y < -2 * halfSize.Y) isDead = true;
        }

        /// <summary>
        /// Example with r = 0: Y falls by 8 + 5 = 13 per frame and X stays put. With r = 600, x and
        /// y are both about 0.707, so Y falls by about 11.5 and X rises by about 3.5 per frame.
        /// </summary>
        public void ShotMove() {
            position.Y -= 8;

            a = 600;
            //散弾
            b = (float)r;
            // Normalizing (r, 600) keeps the extra step at length 5 whatever r is. The vertical
            // part never goes negative, because a is positive.
            c2 = a * a + b * b;
            c = (float)System.Math.Sqrt(c2);
            y = a / c;
            x = b / c;
            position.Y -= y * 5;
            position.X += x * 5;
        }

        /// <summary>
        /// Same as ShotMove with a base vertical step of 10. Kind 1's narrow r range keeps these
        /// shots close to straight.
        /// </summary>
        public void ShotMoveDual() {
            position.Y -= 10;
            a = 600;
            //散弾
            b = (float)r;
            c2 = a * a + b * b;
            c = (float)System.Math.Sqrt(c2);
            y = a / c;
            x = b / c;
            position.Y -= y * 5;
            position.X += x * 5;
           
           
        }

        /// <summary>
        /// Mirrors ShotMove with a base step of 5 and with X subtracted, so a positive r drifts the
        /// shot toward smaller X.
        /// </summary>
        public void ShotMoveTypeL() {
                        
            position.Y -= 5 ;
        
            a = 600;
            //散弾
            b = (float)r;
            c2 = a * a + b * b;
            c = (float)System.Math.Sqrt(c2);
            y = a / c;
            x = b / c;
            position.Y -= y * 5;
            position.X -= x * 5;                       
        }

        public void ShotMoveLaser() {
            position.Y -= 20;
        }

        /// <summary>
        /// Each numbered pair differs only in the sign of the X step. Pair 01 has no X step, so
        /// both shots travel straight at 9 per frame.
        /// </summary>
        public void ShotMoveMulti01L() {
            position.Y -= 9;
        }
        public void ShotMoveMulti01R() {
            position.Y -= 9;
        }
        public void ShotMoveMulti02L() {
            position.Y -= 7;
            position.X -= 2;
        }
        public void ShotMoveMulti02R() {
            position.Y -= 7;
            position.X += 2;
        }
        public void ShotMoveMulti03L() {
            position.Y -= 5;
            position.X -= 4;
        }
        public void ShotMoveMulti03R() {
            position.Y -= 5;
            position.X += 4;
        }
        public void ShotMoveMulti04L(){
            position.Y -= 8;
            position.X -= 1;
        }
        public void ShotMoveMulti04R(){
            position.Y -= 8;
            position.X += 1;
        }
        public void ShotMoveMulti05L() {
            position.Y -= 6;
            position.X -= 3;
        }
        public void ShotMoveMulti05R() {
            position.Y -= 6;
            position.X += 3;
        }
        /// <summary>
        /// Across the pairs, a larger sideways step comes with a smaller vertical one; pair 06
        /// moves 5 sideways for every 4 vertically.
        /// </summary>
        public void ShotMoveMulti06L() {
            position.Y -= 4;
            position.X -= 5;
        }
        public void ShotMoveMulti06R() {
            position.Y -= 4;
            position.X += 5;
        }

        private void RandMethod() {
           
        }

        private void ShotMoveSimple() {
            position.Y -= 18;
        }
        /// <summary>
        /// Example: gunX = -2 moves the shot 2 toward larger X while Y falls by 8 each frame.
        /// </summary>
        private void ShotGun() {
            position.X -= (float)gunX;
            position.Y -= 8;
        }
        private void ShotMoveAP() {
            //直線
            position.Y -= my;
            if (position.Y <= p-80 && my > 3f) {
                my -= 0f;
            }
        }

    }
}
