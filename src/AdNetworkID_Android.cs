/// <summary>
/// The game's store links, on the same host as the privacy page.
/// </summary>
public class AdNetworkID_Android {
	public const string MORE_APPS_URL = "http://gamestudio.example/moreapps.html";
	public const string RateApp_URL = "http://gamestudio.example/rate.html";
}
