using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Api
{
	/// <summary>
	/// The event arguments passed when a CustomNative Ad loads.
	/// </summary>
    public class CustomNativeEventArgs : EventArgs
    {
		/// <summary>
		/// Gets the CustomNativeTemplateAd.
		/// </summary>
		/// <value>The native ad.</value>
		public CustomNativeTemplateAd nativeAd { get; set; }
    }
}
