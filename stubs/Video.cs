// Stand-in for video playback, which MonoGame DesktopGL declares but doesn't implement (every
// member throws). A Video here is one still frame, and the player shows the frame of the video
// last played.
using Microsoft.Xna.Framework.Graphics;

namespace MightyMower
{
    public class Video
    {
        public Texture2D frame;

        public Video(Texture2D frame)
        {
            this.frame = frame;
        }
    }

    public class VideoPlayer
    {
        Video video;
        public float Volume = 1f;

        public void Play(Video video)
        {
            this.video = video;
        }

        public void Pause()
        {
        }

        public Texture2D GetTexture()
        {
            return video.frame;
        }
    }
}
