namespace PriceMatcher.Controls 
{
	/// <summary>
	/// None is the default value, since it is zero.
	/// </summary>
	public enum ListRefreshingStates
	{
		None,
		Refreshing,
		Refreshed,
		Abort,
		/// <summary>
		/// The worker has built new items for the list.
		/// </summary>
		Traited
	}
	
}
