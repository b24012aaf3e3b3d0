/*
 * Registers scenes by Scene key and forwards Update and Draw to the current one. When the current
 * scene reports IsEnd, it switches to the Next() scene and initializes it. Change must run once
 * before Update or Draw, because currentScene starts null.
 */
using System.Collections.Generic;

namespace WindowsGame1
{

    class SceneManager
    {
        private IScene currentScene;
        private Dictionary<Scene, IScene> scenes = new Dictionary<Scene, IScene>();

        public SceneManager()
        {
        }

        public void Update()
        {
            currentScene.Update();
            if (currentScene.IsEnd())
            {
                Change(currentScene.Next());
            }
        }

        public void Draw(Renderer renderer)
        {
            // The Ending scene is drawn over the GamePlay scene, so both keys must be registered
            // or the dictionary throws.
            if (currentScene == scenes[Scene.Ending])
            {
                scenes[Scene.GamePlay].Draw(renderer);
            }
            currentScene.Draw(renderer);
        }


        public void Add(Scene name, IScene scene)
        {
            scenes[name] = scene;
        }

        public void Change(Scene name)
        {
            currentScene = scenes[name];
            currentScene.Initialize();
        }
    }
}
