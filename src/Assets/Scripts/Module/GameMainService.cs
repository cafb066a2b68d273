/*
 * Plain data holders for ad settings: GameMainService wraps one GameDetails, which carries
 * per-network IDs and active flags plus a list of CustomAd entries.
 */
using System.Collections.Generic;

    public class GameMainService
    {
        public GameMainService()
        { }

        public GameDetails GameDetails { get; set; }
    }
    public class GameDetails
    {

        public GameDetails()
        {
        }
        public string HeyzAppID { get; set; }
        public string AdmobBannerID { get; set; }
        public string AdMobIntersitialID { get; set; }
        public string UnityID { get; set; }
        public bool HeyzAppActive { get; set; }
        public bool AdMobActive { get; set; }
        public bool UnityActive { get; set; }
        /// <summary>
        /// Each CustomAd pairs an image string with a package name to redirect to.
        /// </summary>
        public List<CustomAd> GameAds { get; set; }

    }
    public class CustomAd
    {
        public CustomAd()
        {
        }
        public string Image { get; set; }
        public string RedirectPackageName { get; set; }
    }
