/*
 * Rising explosion sprite. The constructor places it at a fixed X 0, Y 450 and calls Add once on
 * the Bombmark it is given. Each Update lifts it 15 units, and it marks itself dead once Y passes
 * -1000.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
#endregion

namespace WindowsGame1
{
    class Bomb : Character
    {
        Sound sound;
        Bombmark bombmark;
        public Bomb(Vector2 position, Bombmark bombmark, Sound sound)
            : base("explosion", new Vector2(680, 1020), 900, 0, 0.0f, 0, 0)
        {
            this.position.Y = 450;
            this.position.X = 0;
            this.bombmark = bombmark;
            this.sound = sound;


            bombmark.Add();
        }

        public override void Initialize()
        {
        }

        public override void Update()
        {
            BombMove();

            // Starting from Y 450 and moving 15 per Update, Y first drops below -1000 on the 97th
            // Update (450 - 97 * 15 = -1005).
            if (position.Y < -1000)
            {
                isDead = true;
            }
        }

        public override void Draw(Renderer renderer)
        {
            // Blend 125 puts 125 into all four color channels through Renderer.DrawTexture, so the
            // sprite is drawn dimmed and partly faded.
            renderer.DrawTexture(name, position, 125);
        }

        public void BombMove()
        {
            position.Y -= 15; //爆発を上へ移動
        }
    }
}
