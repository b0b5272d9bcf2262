namespace FENVINEX.Basement
{
	/// <summary>
	/// Интерфейс для именованных объектов, которые могут иметь метку (например для вывода их в пользовательский интерфейс)
	/// </summary>
	public interface ILabeled:INamed
	{
		/// <summary>
		/// Label is the text shown to users, and it can differ from Name.
		/// </summary>
		string Label {get; set;}
	}
}
