/*
 * Draws the fixed status panel image starting at x 700 along the top edge.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace WindowsGame1
{

    class Status
    {
        public void Draw(Renderer renderer)
        {
            renderer.DrawTexture("status", new Vector2(700, 0));
        }
    }
}
