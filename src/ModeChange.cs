/*
 * Shows a difficulty badge. Initialize clears the shared easy flag, Update copies it into mode on
 * stages 1 and 2, and Draw picks the easy or normal image.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace WindowsGame1
{
    class ModeChange
    {
        public bool mode;
        public StageNumber stageNumber;

        public ModeChange(StageNumber stageNumber)
        { this.stageNumber = stageNumber; }

        public void Initialize()
        {
            Character.isEasy = false; 
        }

        public void Update()
        {
            // On any other stage, mode keeps its last value, so Draw keeps showing the last
            // difficulty read.
            switch (stageNumber.stageNumber)
            {
                case 1: mode = Character.isEasy; break;
                case 2: mode = Character.isEasy; break;
                default: break;
            }
        }
        public void Draw(Renderer renderer)
        {
            if (mode) renderer.DrawTexture("mode_easy", new Vector2(820, 470));
            else renderer.DrawTexture("mode_normal", new Vector2(820, 470));
        }
    }
}
