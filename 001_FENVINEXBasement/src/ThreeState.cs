namespace FENVINEX.Basement
{	
	/// <summary>
	/// DataContract allows the enum to be serialized; None, the zero value, means no state has been
	/// chosen.
	/// </summary>
	[System.Runtime.Serialization.DataContract]
	public enum ThreeState
	{
		None = 0,
		False = 1,
		True = 2
	}
	
}
