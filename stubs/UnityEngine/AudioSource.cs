// Stand-in for the game engine's AudioSource, not the engine and no sound device: it keeps what is
// set and whether it plays.
using System;

namespace UnityEngine {
    public class AudioSource : Component {
        public bool loop;
        public AudioClip clip;
        float level = 1;

        public float volume {
            get { return level; }
            set { level = Math.Clamp(value, 0, 1); }
        }

        public bool isPlaying { get; private set; }

        public void Play () {
            isPlaying = true;
        }

        public void Stop () {
            isPlaying = false;
        }

        public void PlayOneShot (AudioClip clip) {
            isPlaying = true;
        }
    }
}
