// Stand-in for the native ad service's ad object: the scripts only name the type, so it holds nothing.
namespace GoogleMobileAds.Api
{
	public class CustomNativeTemplateAd
	{
	}
}
