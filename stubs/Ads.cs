// Stand-in for the ad SDKs (Unity Ads, AdMob, Heyzap, AppLovin): every call is reported, and an ad is ready once loaded until it is shown.
using UnityEngine;

/// <summary>
/// One kind of ad of one SDK: reports each call, and is ready from its load until it is shown.
/// </summary>
class AdSlot
{
	readonly string sdk;
	bool ready;

	public AdSlot (string sdk)
	{
		this.sdk = sdk;
	}

	public void Call (string call)
	{
		Player.Log.Add ("ad: " + sdk + "." + call);
	}

	public void Load (string call)
	{
		Call (call);
		// Ready turns true the moment a load is called, with no wait and no failure. The real SDKs
		// load over the network in the background and may stay not ready.
		ready = true;
	}

	public bool Ready (string call)
	{
		Call (call + " = " + ready);
		return ready;
	}

	public void Show (string call)
	{
		// Nothing is shown and no callback fires. The real SDKs put an ad on screen; here the call
		// is only logged and ready cleared.
		Call (call);
		ready = false;
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static readonly AdSlot ad = new AdSlot ("Advertisement");

		public static void Initialize (string gameId)
		{
			ad.Load ("Initialize(" + gameId + ")");
		}

		public static bool IsReady ()
		{
			return ad.Ready ("IsReady()");
		}

		public static void Show ()
		{
			ad.Show ("Show()");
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
		readonly AdSlot interstitial = new AdSlot ("Admob");

		public static Admob Instance ()
		{
			return instance;
		}

		public void initAdmob (string bannerId, string interstitialId)
		{
			interstitial.Call ("initAdmob(" + bannerId + ", " + interstitialId + ")");
		}

		public void loadInterstitial ()
		{
			interstitial.Load ("loadInterstitial()");
		}

		public bool isInterstitialReady ()
		{
			return interstitial.Ready ("isInterstitialReady()");
		}

		public void showInterstitial ()
		{
			interstitial.Show ("showInterstitial()");
		}

		public void showBannerRelative (AdSize size, AdPosition position, int marginY, string name)
		{
			interstitial.Call ("showBannerRelative(" + size + ", " + position + ", " + marginY + ", " + name + ")");
		}

		public void removeBanner (string name)
		{
			interstitial.Call ("removeBanner(" + name + ")");
		}

		public void showNativeBannerRelative (AdSize size, AdPosition position, int marginY, string unitId, string name)
		{
			interstitial.Call ("showNativeBannerRelative(" + size + ", " + position + ", " + marginY + ", " + unitId + ", " + name + ")");
		}

		public void removeNativeBanner (string name)
		{
			interstitial.Call ("removeNativeBanner(" + name + ")");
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
			new AdSlot ("HeyzapAds").Call ("start(" + publisherId + ", " + options + ")");
		}
	}

	public static class HZVideoAd
	{
		static readonly AdSlot ad = new AdSlot ("HZVideoAd");

		public static void fetch ()
		{
			ad.Load ("fetch()");
		}

		public static bool isAvailable ()
		{
			return ad.Ready ("isAvailable()");
		}

		public static void show ()
		{
			ad.Show ("show()");
		}
	}

	public static class HZInterstitialAd
	{
		static readonly AdSlot ad = new AdSlot ("HZInterstitialAd");

		public static void fetch ()
		{
			ad.Load ("fetch()");
		}

		public static bool isAvailable ()
		{
			return ad.Ready ("isAvailable()");
		}

		public static void show ()
		{
			ad.Show ("show()");
		}
	}
}

public static class AppLovin
{
	static readonly AdSlot ad = new AdSlot ("AppLovin");

	public static void PreloadInterstitial ()
	{
		ad.Load ("PreloadInterstitial()");
	}

	public static bool HasPreloadedInterstitial ()
	{
		return ad.Ready ("HasPreloadedInterstitial()");
	}

	public static void ShowInterstitial ()
	{
		ad.Show ("ShowInterstitial()");
	}
}
