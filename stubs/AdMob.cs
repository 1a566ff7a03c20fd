// A stand-in of the ad service, not the real one: no ad and no network. RequestInterstitial loads
// one interstitial; ShowInterstitial shows the loaded one, if any, and unloads it.
using System;
using UnityEngine;

public class AdMob : MonoBehaviour
{
	bool loaded;

	public void RequestInterstitial() => loaded = true;

	public void ShowInterstitial()
	{
		if (loaded)
			Console.WriteLine("interstitial shown");
		loaded = false;
	}
}
