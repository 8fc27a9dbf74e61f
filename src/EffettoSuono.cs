/*
 * Pairs a SoundEffect with a name string; each Play call starts the effect through
 * SoundEffect.Play.
 */
using Microsoft.Xna.Framework.Audio;

namespace TryGame1
{
    class EffettoSuono
    {
        string name;
        SoundEffect soundeffect;
             
        public EffettoSuono(string name, SoundEffect soundeffect)
        {
            this.name = name;
            this.soundeffect = soundeffect;
        }

        public void Play()
        {
            soundeffect.Play();
        }
    }
}
