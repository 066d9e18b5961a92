/*
 * A Unity component for rewarded and interstitial ads from the Yodo1 MAS library, with event
 * handlers for opened, closed, reward and error, plus methods other scripts call to check for and
 * show ads.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Yodo1.MAS;

public class Ads : MonoBehaviour
{
	private void Start()
	{
	}

	private void InitializeRewardedAds()
	{
	}

	private void OnRewardedAdOpenedEvent()
	{
	}


	private void OnRewardedAdClosedEvent()
	{
	}

	private void OnAdReceivedRewardEvent()
	{
	}
	/// <summary>
	/// The Yodo1 library reports errors through the Yodo1U3dAdError argument.
	/// </summary>
	private void OnRewardedAdErorEvent(Yodo1U3dAdError adError)
	{
	}

	private void InitializeInterstitialAds()
	{
	}


	private void OnInterstitialAdOpenedEvent()
	{
	}


	private void OnInterstitialAdClosedEvent()
	{
	}


	private void OnInterstitialAdErorEvent(Yodo1U3dAdError adError)
	{
	}
	private void GiveReward()
	{
	}

	/// <summary>
	/// As written this returns false, so callers checking it before ShowSkippable see no ad
	/// available.
	/// </summary>
	public bool HaveSkippable()
	{
		return false;
	}

	public void ShowSkippable()
	{
	}

	/// <summary>
	/// As written this returns false, the same as HaveSkippable.
	/// </summary>
	public bool HaveReward()
	{
		return false;
	}
	public void ShowReward()
	{
	}

	public void UpdateGDPR()
	{
	}

}
