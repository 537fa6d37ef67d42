// A plain stand-in for the game's ad services (no ad SDK): it remembers what it was asked to do.
using UnityEngine;

public class AdsManager : MonoBehaviour
{
	public static AdsManager Instance;
	public bool bannerHidden;
	public int interstitialsShown;

	void Awake()
	{
		Instance = this;
	}

	public void HideBannner()
	{
		bannerHidden = true;
	}

	public void ShowUnityAdmobStartapp()
	{
		interstitialsShown++;
	}
}
