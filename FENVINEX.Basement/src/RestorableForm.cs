using System;
using System.Windows.Forms;

namespace FENVINEX.Basement
{
	/// <summary>
	/// Keeps window bounds and state under WindowsStates\&lt;form Name&gt;; forms with the same
	/// Name share one entry.
	/// </summary>
	public sealed class FormRestorer
	{
		/// <summary>
		/// Загрузка размеров и состояния окна из реестра.
		/// </summary>
		/// <param name="form">Окно</param>
		public static void Load(Form form)
		{
			RegistryEx rx = new RegistryEx();
			//-1 при чтении значит, что что-то не получилось.
			int left = rx.ReadRegistryInt(@"WindowsStates\" + form.Name, "left", -1);
			if (left >= 0) form.Left = left;
			int top = rx.ReadRegistryInt(@"WindowsStates\" + form.Name, "top", -1);
			if (top >= 0) form.Top = top;
			int width = rx.ReadRegistryInt(@"WindowsStates\" + form.Name, "width", -1);
			if (width >= 0)
			{
				form.Width = width;
				// A zero MaximumSize or MinimumSize component means no limit, so that bound is not
				// applied.
				if (form.MaximumSize.Width != 0)
				{
					if (form.Width > form.MaximumSize.Width) form.Width = form.MaximumSize.Width;
				}
				if (form.MinimumSize.Width != 0)
				{
					if (form.Width < form.MinimumSize.Width) form.Width = form.MinimumSize.Width;
				}
			}
			int height = rx.ReadRegistryInt(@"WindowsStates\" + form.Name, "height", -1);
			if (height >= 0)
			{
				form.Height = height;
				if (form.MaximumSize.Height != 0)
				{
					if (form.Height > form.MaximumSize.Height) form.Height = form.MaximumSize.Height;
				}
				if (form.MinimumSize.Height != 0)
				{
					if (form.Height < form.MinimumSize.Height) form.Height = form.MinimumSize.Height;
				}
			}
			int state = rx.ReadRegistryInt(@"WindowsStates\" + form.Name, "state", -1);
			if (state >= 0)
			{
				try
				{
					form.WindowState = (FormWindowState)state;
				}
				catch (InvalidCastException) { }
			}
		}

		/// <summary>
		/// Сохранение размеров и состояния окна в реестра.
		/// </summary>
		/// <param name="form">Окно</param>
		public static void Save(Form form)
		{
			RegistryEx rx = new RegistryEx();
			System.Drawing.Rectangle bounds = form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
			rx.SaveRegistryInt(@"WindowsStates\" + form.Name, "left", bounds.Left);
			rx.SaveRegistryInt(@"WindowsStates\" + form.Name, "top", bounds.Top);
			rx.SaveRegistryInt(@"WindowsStates\" + form.Name, "width", bounds.Width);
			rx.SaveRegistryInt(@"WindowsStates\" + form.Name, "height", bounds.Height);
			// The normal bounds are saved, so a maximised or minimised window records its restored size;
			// a minimised window is stored as normal.
			FormWindowState state = form.WindowState == FormWindowState.Minimized ? FormWindowState.Normal : form.WindowState;
			rx.SaveRegistryInt(@"WindowsStates\" + form.Name, "state", (int)state);
		}
	}

	/// <summary>
	/// Попомнающая размеры и состояние форма
	/// </summary>
	public class RestorableForm : Form
	{
		private bool _blockRestoring = false;

		/// <summary>
		/// Запретить востанавливать свойства формы при загрузке
		/// </summary>
		protected bool BlockRestoring { 
			get { return _blockRestoring; }
			set { _blockRestoring = value; } 
		}

		protected virtual void RestoreableForm_Load(object sender, EventArgs e)
		{
			// Checking DesignMode keeps the designer from reading the registry.
			if (!_blockRestoring && !this.DesignMode)
			{
				FormRestorer.Load(this);
			}
		}

		private void RestoreableForm_FormClosed(object sender, EventArgs e)
		{
			// Checking DesignMode keeps the designer from writing to the registry.
			if (!this.DesignMode)
			{
				FormRestorer.Save(this);
			}
		}

		public RestorableForm() : base()
		{
			// The Load handler is virtual; set BlockRestoring before Load fires to skip restoring.
			this.Load += new EventHandler(RestoreableForm_Load);
			this.FormClosed += new FormClosedEventHandler(RestoreableForm_FormClosed);
		}
	}
}
