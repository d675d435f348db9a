namespace GoogleMobileAds.Api
{
	using System;

	// Arguments passed to an OnAdFailedToLoad handler.
	public class AdFailedToLoadEventArgs : EventArgs
	{
		// Creates a new AdFailedToLoadEventArgs instance.
		public AdFailedToLoadEventArgs()
		{
		}

		/// <summary>
		/// Text the ad plugin gives to explain why the ad failed to load.
		/// </summary>
		public string Message
		{
			get; set;
		}
	}
}
