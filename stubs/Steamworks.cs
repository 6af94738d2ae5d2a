// Stand-in for the Steamworks.NET wrapper and its SteamManager: plays a running Steam client. Achievements
// are kept for the run, and StoreStats prints each newly stored one, as the client's overlay would show it.
using System;
using System.Collections.Generic;

namespace Steamworks
{
    public static class SteamUserStats
    {
        private static readonly HashSet<string> set = new HashSet<string>(), stored = new HashSet<string>();

        public static bool GetAchievement(string name, out bool achieved)
        {
            achieved = set.Contains(name);
            return true;
        }
        public static bool SetAchievement(string name) { set.Add(name); return true; }
        public static bool StoreStats()
        {
            foreach (string name in set)
                if (stored.Add(name)) Console.WriteLine("Achievement unlocked: " + name);
            return true;
        }
        public static IReadOnlyCollection<string> Stored { get { return stored; } }
        public static void ResetAll() { set.Clear(); stored.Clear(); }
    }
}

public class SteamManager : UnityEngine.MonoBehaviour
{
    public static bool Initialized { get { return true; } }
}
