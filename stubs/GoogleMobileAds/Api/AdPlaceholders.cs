// Placeholder for the Google Mobile Ads plug-in's request types (ads are not rebuilt): named by the
// plug-in's client interfaces, which nothing calls.
namespace GoogleMobileAds.Api
{
	public class AdSize
	{
	}

	public class AdRequest
	{
	}
}
