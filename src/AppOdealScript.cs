/*
 * Sets up the ad service when the component wakes: it registers itself for banner callbacks,
 * caches one interstitial and stores itself in a static field, which each later Awake overwrites.
 * The banner callbacks and the result of showing an interstitial only write status strings into
 * VariablesGlobalesScript.
 */
using UnityEngine;
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;

/// <summary>
/// Starts the ad service, shows the banner and the interstitials and writes their state into
/// VariablesGlobalesScript.
/// </summary>
public class AppOdealScript : MonoBehaviour, IBannerAdListener
{
	public static AppOdealScript appOdealScript;
	public string claveApp;

	void Awake ()
	{
		appOdealScript = this;
		Appodeal.initialize (claveApp, Appodeal.BANNER | Appodeal.INTERSTITIAL);
		Appodeal.setBannerCallbacks (this);
		CargarCacheInterstitial ();
	}

	public void MostrarBanner ()
	{
		Appodeal.show (Appodeal.BANNER_BOTTOM);
	}

	public void MostrarInterstitial ()
	{
		// show returns whether an interstitial was shown, and that result picks the status text.
		if (Appodeal.show (Appodeal.INTERSTITIAL))
		{
			VariablesGlobalesScript.textoInteres = "Interstitial mostrado";
		}
		else
		{
			VariablesGlobalesScript.textoInteres = "Interstitial no cargado";
		}
	}

	public void CargarCacheInterstitial ()
	{
		Appodeal.cache (Appodeal.INTERSTITIAL);
	}

	public void onBannerLoaded ()
	{
		VariablesGlobalesScript.textoBanner = "Banner cargado";
	}

	public void onBannerFailedToLoad ()
	{
		VariablesGlobalesScript.textoBanner = "Banner no cargado";
	}

	public void onBannerShown ()
	{
		VariablesGlobalesScript.textoBanner = "Banner mostrado";
	}

	public void onBannerClicked ()
	{
		VariablesGlobalesScript.textoBanner = "Banner pulsado";
	}
}
