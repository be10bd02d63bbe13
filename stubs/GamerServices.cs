// Stand-in for the console's gamer services (purchase state and the system guide), which can't
// be had off the console. It answers unpaid: IsTrialMode is true unless a test's own call sets it.
// There is no system guide here, so IsVisible is always false.
namespace Microsoft.Xna.Framework.GamerServices
{
    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game)
            : base(game)
        {
        }
    }

    public static class Guide
    {
        public static bool IsTrialMode = true;

        public static bool IsVisible
        {
            get { return false; }
        }
    }
}
