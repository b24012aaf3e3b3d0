/*
 * An enemy that steps by positive X and Y amounts each frame, gains sideways speed as it goes, and
 * fires an eight-shot volley inside a frame window. Update advances timer, moves, and fires while
 * timer lies in [start*time, stop*time). It then marks itself dead past X 1101, and finally
 * updates and prunes its own shots. Draw hides the body once EnemyDead is set but keeps drawing
 * the shots, so bullets already fired outlive the enemy.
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
    class Enemy04 : Character {
        private const float ENEMY_SPEED_X = 1f;
        private const float ENEMY_SPEED_Y = 2f;
         private float enemySpeedX;
        private float enemySpeedY;

        private int time;

        private float start;
        private float stop;

        private Vector2 shotPosition;

        public Enemy04(Vector2 position, float start, float stop)
            : base("enemy02", new Vector2(32.0f, 32.0f), 15, 1, 5f, 0, 1) {
                        
            this.position = position;
            this.start = start;
            this.stop = stop;
            enemySpeedX = ENEMY_SPEED_X;
            enemySpeedY = ENEMY_SPEED_Y;
            timer = 0;
            time = 60;
            EnemyCanShot = true;
            enemyShots.Clear();
        }

        public override void Initialize() {
        }

        public override void Update() {
            timer += 1;
            EnemyMove();
                       
            if (!EnemyDead) {
                // start and stop are multiples of time. With time 60, start 2 and stop 5, volleys
                // may fire on frames 120 through 299.
                if (timer >= start * time && timer < stop * time) {
                    EnemyShot();
                }
            }

            if (position.X > 1101) isDead = true;
                        
            foreach (Character shot in enemyShots) {
                shot.Update();
            }
            // Dead shots are removed after the loop, because changing a list inside foreach
            // throws.
            enemyShots.RemoveAll(delegate(Character character) { return character.IsDead(); });

        }

        public override void Draw(Renderer renderer) {
            if (!EnemyDead) renderer.DrawTexture(name, position - halfSize);

           foreach (Character shot in enemyShots) {
               shot.Draw(renderer);
            }
        }

        public void EnemyMove() {
            position.X += enemySpeedX;
            position.Y += enemySpeedY;
            // Y grows by exactly 2 per frame, so Y % 100 reaches zero every 50 frames only if the
            // starting Y is a whole even number. Each hit adds 0.5 to the X speed.
            if (position.Y % 100 == 0) enemySpeedX += 0.5f;
                       
        }

        private void EnemyShot() {
            // Fires on the first call. Each later call increments EnemyShotTime, and the call
            // after it passes 30 fires again, so volleys come 32 in-window calls apart.
            if (EnemyCanShot) {
                // All eight shots start from a copy of the current position, because Vector2 is a
                // value type.
                shotPosition = position;
                enemyShots.Add(new EnemyShot(shotPosition, EnemyShotStatus.YELLOWLAZER_BELOW_TWO));
                enemyShots.Add(new EnemyShot(shotPosition, 5 ));
                enemyShots.Add(new EnemyShot(shotPosition, 6 ));
                enemyShots.Add(new EnemyShot(shotPosition, 7 ));
                enemyShots.Add(new EnemyShot(shotPosition, EnemyShotStatus.YELLOWLAZER_FOUR));
                enemyShots.Add(new EnemyShot(shotPosition, EnemyShotStatus.YELLOWLAZER_BELOW_FOUR));
                enemyShots.Add(new EnemyShot(shotPosition, EnemyShotStatus.YELLOWLAZER_LEFT_BELOW));
                enemyShots.Add(new EnemyShot(shotPosition, 11 ));
                

                EnemyCanShot = false;
                EnemyShotTime = 0;
            }
            else {
                EnemyShotTime++;
                if (EnemyShotTime > 30) EnemyCanShot = true;
            }
        }

    }
}
