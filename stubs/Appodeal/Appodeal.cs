// Stands in for the Appodeal ad service: no ads, only the calls that AppOdealScript makes. The banner
// is shown once the service is initialized for banners; an interstitial is shown once cached.
using AppodealAds.Unity.Common;

namespace AppodealAds.Unity.Api
{
	public static class Appodeal
	{
		public const int INTERSTITIAL = 3, BANNER = 4, BANNER_BOTTOM = 8;
		static int initialized;
		static bool interstitialCached;
		static IBannerAdListener bannerListener;

		public static void initialize (string appKey, int adTypes)
		{
			initialized = adTypes;
			interstitialCached = false;
		}

		public static void setBannerCallbacks (IBannerAdListener listener) { bannerListener = listener; }

		public static void cache (int adTypes) { interstitialCached |= adTypes == INTERSTITIAL; }

		public static bool show (int adTypes)
		{
			if (adTypes == INTERSTITIAL)
			{
				bool shown = interstitialCached;
				interstitialCached = false;
				return shown;
			}
			if ((initialized & BANNER) == 0)
			{
				bannerListener.onBannerFailedToLoad ();
				return false;
			}
			bannerListener.onBannerLoaded ();
			bannerListener.onBannerShown ();
			return true;
		}
	}
}
