// STAND-IN: the trial licence check. Its logic is not part of the given code; this stand-in
// always reports the trial as ended (54), so the menus ButtonClick names stay locked. See README.md.
namespace WhiteNoise
{
    public static partial class cc
    {
        public static int Certify2024()
        {
            return 54;
        }

        public static int Certify2025()
        {
            return 54;
        }
    }
}
