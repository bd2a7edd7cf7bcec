// A plain stand-in for the ad service's script on the AdInitializer object: it only says that the ads were shown.
using UnityEngine;

public class AdInitializer : MonoBehaviour {
	public void ShowUnityAds() {
		System.Console.WriteLine("ad: ads shown");
	}
}
