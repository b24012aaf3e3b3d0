/*
 * A boss that only descends one pixel per Update and flags itself dead once it sinks past Y 1152.
 */
using Microsoft.Xna.Framework;

namespace WindowsGame1
{
    class Boss1 : Character
    {
        public Boss1(Vector2 position)
            : base("planet", new Vector2(700, 476), 350, 5000, 30, 0, 2)
        {

            this.position = position;
        }

        #region メソッド

        public override void Initialize()
        {
        }

        public override void Update()
        {

            EnemyMove();

            // 960 + 192 = 1152, so a boss spawned at Y 0 is flagged dead on its 1153rd frame.
            if (position.Y > 960 + 192)
            {
                isDead = true;
            }
        }

        public void EnemyMove()
        {
            position.Y += 1;
        }
        #endregion
    }
}
