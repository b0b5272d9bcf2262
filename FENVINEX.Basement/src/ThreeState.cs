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
		True = 2,
		// Other names the callers use for the same three values.
		Undefined = None,
		Unknown = None,
		All = None,
		Either = None,
		Neither = None,
		No = False,
		Yes = True,
		On = True
	}
	
}
