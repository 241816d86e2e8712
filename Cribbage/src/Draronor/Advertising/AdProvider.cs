namespace Draronor.Advertising
{
	/// <summary>
	/// An ad network an ad zone loads its ads from, named as the backend names it.
	/// </summary>
	public abstract class AdProvider
	{
		protected AdProvider(BackendAdProviderInfo info)
		{
			BackendAdProviderInfo = info;
		}

		public BackendAdProviderInfo BackendAdProviderInfo { get; private set; }

		/// <summary>
		/// A loaded ad still needs the network to be shown (a streamed video does).
		/// </summary>
		public virtual bool ProviderNeedsConnectionForShowing()
		{
			return true;
		}

		/// <summary>
		/// Starts loading an ad; the provider completes the task when it knows.
		/// </summary>
		public abstract void LoadAd(LoadAdTask task);

		/// <summary>
		/// Shows the loaded ad; the provider finishes the task with how it ended.
		/// </summary>
		public abstract void ShowAd(ShowAdTask task);

		public override string ToString()
		{
			return BackendAdProviderInfo.ProviderId;
		}
	}
}
