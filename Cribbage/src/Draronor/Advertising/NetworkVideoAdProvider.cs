using Cribbage;
using Services;

namespace Draronor.Advertising
{
	/// <summary>
	/// Rewarded videos of an ad network, through its SDK (here the stand-in network of
	/// stubs/Services), for one placement.
	/// </summary>
	public class NetworkVideoAdProvider : AdProvider
	{
		readonly string placement;

		public NetworkVideoAdProvider(string providerId, string placement)
			: base(new BackendAdProviderInfo(providerId))
		{
			this.placement = placement;
		}

		public override void LoadAd(LoadAdTask task)
		{
			VideoAdNetwork.Load(BackendAdProviderInfo.ProviderId, placement, task.Complete);
		}

		public override void ShowAd(ShowAdTask task)
		{
			VideoAdNetwork.Play(BackendAdProviderInfo.ProviderId, placement,
				watched => task.Finish(watched ? VideoAdResult.Completed : VideoAdResult.Cancelled));
		}

		public override string ToString()
		{
			return base.ToString() + "/" + placement;
		}
	}
}
