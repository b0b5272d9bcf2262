using System;

namespace FENVINEX.Basement
{
	/// <summary>
	/// Объект является уникальным. Наделяет объект уникальным Id и целью - Tag
	/// </summary>
	public interface IUnique
	{
		/// <summary>
		/// Цель класса
		/// </summary>
		object Tag {get;set;}
		/// <summary>
		/// Id класса
		/// </summary>
		Guid Id {get;set;}
		 
	}
}
