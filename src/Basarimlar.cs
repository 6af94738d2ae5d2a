/*
 * Unlocks the Steam achievements "Mission_1" to "Mission_16", one public method per achievement.
 * Each method does nothing unless SteamManager reports Steam as initialized. It then reads the
 * achievement's current state into the shared unlocked field, and only while it is still locked
 * sets it and calls StoreStats. Because every call overwrites unlocked, the field only reflects
 * the achievement checked most recently.
 */
using Steamworks;
using UnityEngine;

public class Basarimlar : MonoBehaviour
{
    /// <summary>
    /// Scratch value written by every GetAchievement call and read right after it.
    /// </summary>
    bool unlocked;
    public void Mission1()
    {
        // Without this check SteamUserStats would be called before the Steam API is set up; when
        // it fails the call does nothing.
        if (SteamManager.Initialized)
        {
            SteamUserStats.GetAchievement("Mission_1", out unlocked);
            // An achievement that is already unlocked is skipped, so repeated calls do not call
            // StoreStats again.
            if (!unlocked)
            {
                SteamUserStats.SetAchievement("Mission_1");
                // SetAchievement only changes the local state; StoreStats is the call that sends
                // it to Steam.
                SteamUserStats.StoreStats();
            }
        }
    }
    /// <summary>
    /// Same flow as Mission1, for "Mission_2".
    /// </summary>
    public void Mission2()
    {
        if (SteamManager.Initialized)
        {
            SteamUserStats.GetAchievement("Mission_2", out unlocked);
            if (!unlocked)
            {
                SteamUserStats.SetAchievement("Mission_2");
                SteamUserStats.StoreStats();
            }
        }
    }
    /// <summary>
    /// Same flow as Mission1, for "Mission_3".
    /// </summary>
    public void Mission3()
    {
        if (SteamManager.Initialized)
        {
            SteamUserStats.GetAchievement("Mission_3", out unlocked);
            if (!unlocked)
            {
                SteamUserStats.SetAchievement("Mission_3");
                SteamUserStats.StoreStats();
            }
        }
    }
    /// <summary>
    /// Same flow as Mission1, for "Mission_4".
    /// </summary>
    public void Mission4()
    {
        if (SteamManager.Initialized)
        {
            SteamUserStats.GetAchievement("Mission_4", out unlocked);
            if (!unlocked)
            {
                SteamUserStats.SetAchievement("Mission_4");
                SteamUserStats.StoreStats();
            }
        }
    }
    /// <summary>
    /// Same flow as Mission1, for "Mission_5".
    /// </summary>
    public void Mission5()
    {
        if (SteamManager.Initialized)
        {
            SteamUserStats.GetAchievement("Mission_5", out unlocked);
            if (!unlocked)
            {
                SteamUserStats.SetAchievement("Mission_5");
                SteamUserStats.StoreStats();
            }
        }
    }
    /// <summary>
    /// Same flow as Mission1, for "Mission_6".
    /// </summary>
    public void Mission6()
    {
        if (SteamManager.Initialized)
        {
            SteamUserStats.GetAchievement("Mission_6", out unlocked);
            if (!unlocked)
            {
                SteamUserStats.SetAchievement("Mission_6");
                SteamUserStats.StoreStats();
            }
        }
    }
    /// <summary>
    /// Same flow as Mission1, for "Mission_7".
    /// </summary>
    public void Mission7()
    {
        if (SteamManager.Initialized)
        {
            SteamUserStats.GetAchievement("Mission_7", out unlocked);
            if (!unlocked)
            {
                SteamUserStats.SetAchievement("Mission_7");
                SteamUserStats.StoreStats();
            }
        }
    }
    /// <summary>
    /// Same flow as Mission1, for "Mission_8".
    /// </summary>
    public void Mission8()
    {
        if (SteamManager.Initialized)
        {
            SteamUserStats.GetAchievement("Mission_8", out unlocked);
            if (!unlocked)
            {
                SteamUserStats.SetAchievement("Mission_8");
                SteamUserStats.StoreStats();
            }
        }
    }
    /// <summary>
    /// Same flow as Mission1, for "Mission_9".
    /// </summary>
    public void Mission9()
    {
        if (SteamManager.Initialized)
        {
            SteamUserStats.GetAchievement("Mission_9", out unlocked);
            if (!unlocked)
            {
                SteamUserStats.SetAchievement("Mission_9");
                SteamUserStats.StoreStats();
            }
        }
    }
    /// <summary>
    /// Same flow as Mission1, for "Mission_10".
    /// </summary>
    public void Mission10()
    {
        if (SteamManager.Initialized)
        {
            SteamUserStats.GetAchievement("Mission_10", out unlocked);
            if (!unlocked)
            {
                SteamUserStats.SetAchievement("Mission_10");
                SteamUserStats.StoreStats();
            }
        }
    }
    /// <summary>
    /// Same flow as Mission1, for "Mission_11".
    /// </summary>
    public void Mission11()
    {
        if (SteamManager.Initialized)
        {
            SteamUserStats.GetAchievement("Mission_11", out unlocked);
            if (!unlocked)
            {
                SteamUserStats.SetAchievement("Mission_11");
                SteamUserStats.StoreStats();
            }
        }
    }
    /// <summary>
    /// Same flow as Mission1, for "Mission_12".
    /// </summary>
    public void Mission12()
    {
        if (SteamManager.Initialized)
        {
            SteamUserStats.GetAchievement("Mission_12", out unlocked);
            if (!unlocked)
            {
                SteamUserStats.SetAchievement("Mission_12");
                SteamUserStats.StoreStats();
            }
        }
    }
    /// <summary>
    /// Same flow as Mission1, for "Mission_13".
    /// </summary>
    public void Mission13()
    {
        if (SteamManager.Initialized)
        {
            SteamUserStats.GetAchievement("Mission_13", out unlocked);
            if (!unlocked)
            {
                SteamUserStats.SetAchievement("Mission_13");
                SteamUserStats.StoreStats();
            }
        }
    }
    /// <summary>
    /// Same flow as Mission1, for "Mission_14".
    /// </summary>
    public void Mission14()
    {
        if (SteamManager.Initialized)
        {
            SteamUserStats.GetAchievement("Mission_14", out unlocked);
            if (!unlocked)
            {
                SteamUserStats.SetAchievement("Mission_14");
                SteamUserStats.StoreStats();
            }
        }
    }
    /// <summary>
    /// Same flow as Mission1, for "Mission_15".
    /// </summary>
    public void Mission15()
    {
        if (SteamManager.Initialized)
        {
            SteamUserStats.GetAchievement("Mission_15", out unlocked);
            if (!unlocked)
            {
                SteamUserStats.SetAchievement("Mission_15");
                SteamUserStats.StoreStats();
            }
        }
    }
    /// <summary>
    /// Same flow as Mission1, for "Mission_16".
    /// </summary>
    public void Mission16()
    {
        if (SteamManager.Initialized)
        {
            SteamUserStats.GetAchievement("Mission_16", out unlocked);
            if (!unlocked)
            {
                SteamUserStats.SetAchievement("Mission_16");
                SteamUserStats.StoreStats();
            }
        }
    }
}
