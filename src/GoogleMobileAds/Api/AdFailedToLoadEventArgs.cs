/*
 * Event data holding a text message for a failed ad load.
 */
using System;

namespace GoogleMobileAds.Api
{
	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message
		{
			get;
			set;
		}
	}
}
