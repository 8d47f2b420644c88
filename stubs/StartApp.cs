// Stand-in for the StartApp SDK: not the SDK, a plain ad service that prints what it does.
using System;

namespace StartApp
{
    public static class StartAppWrapper
    {
        static bool yuklu;

        public static void loadAd()
        {
            yuklu = true;
            Console.WriteLine("StartApp: ad loaded");
        }

        /// <summary>Shows only a loaded ad, which is then used up.</summary>
        public static void showAd()
        {
            Console.WriteLine(yuklu ? "StartApp: ad shown" : "StartApp: no ad loaded");
            yuklu = false;
        }

        /// <summary>Shows a loaded ad and answers true; with none loaded answers false.</summary>
        public static bool onBackPressed(string gameObjectName)
        {
            if (!yuklu) return false;
            Console.WriteLine($"StartApp: back pressed on {gameObjectName}");
            showAd();
            return true;
        }
    }
}
