using System.Collections.Generic;

namespace Draronor.Advertising
{
	/// <summary>
	/// Chooses the provider an ad zone loads from next, given the one that failed before (or null).
	/// </summary>
	public interface IProviderSelector
	{
		AdProvider SelectNext(List<AdProvider> providers, AdProvider previous);
	}
}
