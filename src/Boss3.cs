/*
 * Moves the boss along a repeating path and marks it dead once X passes 750; Update calls
 * EnemyMove every frame.
 */
using Microsoft.Xna.Framework;

namespace WindowsGame1
{
    class Boss3 : Character
    {
        private const float ENEMY_SPEED = 3.0f;
        private int point;
        private float angle;

        public Boss3(Vector2 position) : base("enemy01", new Vector2(32, 32), 16, 0, 3, 0, 2)
        {
            this.position = position;
            this.point = 0;
            this.angle = 0;
        }

        public override void Initialize()
        {
        }

        public override void Update()
        {
            EnemyMove();
            if (position.X > 750)
            {
                isDead = true;
            }
        }

        public void EnemyMove()
        {
            // point is the current leg: 0 flies in once, then 1, 2 and 3 repeat, since nothing
            // sets point back to 0.
            switch (point)
            {
                case 0:
                    // angle is still 0 here, so after the degree-to-radian factor cos gives 1 and
                    // sin gives 0: the boss moves 3 pixels left per frame until X drops below 100.
                    position.X -= (float)(ENEMY_SPEED * System.Math.Cos(angle * 3.14f / 180));
                    position.Y -= (float)(ENEMY_SPEED * System.Math.Sin(angle * 3.14f / 180));
                    if (position.X < 100)
                    {
                        point = 1;
                    }
                    break;
                case 1:
                    // PI/8 is already in radians, 22.5 degrees, so each frame adds about 2.77 to X
                    // and 1.15 to Y.
                    angle = (float)System.Math.PI / 8;
                    position.X += (float)(ENEMY_SPEED * System.Math.Cos(angle));
                    position.Y += (float)(ENEMY_SPEED * System.Math.Sin(angle));
                    if (position.X > 350)
                    {
                        point = 2;
                    }
                    break;
                case 2:
                    angle = (float)System.Math.PI / 8;
                    position.X += (float)(ENEMY_SPEED * System.Math.Cos(angle));
                    // Y is mirrored from leg 1 over a similar X span, so this climb roughly
                    // cancels the earlier drop.
                    position.Y -= (float)(ENEMY_SPEED * System.Math.Sin(angle));
                    if (position.X > 600)
                    {
                        point = 3;
                    }
                    break;
                case 3:
                    angle = (float)System.Math.PI / 8;
                    position.X -= ENEMY_SPEED;
                    if (position.X < 100)
                    {
                        point = 1;
                    }
                    break;
            }
        }
    }
}
