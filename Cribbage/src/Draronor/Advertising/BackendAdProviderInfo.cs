namespace Draronor.Advertising
{
	/// <summary>
	/// How the backend's ad mediation names a provider.
	/// </summary>
	public class BackendAdProviderInfo
	{
		public BackendAdProviderInfo(string providerId)
		{
			ProviderId = providerId;
		}

		public string ProviderId { get; private set; }
	}
}
