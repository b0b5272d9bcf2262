namespace FENVINEX.Basement
{
	/// <summary>
	/// Interface: объект имеет имя
	/// </summary>
	public interface INamed:IUniqueChild
	{		
		string ToString();
		string Name {get;}
		/// <summary>
		/// Name has no setter, so any renaming has to go through SetName.
		/// </summary>
		void SetName(string newName);
	}
}
