/*
 * Lets the user enter a code and comment to create a distributor order, or shows an existing order
 * read-only. The Load handler fills the boxes, OK either creates the order through the project or
 * just confirms, and Order then returns the new or given order.
 */
using System;
using System.Windows.Forms;

using PriceMatcher.Core;
using FENVINEX.Basement;

namespace PriceMatcher.Controls
{
	public partial class DistributorOrderInfoDialog : RestorableForm
	{
		Project _project;
		DistributorOrder _order;
		string _initialCode;
		string _initialComment;

		public DistributorOrder Order
		{
			// Stays null in create mode until OK succeeds.
			get { return _order; }
		}
 
		public DistributorOrderInfoDialog(Project project, string initialCode)
		{
			_project = project;
			_initialCode = initialCode;
			_initialComment = string.Empty;
			_order = null;
			InitializeComponent();
		}

		public DistributorOrderInfoDialog(Project project, DistributorOrder order)
		{
			_project = project;
			_initialCode = order.Code;
			_initialComment = order.Comment;
			_order = order;
			InitializeComponent();
		}

		private void Initialize()
		{
			CodeBox.Text = _initialCode;
			CommentBox.Text = _initialComment;
			// An existing order is shown read-only, so OK closes without changing it.
			if(_order != null)
			{
				CodeBox.Enabled = false;
				CommentBox.Enabled = false;
			}
		}

		private void ApplyAndClose()
		{
			if(_order == null)
			{
				try
				{
					_order = _project.CreateDistributorOrder(CodeBox.Text, CommentBox.Text);
				}
				catch(PMDistributorOrderException ex)
				{
					Dialogs.ShowError(this, ex.Message);
					// None keeps the dialog open with _order still null, so the user can correct
					// the input and press OK again.
					DialogResult = DialogResult.None;
					return;
				}
			}

			DialogResult = DialogResult.OK;
			Close();
		}

		private void CancelAndClose()
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void CancelCOIDButton_Click(object sender, EventArgs e)
		{
			CancelAndClose();
		}

		private void ClientOrderInfoDialog_Load(object sender, EventArgs e)
		{
			Initialize();
		}

		private void OKButton_Click(object sender, EventArgs e)
		{
			ApplyAndClose();
		}
	}
}
