using System;

namespace FENVINEX.Basement
{
	/// <summary>
	/// Класс для определения аргументов для событий прогресса
	/// </summary>
	public sealed class ProgressEventArgs: EventArgs
	{
		/// <summary>
		/// Значение прогресса выполнения операции, в %
		/// </summary>
		private int _progress;
		
		/// <summary>
		/// Значение прогресса выполнения операции, в %
		/// </summary>
		public int Progress{get{return _progress;}}

		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="progress">Значение прогресса выполнения операции, в %</param>
		public ProgressEventArgs(int progress)
		{
			// Stored as given with no range check, so values outside 0–100 reach event handlers
			// unchanged.
			_progress = progress;
		}
	}
}
