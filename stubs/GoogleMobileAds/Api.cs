// Stand-in for the Google Mobile Ads plug-in's GoogleMobileAds.Api types that src's unused
// GoogleMobileAds/Common interfaces name. Plain types, no ads.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest { }

	public class AdSize
	{
		public int width, height;
		public AdSize(int width, int height) { this.width = width; this.height = height; }
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message { get; set; }
	}

	public class CustomNativeEventArgs : EventArgs { }
}
