/*
 * Reports whether the system sees any network connection as up.
 */
using System.Net.NetworkInformation;

namespace Draronor
{
	public class NetworkUtils
	{
		public static bool IsInternetAvailable 
		{
		 	get
			{
				return NetworkInterface.GetIsNetworkAvailable ();
			}
		}
	}
}
