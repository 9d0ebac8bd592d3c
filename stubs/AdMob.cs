// Stand-in for the AdMob ad plug-in: no network; a requested interstitial is ready at once.
using System;

public static class AdMob {
	static bool ready;
	public static void init(string androidId,string iosId){}
	public static void requestInterstital(string androidId,string iosId)=>ready=true;
	public static bool isInterstitalReady()=>ready;
	public static void displayInterstital(){
		ready=false;
		Console.WriteLine("AdMob interstitial shown");
	}
	public static void destroyBanner()=>Console.WriteLine("AdMob banner destroyed");
}
