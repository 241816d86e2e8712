namespace Draronor.Advertising
{
	/// <summary>
	/// A provider chosen by hand while testing the ads: the zones then leave every choice to their
	/// selector instead of moving on to the next provider of the same vendor.
	/// </summary>
	public static class DebugProviderSelector
	{
		public static bool IsProviderSelected { get; set; }
	}
}
