/*
 * An enemy that climbs slowly and fires 25-shot bursts. The shot kind depends on whether the
 * player is level with or below it, or above it. Update moves, fires within the [start*time,
 * stop*time) frame window unless EnemyDead is set, and marks itself dead once Y drops under -300.
 * It then updates and prunes its shots. Draw keeps drawing the shots after the body is hidden.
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
    class Enemy26 : Character {
        private const float ENEMY_SPEED_X = 2f;
        private const float ENEMY_SPEED_Y = 2f;
        
        private int time;

        private float start;
        private float stop;

        private Vector2 shotPosition;
        private Vector2 playerPosition;
        private Character player;

        public Enemy26(Vector2 position, float start, float stop, Character player)
            : base("enemy02", new Vector2(32.0f, 32.0f), 15, 1, 5f, 0, 1) {
                        
            this.position = position;
            this.start = start;
            this.stop = stop;
            this.player = player;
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
                if (timer >= start * time && timer < stop * time) {
                    EnemyShot();
                }
            }

            if (position.Y < -300) isDead = true;
                        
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
            // At 2/3 per frame, climbing 300 units takes 450 frames.
            position.Y -= 2f / 3f;
        }

        private void EnemyShot() {
            if (EnemyCanShot) {
                shotPosition = position;
                // The player's position is sampled once per burst, so every shot in one burst gets
                // the same target point.
                playerPosition = player.GetPosition();
                // A player exactly level with the enemy counts as below and gets kind 45. Kind 46
                // is used otherwise.
                if (playerPosition.Y >= position.Y) {
                    // num runs from 0 to 24 inclusive, giving 25 shots, each passed its own index.
                    for (int num = 0; num <= 24; num++) {
                        enemyShots.Add(new EnemyShot(shotPosition, 45, playerPosition, num));
                    }
                }
                else {
                    for (int num = 0; num <= 24; num++) {
                        enemyShots.Add(new EnemyShot(shotPosition, 46,playerPosition,num ));
                    }
                }

                EnemyCanShot = false;
                EnemyShotTime = 0;
            }
            else {
                EnemyShotTime++;
                // A threshold of 160 places bursts 162 in-window calls apart.
                if (EnemyShotTime > 160) EnemyCanShot = true;
            }
        }

    }
}
