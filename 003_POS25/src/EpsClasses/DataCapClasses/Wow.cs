using System;

namespace POS2_5.EpsClasses.DataCapClasses
{
    /// <summary>
    /// Tells whether the machine runs a 64-bit Windows, where the 32-bit card control is not used.
    /// </summary>
    public static class Wow
    {
        public static bool Is64BitOperatingSystem => Environment.Is64BitOperatingSystem;
    }
}
