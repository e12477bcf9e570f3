/*
 * On Awake, initialises Unity Ads with the iOS or Android game ID, choosing the Android ID on
 * every non-iOS platform. Where ads are unsupported, the component removes itself. Initialize
 * returns early if ads are already initialised.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class HelloUnityAds : MonoBehaviour
{
	[SerializeField]
	private string gameIDAndroid;

	[SerializeField]
	private string gameIDIos;

	[SerializeField]
	private bool allowPrecache;

	[SerializeField]
	private bool testMode;
	
	private string gameID
	{
		get
		{
			if (Application.platform == RuntimePlatform.IPhonePlayer)
				return gameIDIos;
			return gameIDAndroid;
		}
	}

	void Awake()
	{
		if(Advertisement.isSupported) {
			Initialize();
		}
		else {
			Destroy(this);
		}
	}

	public void Initialize()
	{
		if (Advertisement.isInitialized)
			return;
			
		Advertisement.allowPrecache = allowPrecache;
		Advertisement.Initialize(gameID, testMode);
	}
}
