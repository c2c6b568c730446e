using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Api
{
	/// <summary>
	/// The event arguments passed when when an ad fails to load.
	/// </summary>
    public class AdFailedToLoadEventArgs : EventArgs
    {
		/// <summary>
		/// Gets or sets the message describing the ad failed to load event.
		/// </summary>
		/// <value>The message.</value>
        public string Message { get; set; }
    }
}
