/*
 * Downloads a JSON settings file at start when the platform supports it and the network is
 * reachable. It exposes the ads frequency and two flags that BootState polls. Update marks success
 * once the download completes without error, or marks a timeout after timeoutDuration seconds.
 */
using UnityEngine;
using JohJSON;

public class SettingsFetcher : MonoBehaviour
{
	private const string SETTINGS_JSON_URL = "http://settings.example/live/KF/settings.json";

	private const string TAG_ADS = "ads";
	private const string TAG_FREQUENCY = "frequency";

	[HideInInspector]
	public int adFrequency;

	public float timeoutDuration;

	private JSONNode node;
	private WWW www = null;

	private float startLoadingTime;

	[HideInInspector]
	public bool hasTimedOut = false;

	[HideInInspector]
	public bool hasFetched = false;
	
	void Update()
	{
		// With no request in flight, whether offline or after a successful save, the fetcher
		// reports a timeout, which also ends BootState's wait.
		if (www == null || hasTimedOut)
		{
			hasTimedOut = true;
			return;
		}

		if (www.isDone
			 && string.IsNullOrEmpty(www.error))
		{
			SaveDataFromWWW();
			www = null;
		}
		else
		{
			// A finished download with an error also lands here and waits out the timeout.
			if (Time.time - startLoadingTime >= timeoutDuration)
			{
				Debug.LogWarning("Timeout when attempting to fetch URL list.");
				hasTimedOut = true;
			}
		}
	}

	private void Start()
	{
		if (!PlatformSupport.SettingsFetcherSupported)
		{
			Destroy(this);
			return;
		}

		if (Application.internetReachability != NetworkReachability.NotReachable)
		{
			startLoadingTime = Time.time;
			www = new WWW(SETTINGS_JSON_URL);
		}
		else
		{
			Debug.LogWarning("No network reachability. Cannot download settings from server.");
		}
	}

	private void SaveDataFromWWW()
	{
		string content = www.text;
		if (!string.IsNullOrEmpty(content))
		{
			JSONNode node = JSONNode.CreateFromString(content);
			
			adFrequency = node[TAG_ADS][TAG_FREQUENCY].asInt;
			
			hasFetched = true;
		}
	}
}
