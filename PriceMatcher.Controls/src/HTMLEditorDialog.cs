using System;
using System.Windows.Forms;

using FENVINEX.Basement;
using PriceMatcher.Controls.Properties;

namespace PriceMatcher.Controls
{
	/// <summary>
	/// Текст письма клиенту (HTML) и комментарий к нему; с CanSend — письмо к отправке, которое можно править.
	/// </summary>
	public partial class HTMLEditorDialog : RestorableForm
	{
		private string _htmlText;
		private string _commentText;

		public HTMLEditorDialog(string htmlText, string commentText)
		{
			_htmlText = htmlText ?? string.Empty;
			_commentText = commentText ?? string.Empty;
			InitializeComponent();
		}

		/// <summary>
		/// Показывает кнопки «Отправить» и «Отмена» и не показывает комментарий.
		/// </summary>
		public bool CanSend { get; set; }

		/// <summary>
		/// Текст письма, как его оставил пользователь.
		/// </summary>
		public string HtmlText
		{
			get { return HtmlBox.Text; }
		}

		private void HTMLEditorDialog_Load(object sender, EventArgs e)
		{
			Text = Resources.PM_CONTROLS_CLIENTORDERBOX_STATUS_LETTER;
			HtmlBox.Text = _htmlText;
			CommentBox.Text = _commentText;
			HtmlBox.Select(0, 0);
			if (CanSend)
			{
				SendButton.Visible = true;
				CloseDialogButton.Text = "Отмена";
				CommentLabel.Visible = false;
				CommentBox.Visible = false;
				HtmlBox.Height = CommentBox.Bottom - HtmlBox.Top;
			}
		}

		private void CloseDialogButton_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
