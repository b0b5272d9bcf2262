/*
 * Lists import errors in a two-column list of running number and message, each item tagged with
 * its exception, filled on Load from the list given to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FENVINEX.Basement;

namespace PriceMatcher
{
    /// <summary>
    /// Список ошибок, возникших при загрузке одного прайс-листа (кнопка «Подробности» отчета о загрузке).
    /// </summary>
    public partial class ImportErrorRecordsDialog : RestorableForm
    {
        private List<Exception> _errors;

        //===========================================================================================
        private void Initialize()
        {
            // A null list leaves the view empty.
            if (_errors == null) return;

            foreach (Exception error in _errors)
            {
                // The number is taken from the count before adding, so items are numbered 1, 2, 3
                // in list order.
                ListViewItem item = ErrorsBox.Items.Add((ErrorsBox.Items.Count + 1).ToString());
                item.SubItems.Add(error.Message);
                item.Tag = error;
            }
        }

        public ImportErrorRecordsDialog(List<Exception> errors)
        {
            _errors = errors;

            InitializeComponent();
        }

        //===========================================================================================

        private void OKButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ImportErrorRecordsDialog_Load(object sender, EventArgs e)
        {
            Initialize();
        }
    }
}
