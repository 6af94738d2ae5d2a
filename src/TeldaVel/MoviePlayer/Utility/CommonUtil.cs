/*
 * Converts between bool and the integers 1 and 0.
 */
using System;

namespace TeldaVel.MoviePlayer.Utility
{

    [Serializable]
    public class CommonUtil
    {
        public static int TrueFalseBoolToZeroOne(bool value)
        {
            if (value)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        public static bool ZeroOneToTrueFalseBool(int value)
        {
            // Only exactly 1 maps to true; any other int, such as 2 or -1, gives false.
            if (value == 1)
                return true;
            else // 0
                return false;
        }
    }
}
