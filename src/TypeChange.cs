/*
 * Shows which shot type the player has selected, as a texture at (820, 415). Update copies
 * player.ShotChange into typeNumber, and Draw maps each value from 0 to 5 onto one texture; any
 * other value draws nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace WindowsGame1
{
    class TypeChange
    {
        /// <summary>
        /// Holds 0 until the first Update, so a Draw before it shows the missile texture.
        /// </summary>
        public int typeNumber;
        private Character player;

        public TypeChange(Character player)
        {
            this.player = player;
        }
        public void Initialize()
        {

        }
        public void Update()
        {
            typeNumber = player.ShotChange;
        }
        public void Draw(Renderer renderer)
        {
            switch (typeNumber)
            {
                case 0:
                    renderer.DrawTexture("type_missile", new Vector2(820, 415));
                    break;
                case 1:
                    renderer.DrawTexture("type_dualcanon", new Vector2(820, 415));
                    break;
                case 2:
                    renderer.DrawTexture("type_laser", new Vector2(820, 415));
                    break;
                case 3:
                    renderer.DrawTexture("type_WRMS", new Vector2(820, 415));
                    break;
                case 4:
                    renderer.DrawTexture("type_simplelaser", new Vector2(820, 415));
                    break;
                case 5:
                    renderer.DrawTexture("type_shotgun", new Vector2(820, 415));
                    break;
            }
        }
    }
}
