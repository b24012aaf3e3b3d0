/*
 * Holds a life count that starts at 8 and is capped at 10. Losing a life plays one of two sounds
 * in turn.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace WindowsGame1
{

    class Life
    {
        private Sound sound;
        public int life,lifedownSENumber;

        public Life(Sound sound)
        { 
            this.sound = sound;
        }

        public void Initialize()
        {
            this.life = 8;
            this.lifedownSENumber = 0;
        }

        public void Draw(Renderer renderer)
        {
            renderer.DrawLife("lifemark", new Vector2(967, 297), life);
        }

        public void Add()
        {
            // Only an upper cap applies here, so repeated calls keep counting down past zero.
            life--;
            if (life > 10)
            {
                life = 10;
            }
			// lifedownSENumber toggles between 0 and 1, so successive losses alternate "lifedown"
			// and "lifedown2", each stopping the other sound first.
			if(lifedownSENumber == 0) 
			{
            	sound.Stop("lifedown2");
                sound.Play("lifedown");
			}
			else
			{
                sound.Stop("lifedown");
                sound.Play("lifedown2");
			}
			lifedownSENumber++;
			if(lifedownSENumber > 1)
			{
				lifedownSENumber = 0;
			}
        }

        public void AddPlus()
        {
            life++;
            if (life > 10)
            {
                life = 10;
            }
        }
    }
}
