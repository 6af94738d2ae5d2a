/*
 * Shared static colors for the movie player.
 */
using System;
using UnityEngine;

namespace TeldaVel.MoviePlayer.Utility
{
    [Serializable]
    public class Colors
    {
        public static Color greenColor = Color.green;
        public static Color whiteColor = Color.white;
        public static Color yellowColor = Color.yellow;
        /// <summary>
        /// Components given on a 0–255 scale and divided by 255, about (1, 0.37, 0.25, 1).
        /// </summary>
        public static Color redColor = new Color(255f, 95f, 64f, 255f) / 255f;
    }
}
