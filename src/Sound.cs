/*
 * Keeps one playable SoundEffectInstance per name, loaded from the sound folder under Content.
 * LoadSound must run for a name before Play, Stop or Pause use it, since those index the
 * dictionary directly and an unknown name throws KeyNotFoundException. Unload empties the
 * dictionary before unloading the content.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using System.Collections.Generic;

namespace WindowsGame1
{
    class Sound
    {
        private ContentManager contentManager;
        private SoundEffect soundEffect;
        private Dictionary<string, SoundEffectInstance> sounds = new Dictionary<string, SoundEffectInstance>();

        public Sound(ContentManager content)
        {
            this.contentManager = content;
            this.contentManager.RootDirectory = "Content";
        }

        public void LoadSound(string name, bool loop)
        {
            this.soundEffect = this.contentManager.Load<SoundEffect>(@"sound\" + name);
            // Loading the same name again replaces its instance in the dictionary; soundEffect
            // keeps only the last loaded effect.
            this.sounds[name] = this.soundEffect.CreateInstance();
            this.sounds[name].IsLooped = loop;
        }

        public void Play(string name)
        {
            // Skipping an instance that is already playing lets callers call Play every frame
            // without restarting the sound.
            if (this.sounds[name].State != SoundState.Playing)
            {
                this.sounds[name].Play();
            }
        }
        public void Stop(string name)
        {
            this.sounds[name].Stop();
        }

        public void Pause(string name)
        {
            this.sounds[name].Pause();
        }
        public void Unload()
        {
            this.sounds.Clear();
            this.contentManager.Unload();
        }

    }
}
