/*
 * Plays the ending roll over a background image. Five images scroll up three pixels a frame, each
 * starting only after the one before has climbed 576 pixels past the top, and the last one halts
 * just above Y 0. Once it halts, a press prompt fades between blend 255 and 50, and a Space press
 * followed by its release ends the scene, whose next scene is the title. While the scene runs,
 * each Update stops the stage2 sound and plays the ending sound.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace WindowsGame1
{
    class Ending : IScene
    {
        private bool isEnd;
        private bool isPressKey_Space;

        private Sound sound;

        /// <summary>
        /// Distance each image must travel upward before the next one starts moving.
        /// </summary>
        private int height;

        private Vector2 position;
        private Vector2 position2;
        private Vector2 position3;
        private Vector2 position4;
        private Vector2 position5;

        private bool flashFlag;  //点滅に使用
        private int flashBlend;  //ブレンド値
        private int flashCount;  //点滅の回数
        public bool flashStart;

        public Ending(Sound sound)
        {

            this.sound = sound;
            height = 576;

        }

        public void Initialize()
        {
            Character.bossDead = false;
            Stage2.clear = false;
            isEnd = false;

            // All five start at Y 580; image one reaches -576 after 386 frames (580 - 3 × 386 =
            // -578), and image two starts moving on that same frame.
            position = new Vector2(0, 580);
            position2 = new Vector2(0, 580);
            position3 = new Vector2(0, 580);
            position4 = new Vector2(0, 580);
            position5 = new Vector2(0, 580);

            //初期化
            flashCount = 0;


            flashBlend = 255;
            flashFlag = false;
            flashStart = false;
        }


        public void Update()
        {
            // Image one keeps moving every frame with no limit, even long after it has left the
            // screen.
            position.Y -= 3;
            if (position.Y <= -height)
            {
                position2.Y -= 3;
            }
            if (position2.Y <= -height)
            {

                position3.Y -= 3;
            }
            if (position3.Y <= -height)
            {
                position4.Y -= 3;
            }
            if (position4.Y <= -height)
            {
               // Stepping down from 580 by 3, the last image stops at Y -2 after 194 frames, the
               // first value below 0.
               if(position5.Y >= 0)
               {
                   position5.Y -= 3;
               }
               else
               {
                   flash();
                   //キー入力の取得
                   KeyboardState state = Keyboard.GetState();
                   // Space must go down and then come back up: this flag records the press, and
                   // only the release below ends the scene.
                   if (state.IsKeyDown(Keys.Space) && !isPressKey_Space)
                   {
                       isPressKey_Space = true;
                   }

                   if (Keyboard.GetState().IsKeyUp(Keys.Space) && isPressKey_Space)
                   {
                       isPressKey_Space = false;
                       isEnd = true;
                       sound.Stop("ending");
                       Next();
                       // The ending music stays stopped once the scene has ended.
                       return;
                    }
               }  
            }

            // Runs every frame while the scene is active, until it ends.
            sound.Stop("stage2");
            sound.Play("ending");
        }


        public void Draw(Renderer renderer)
        {
            renderer.DrawTexture("ending", new Vector2(0, 0),150);
            renderer.DrawTexture("ending1", position);
            renderer.DrawTexture("ending2", position2);
            renderer.DrawTexture("ending3", position3);
            renderer.DrawTexture("ending4", position4);
            renderer.DrawTexture("ending5", position5);
            // Shown under the same condition that makes Update call flash(), so the prompt appears
            // once the last image halts, drawn with the current flashBlend.
            if (position5.Y < 0)
            {
                flashStart = true;
               renderer.DrawTexture("press", new Vector2(324, 0), flashBlend);
            }
        }

        public bool IsEnd()
        {
            return isEnd;
        }

        public Scene Next()
        {
            return Scene.Title;
        }

        private bool flash()
        {
            // With a step of 5 the blend takes 41 frames to go from 255 to 50 and 41 frames back,
            // and flashCount rises once per return to 255.
            int flashPitch = 5;           //一回ごとの移動量

            if (flashFlag == false)
            {
                flashBlend -= flashPitch;
                if (flashBlend <= 50)
                {
                    flashBlend = 50;
                    flashFlag = true;
                }
            }
            else
            {
                flashBlend += flashPitch;
                if (flashBlend >= 255)
                {
                    flashBlend = 255;
                    flashFlag = false;
                    flashCount++;
                }

                
            }
            return false;
        }

    }
}
