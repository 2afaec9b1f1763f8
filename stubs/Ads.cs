// Stand-in for the ad service: no network and no ads. It keeps which banner and interstitial
// it holds and how many interstitials it showed, and writes a line for each call.
using UnityEngine;

public class Ads
{
	public static Ads Instance = new Ads();

	public string banner;
	public string interstitial;
	public int interstitialsShown;

	public void RequestBanner(string adUnit)
	{
		banner = adUnit;
		Debug.Log("ads: banner " + adUnit + " requested");
	}

	public void DestruirBanner()
	{
		Debug.Log("ads: banner " + banner + " dropped");
		banner = null;
	}

	public void RequestInterstitial(string adUnit)
	{
		interstitial = adUnit;
		Debug.Log("ads: interstitial " + adUnit + " requested");
	}

	// An interstitial shows once; another must be requested after it.
	public void MostrarInterstitial()
	{
		if (interstitial == null)
		{
			Debug.Log("ads: no interstitial to show");
			return;
		}
		interstitialsShown++;
		Debug.Log("ads: interstitial " + interstitial + " shown");
		interstitial = null;
	}
}
