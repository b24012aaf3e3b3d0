/*
 * Draws the boss health bar texture at horizontal offset zan, which Initialize resets to zero;
 * Update does nothing. The bar appears once Timer.gameTime reaches 75 times time while
 * Boss2.Boss2End is unset, and 245 times time once it is set.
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
    class BossHP : Character {
         public static float zan;

         private int time;
         

        public BossHP()
            : base("", new Vector2(0f, 0f ), 0, 0, 0f, 0, 0) {
        }

        public override void Initialize() {
            zan = 0f;
            time = 60;
        }

        public override void Update() {
        }

        public override void Draw(Renderer renderer) {
            if (!Boss2.Boss2End) {
                // With time at 60, the two thresholds work out to 4500 and 14700.
                if (Timer.gameTime >= time * 75) {
                    renderer.DrawTexture("bossHP", new Vector2(zan, -5));
                }
            }
            else {
                if (Timer.gameTime >= time * 245) {
                    renderer.DrawTexture("bossHP",new Vector2(zan,-5) );
                }
            }

        }
    }
}
