/*
 * An enemy that follows a three-leg path: Y increasing, then X increasing, then Y increasing
 * again. It fires one shot at a time during its frame window. point holds the current leg. Update
 * moves the enemy and fires while timer is in [start*time, stop*time), unless EnemyDead is set. It
 * then marks itself dead past Y 701, and updates and prunes its shots. Draw keeps drawing shots
 * after the body is hidden.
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
    class Enemy15 : Character {
        private const float ENEMY_SPEED_X = 1f;
        private const float ENEMY_SPEED_Y = 2f;
        
        /// <summary>
        /// time turns start and stop into frame counts. It is fixed at 60, so stop 3 ends firing at
        /// frame 180.
        /// </summary>
        private int time;

        private float start;
        private float stop;

        private Vector2 shotPosition;
        private Vector2 playerPosition;
        private int point;
        private Character player;

        public Enemy15(Vector2 position, float start, float stop, Character player)
            : base("enemy04", new Vector2(32.0f, 32.0f), 15, 1, 5f, 0, 1) {
                        
            this.position = position;
            this.start = start;
            this.stop = stop;
            point = 0;
            this.player = player;
            timer = 0;
            time = 60;
            EnemyCanShot = true;
            enemyShots.Clear();
            playerPosition = new Vector2(0, 0 );
           
        }

        public override void Initialize() {
        }

        public override void Update() {
            timer += 1;
            EnemyMove();
            
            if (!EnemyDead) {
                if (timer >= start * time && timer < stop * time) {
                    EnemyShot();
                }
            }

            // Removed once it has descended past Y 701 in leg 2.
            if (position.Y > 701) isDead = true;
                        
            foreach (Character shot in enemyShots) {
                shot.Update();
            }
            enemyShots.RemoveAll(delegate(Character character) { return character.IsDead(); });

        }

        public override void Draw(Renderer renderer) {
            if (!EnemyDead) renderer.DrawTexture(name, position - halfSize);

           foreach (Character shot in enemyShots) {
               shot.Draw(renderer);
            }
        }

        public void EnemyMove() {
            // Example starting at Y 0: leg 0 lasts 101 frames, because Y first exceeds 200 at 202.
            // Leg 1 then moves X by 2 per frame. Leg 2 has no end test of its own.
            switch (point) {
                case 0: position.Y += ENEMY_SPEED_Y;
                    if (position.Y > 200) point = 1;
                    break;
                case 1: position.X += 2.0f;
                    // Leg 1 ends just after X 600.
                    if (position.X > 600) point = 2;
                    break;
                case 2: position.Y += ENEMY_SPEED_Y;
                    break;
            }

        }
        

        private void EnemyShot() {
            if (EnemyCanShot) {
                shotPosition = position;
                // The shot is given playerPosition, which this class sets only in the constructor.
                enemyShots.Add(new EnemyShot(shotPosition, 29,playerPosition));

                EnemyCanShot = false;
                EnemyShotTime = 0;
            }
            else {
                EnemyShotTime++;
                // A threshold of 10 spaces shots 12 in-window calls apart. EnemyShotTime reaches
                // 11 on the eleventh call after a shot, and the next call fires.
                if (EnemyShotTime > 10) EnemyCanShot = true;
            }
        }

    }
}
