using System.Collections.Generic;

namespace Draronor.Advertising
{
	/// <summary>
	/// A place where video ads play. Its providers take turns in their order: after one fails, the
	/// next one loads.
	/// </summary>
	public class VideoAdZone : AdZone, IProviderSelector
	{
		public override IProviderSelector ProviderSelector
		{
			get { return this; }
		}

		public AdProvider SelectNext(List<AdProvider> providers, AdProvider previous)
		{
			if (providers.Count == 0)
				return null;
			return providers[(providers.IndexOf(previous) + 1) % providers.Count];
		}
	}
}
