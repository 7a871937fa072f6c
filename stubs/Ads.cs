// Stand-in for the ad SDKs (Unity Ads, AdMob, Heyzap, AppLovin): every call is reported, and an ad is ready once loaded until it is shown.
using UnityEngine;

static class AdLog
{
	public static bool Report (string call, bool result)
	{
		Player.Log.Add ("ad: " + call + " = " + result);
		return result;
	}

	public static void Report (string call)
	{
		Player.Log.Add ("ad: " + call);
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static bool ready;

		public static void Initialize (string gameId)
		{
			AdLog.Report ("Advertisement.Initialize(" + gameId + ")");
			ready = true;
		}

		public static bool IsReady ()
		{
			return AdLog.Report ("Advertisement.IsReady()", ready);
		}

		public static void Show ()
		{
			AdLog.Report ("Advertisement.Show()");
			ready = false;
		}
	}
}

namespace admob
{
	public class AdSize
	{
		readonly string name;
		public static readonly AdSize SmartBanner = new AdSize ("SmartBanner");
		public static readonly AdSize MediumRectangle = new AdSize ("MediumRectangle");
		public static readonly AdSize Banner = new AdSize ("Banner");

		AdSize (string name)
		{
			this.name = name;
		}

		public AdSize (int width, int height) : this (width + "x" + height)
		{
		}

		public override string ToString ()
		{
			return name;
		}
	}

	public enum AdPosition
	{
		TOP_LEFT,
		TOP_CENTER,
		BOTTOM_CENTER,
		BOTTOM_RIGHT
	}

	public class Admob
	{
		static readonly Admob instance = new Admob ();
		bool interstitialReady;

		public static Admob Instance ()
		{
			return instance;
		}

		public void initAdmob (string bannerId, string interstitialId)
		{
			AdLog.Report ("Admob.initAdmob(" + bannerId + ", " + interstitialId + ")");
		}

		public void loadInterstitial ()
		{
			AdLog.Report ("Admob.loadInterstitial()");
			interstitialReady = true;
		}

		public bool isInterstitialReady ()
		{
			return AdLog.Report ("Admob.isInterstitialReady()", interstitialReady);
		}

		public void showInterstitial ()
		{
			AdLog.Report ("Admob.showInterstitial()");
			interstitialReady = false;
		}

		public void showBannerRelative (AdSize size, AdPosition position, int marginY, string name)
		{
			AdLog.Report ("Admob.showBannerRelative(" + size + ", " + position + ", " + marginY + ", " + name + ")");
		}

		public void removeBanner (string name)
		{
			AdLog.Report ("Admob.removeBanner(" + name + ")");
		}

		public void showNativeBannerRelative (AdSize size, AdPosition position, int marginY, string unitId, string name)
		{
			AdLog.Report ("Admob.showNativeBannerRelative(" + size + ", " + position + ", " + marginY + ", " + unitId + ", " + name + ")");
		}

		public void removeNativeBanner (string name)
		{
			AdLog.Report ("Admob.removeNativeBanner(" + name + ")");
		}
	}
}

namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;

		public static void start (string publisherId, int options)
		{
			AdLog.Report ("HeyzapAds.start(" + publisherId + ", " + options + ")");
		}
	}

	public static class HZVideoAd
	{
		static bool available;

		public static void fetch ()
		{
			AdLog.Report ("HZVideoAd.fetch()");
			available = true;
		}

		public static bool isAvailable ()
		{
			return AdLog.Report ("HZVideoAd.isAvailable()", available);
		}

		public static void show ()
		{
			AdLog.Report ("HZVideoAd.show()");
			available = false;
		}
	}

	public static class HZInterstitialAd
	{
		static bool available;

		public static void fetch ()
		{
			AdLog.Report ("HZInterstitialAd.fetch()");
			available = true;
		}

		public static bool isAvailable ()
		{
			return AdLog.Report ("HZInterstitialAd.isAvailable()", available);
		}

		public static void show ()
		{
			AdLog.Report ("HZInterstitialAd.show()");
			available = false;
		}
	}
}

public static class AppLovin
{
	static bool preloaded;

	public static void PreloadInterstitial ()
	{
		AdLog.Report ("AppLovin.PreloadInterstitial()");
		preloaded = true;
	}

	public static bool HasPreloadedInterstitial ()
	{
		return AdLog.Report ("AppLovin.HasPreloadedInterstitial()", preloaded);
	}

	public static void ShowInterstitial ()
	{
		AdLog.Report ("AppLovin.ShowInterstitial()");
		preloaded = false;
	}
}
