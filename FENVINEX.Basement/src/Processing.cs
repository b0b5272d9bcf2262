/*
 * Shows a progress window on its own background thread and lets other threads update it through
 * shared static fields. BeginWait stops any running window thread, then starts one that runs
 * UpdateProcessForm, which creates the form and loops until EndWait sets _killThread. ShowPercent
 * and SetDescription only store a value and raise a flag. The loop applies and clears each flag,
 * refreshing the form right after a change or otherwise about every three seconds.
 */
using System;

namespace FENVINEX.Basement
{

	public static class Processing
	{
		private static bool _killThread = false;
		private static bool _showPercent = false;
		private static int _percent = 0;
		private static bool _updateDescription = false;
		private static string _description = "";
		private static ProcessForm _processform = null;
		private static System.Threading.Thread _processFormThread= null;

		private static void UpdateProcessForm()
		{
			_processform = new ProcessForm();
			_processform.Show();
			if(!_processform.IsLoaded)
			{
				_processform.Refresh();
			}
			DateTime start = DateTime.Now;
			while(!_killThread)
			{
				bool form_was_updated = false;

				if(_showPercent)
				{
					_showPercent = false;
					if(!_processform.ProgressVisible)
					{
						_processform.ProgressVisible = true;
					}
					_processform.Progress = _percent;
					if(_percent == 100)
					{
						// Reaching 100 queues an empty description, which the description check
						// below applies in this same pass.
						SetDescription("");
					}
					form_was_updated = true;
				}
				if(_updateDescription)
				{
					_updateDescription = false;
					_processform.Description = _description;
					form_was_updated = true;
				}
				if(!form_was_updated)
				{
					// With nothing new, the form is refreshed only once more than 3 seconds have
					// passed since the last refresh.
					if((DateTime.Now - start).TotalSeconds <= 3) continue;
				}
				_processform.Refresh();
				start = DateTime.Now;
			}
			// The form is closed and disposed on the thread that created it.
			_killThread = false;
			_processform.Close();
			_processform.Dispose();
			_processform=null;
		}

		public static void BeginWait()
		{
			// Waits up to 3 seconds for any previous window thread to finish.
			EndWait();
			_processFormThread = new System.Threading.Thread(UpdateProcessForm);
			// Windows Forms needs a single-threaded apartment on the thread that owns the form.
			_processFormThread.SetApartmentState(System.Threading.ApartmentState.STA);
			_processFormThread.IsBackground = true;
			// Must follow EndWait, which sets the flag to true, or the new loop would exit at
			// once.
			_killThread = false;
			_processFormThread.Start();
		}

		public static bool IsWaiting
		{
			get
			{
				return _processFormThread != null && _processFormThread.IsAlive;
			}
		}

		public static void EndWait()
		{
			_killThread = true;
			if(_processFormThread != null)
			{
				_processFormThread.Join(3000);
			}
		}

		/// <summary>
		/// Обновление формы - процентов
		/// </summary>
		public static void ShowPercent(int percent)
		{
			_percent = percent;
			_showPercent = true;
		}

		/// <summary>
		/// Установка процентов для части (например между 20 и 30)
		/// </summary>
		/// <param name="percent">проценты для части</param>
		/// <param name="leftPercentBorderOfPart">Граница процентов части - левая</param>
		/// <param name="rightPercentBorderOfPart">Граница процентов части - правая</param>
		public static void SetPercentOfPartByBorders(
			int percent, int leftPercentBorderOfPart, int rightPercentBorderOfPart)
		{
			int percentOfPart = rightPercentBorderOfPart - leftPercentBorderOfPart;

			// Integer arithmetic: percent 50 with borders 20 and 30 gives 50*10/100 = 5, plus 20 =
			// 25; percent 33 gives 330/100 = 3, so 23.
			ShowPercent(Convert.ToInt32(percent*percentOfPart/100)
				+ leftPercentBorderOfPart);
		}

		public static void SetDescription(string description)
		{
			_description = description;
			_updateDescription = true;
		}
	}
}
