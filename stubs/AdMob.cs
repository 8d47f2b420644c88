// Stand-in for the AdMob plugin (UnionAssets.FLE): not the plugin, a plain ad service that prints what it does.
// An interstitial loads at once; a banner is loaded at once and stays off screen until Show.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UnionAssets.FLE
{
    public class SA_Singleton<T> where T : new()
    {
        public static T instance = new T();
    }

    public enum GADBannerSize { SMART_BANNER, BANNER, FULL_BANNER, LEADERBOARD, MEDIUM_RECTANGLE }

    public class AndroidAdMobController
    {
        Dictionary<string, Action> dinleyiciler = new Dictionary<string, Action>();
        int sonId;
        bool yuklu;

        /// <summary>Called by the start: the interstitial covers the screen until the player closes it.</summary>
        public bool IsInterstitialOnScreen { get; private set; }

        public void Init(string bannerId) => Console.WriteLine($"AdMob: init {bannerId}");
        public void SetInterstisialsUnitID(string id) => Console.WriteLine($"AdMob: interstitial unit {id}");

        public void addEventListener(string eventName, Action handler)
        {
            dinleyiciler.TryGetValue(eventName, out var h);
            dinleyiciler[eventName] = h + handler;
        }

        public void removeEventListener(string eventName, Action handler) =>
            dinleyiciler[eventName] = dinleyiciler.GetValueOrDefault(eventName) - handler;

        void Fire(string eventName)
        {
            Console.WriteLine($"AdMob: {eventName}");
            dinleyiciler.GetValueOrDefault(eventName)?.Invoke();
        }

        public void LoadInterstitialAd()
        {
            yuklu = true;
            Fire("on_interstitial_ad_loaded");
        }

        public void ShowInterstitialAd()
        {
            if (!yuklu)
            {
                Console.WriteLine("AdMob: no interstitial loaded");
                return;
            }
            yuklu = false;
            IsInterstitialOnScreen = true;
            Fire("on_interstitial_ad_opened");
        }

        /// <summary>Loads an interstitial and shows it once loaded.</summary>
        public void StartInterstitialAd()
        {
            LoadInterstitialAd();
            ShowInterstitialAd();
        }

        /// <summary>Called by the start when the player closes the interstitial.</summary>
        public void CloseInterstitialAd()
        {
            IsInterstitialOnScreen = false;
            Fire("on_interstitial_ad_closed");
        }

        public GoogleMobileAdBanner CreateAdBanner(TextAnchor anchor, GADBannerSize size)
        {
            Console.WriteLine($"AdMob: banner {++sonId} created at {anchor}, {size}");
            return new GoogleMobileAdBanner { id = sonId };
        }

        public void DestroyBanner(int id) => Console.WriteLine($"AdMob: banner {id} destroyed");
    }

    public class GoogleMobileAdBanner
    {
        public int id;
        public bool ShowOnLoad = true;
        public bool IsLoaded => true;
        public bool IsOnScreen { get; private set; }

        public void Show()
        {
            IsOnScreen = true;
            Console.WriteLine($"AdMob: banner {id} shown");
        }

        public void Hide()
        {
            IsOnScreen = false;
            Console.WriteLine($"AdMob: banner {id} hidden");
        }

        public void Refresh() => Console.WriteLine($"AdMob: banner {id} refreshed");
    }
}
