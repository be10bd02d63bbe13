// Stand-in for the bloom post-process renderer. The real component renders the frame through
// bloom shaders that can't be compiled here; this one keeps the members the game sets and leaves
// the frame as drawn.
using Microsoft.Xna.Framework;

namespace MightyMower
{
    public class BloomComponent : DrawableGameComponent
    {
        public enum IntermediateBuffer
        {
            FinalResult
        }

        public BloomSettings Settings;
        public IntermediateBuffer ShowBuffer;

        public BloomComponent(Game game)
            : base(game)
        {
        }
    }

    public class BloomSettings
    {
        public static BloomSettings[] PresetSettings =
        {
            new BloomSettings(), new BloomSettings(), new BloomSettings(), new BloomSettings()
        };
    }
}
