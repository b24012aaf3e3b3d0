/*
 * Pause menu driven by Update every frame. Releasing Escape sets the static porse flag. While
 * porse is set, the PauseCursor is updated, another Escape release closes the menu, and a Space
 * release acts on the cursor's position. Position 260 saves through Title.Save, stops both stage
 * tracks, sets GamePlay.isEnd and calls GamePlay.NextPorse. Position 335 saves and sets
 * Game1.gameExit, and any other position just closes the menu. Each key acts on release, tracked
 * by an isPressKey field, so holding a key does not repeat the action.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

namespace WindowsGame1
{
    class Pause
    {
        Sound sound;
        PauseCursor cursor;
        float cursorPosition;

        /// <summary>
        /// porse is static, so it is shared by all Pause instances and readable without one.
        /// </summary>
        public static bool porse;

        bool isPressKey;

        bool isPressKey_Space;

        bool isPressKey_Esc;

        IAsyncResult result;

        public Pause(Sound sound)
        {
            cursor = new PauseCursor(sound);
            this.sound = sound;
        }

        public void Initialize()
        {
            cursor.Initialize();

            cursorPosition = cursor.cursorPosition;
            
        }

        public void Update()
        {
            StorageDevice device;

            KeyboardState newState = Keyboard.GetState();
            if (newState.IsKeyDown(Keys.Escape))
            {
                if(!isPressKey)
                {
                    isPressKey = true;
                }
            }

            KeyboardState nowState = Keyboard.GetState();
            if (nowState.IsKeyUp(Keys.Escape))
            {
                if (isPressKey)
                {
                    isPressKey = false;

                    porse = true;
                }
            }

            if (porse == true)
            {

                cursor.Update();

                KeyboardState testState_Esc = Keyboard.GetState();
                if (testState_Esc.IsKeyDown(Keys.Escape))
                {
                    if (!isPressKey_Esc)
                    {
                        isPressKey_Esc = true;
                    }
                }

                // On the release that closes the menu, the outer check above has just set porse to
                // true again in the same call. This inner check runs after it, so its false is
                // what stays.
                KeyboardState nowState_Esc = Keyboard.GetState();
                if (nowState_Esc.IsKeyUp(Keys.Escape))
                {
                    if (isPressKey_Esc)
                    {
                        isPressKey_Esc = false;

                        porse = false;

                        // Initialize runs cursor.Initialize again and copies the cursor position
                        // into the field.
                        Initialize();
                    }
                }


                // The storage selector is begun and ended on every paused Update. The device it
                // returns is the one the Save calls below receive.
                result = StorageDevice.BeginShowSelector(PlayerIndex.One, null, null);
                 device = StorageDevice.EndShowSelector(result);

                KeyboardState testState = Keyboard.GetState();
                if (testState.IsKeyDown(Keys.Space))
                {
                    if (!isPressKey_Space)
                    {
                        isPressKey_Space = true;
                    }
                }

                KeyboardState nowState1 = Keyboard.GetState();
                if (nowState1.IsKeyUp(Keys.Space))
                {
                    if (isPressKey_Space)
                    {
                        isPressKey_Space = false;


                        // These are exact float comparisons with 260 and 335. Any other cursor
                        // value falls through to the plain resume branch.
                        if (cursor.cursorPosition == 260)
                        {
                            Title.Save(device);
                            porse = false;
                            GamePlay.isEnd = true;
                            sound.Stop("stage1");
                            sound.Stop("stage2");

                            GamePlay.NextPorse();    
                        }

                        else if (cursor.cursorPosition == 335)
                        {
                            Title.Save(device);
                            Game1.gameExit = true;
                        }
                        else
                        {
                            porse = false;
                        }
                    }
                }
            }
        }

        public void Draw(Renderer renderer)
        {
            if (porse == true)
            {
                // The backdrop is drawn through the blend overload with all channels at 100, then
                // the menu art and the cursor are drawn on top.
                renderer.DrawTexture("porse_back", new Vector2(0, 0), 100);
                renderer.DrawTexture("porse", new Vector2(0, 0));
                cursor.Draw(renderer);
            }
        }

        /// <summary>
        /// IsEnd reports the shared GamePlay.isEnd flag, which the 260 choice above sets to true.
        /// </summary>
        public bool IsEnd()
        {
            return GamePlay.isEnd;
        }
    }
}
