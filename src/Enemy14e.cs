/*
 * Drives an enemy along a three-phase path held in point: down until Y passes 150, then sideways
 * until X leaves 100 to 600, then down until Y passes 5000 and it is flagged dead. While alive and
 * inside its update-count window, it fires three-shot spreads aimed at the stored player's
 * position. It picks one of two shot kinds by whether the player is level with or below it. The
 * shots it owns keep updating and drawing after the enemy itself stops.
 */
using Microsoft.Xna.Framework;

namespace WindowsGame1
{
    class Enemy14e : Character
    {
        const float ENEMY_SPEED_X = 1.0f, ENEMY_SPEED_Y = 2.0f;

        int time;
        float start, stop;
        Vector2 shotPosition;

        int point;
        bool Left, Right;

        Character player;
        Vector2 playerPosition;

        public Enemy14e(Vector2 position, float start, float stop, Character player) :
            base("enemy03", new Vector2(32, 32), 15, 1, 5.0f, 0, 1)
        {
            this.position = position;
            this.start = start;
            this.stop = stop;

            this.point = 0;
            this.player = player;

            this.timer = 0;
            this.time = 60;

            EnemyCanShot = true;
            enemyShots.Clear();

        }

        public override void Initialize() { }

        public override void Update()
        {
            this.timer++;
            EnemyMove();
            if (EnemyDead == false &&
                this.timer >= start * this.time &&
                this.timer < stop * this.time)
            {
                EnemyShot();
            }
            if (position.Y > 5000.0f) isDead = true;
            foreach (Character s in enemyShots) s.Update();
            enemyShots.RemoveAll(character => character.IsDead());
        }

        public override void Draw(Renderer renderer)
        {
            if (EnemyDead == false)
            {
                renderer.DrawTexture(name, position - halfSize);
            }
            foreach (Character s in enemyShots) s.Draw(renderer);
        }

        /// <summary>
        /// Left is set only in phase 0 when X is under 350, and Right is only ever assigned false.
        /// So phase 1 moves toward larger X after a start left of 350, and toward smaller X
        /// otherwise. Both axes use ENEMY_SPEED_Y.
        /// </summary>
        public void EnemyMove()
        {
            switch (point)
            {
                case 0:
                    if (position.X < 350) Left = true;
                    else Right = false;
                    position.Y += ENEMY_SPEED_Y;
                    if (position.Y > 150) point = 1;
                    break;

                case 1:
                    if (Left) position.X += ENEMY_SPEED_Y;
                    else if (Right == false) position.X -= ENEMY_SPEED_Y;

                    if (position.X < 100 || position.X > 600) point = 2;
                    break;

                case 2:
                    position.Y += ENEMY_SPEED_Y;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Offsets -1, 0 and 1 give three shots per volley. The 181st call after a volley re-arms,
        /// so volleys come 182 window updates apart.
        /// </summary>
        void EnemyShot()
        {
            if (EnemyCanShot)
            {
                shotPosition = position;
                playerPosition = player.GetPosition();
                // Screen Y grows downward, so a larger or equal Y means the player is level with
                // or below the enemy.
                if (playerPosition.Y >= position.Y)
                {
                    for (int i = -1; i < 2; i++) enemyShots.Add(new EnemyShot(shotPosition, 18, playerPosition, i));
                }
                else
                {
                    for (int i = -1; i < 2; i++) enemyShots.Add(new EnemyShot(shotPosition, 19, playerPosition, i));
                }
                EnemyCanShot = false;
                EnemyShotTime = 0;
            }
            else
            {
                EnemyShotTime++;
                if (EnemyShotTime > 180) EnemyCanShot = true;
            }
        }
    }
}
