// A plain stand-in for the ad service: it only says that an ad was shown.
public class AdMediator {
	public static void showInterstitial() {
		System.Console.WriteLine("ad: interstitial shown");
	}
}
