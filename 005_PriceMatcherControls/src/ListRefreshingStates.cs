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
		Abort
	}
	
}
