/*
 * Keeps a bomb count between 0 and 3, starting at 3. Add removes one and AddPlus adds one back up
 * to 3, and Draw passes the count to the renderer at a fixed spot.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace WindowsGame1
{

    class Bombmark
    {
        public int bombmark;

        public Bombmark()
        { }

        public void Initialize()
        {
            this.bombmark = 3;
        }

        public void Draw(Renderer renderer)
        {
            renderer.DrawBombmark("bombmark", new Vector2(865, 352), bombmark);
        }

        public void Add()
        {
            bombmark--;
            if (bombmark <= 0) bombmark = 0;
            if (bombmark > 3) bombmark = 3;
        }

        public void AddPlus()
        {
            if (bombmark < 3) bombmark++;
        }
    }
}
