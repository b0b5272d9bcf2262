/*
 * Asks the user to pick a replacement sheet for an Excel file whose expected sheet was not found.
 * The constructor stores the file name, the old sheet name and the candidate sheets; on Load these
 * fill the two read-only boxes and the drop-down. OK sets DialogResult to OK, copies the chosen
 * item into SelectedSheet and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FENVINEX.Basement;

namespace PriceMatcher
{
    public partial class SelectSheetDialog : RestorableForm
    {
        // пути
        private string _xlsFileName;

        // фильтры
        private string _oldSheet;
        /// <summary>
        /// Copied into the drop-down as an array on Load.
        /// </summary>
        private List<string> _availableSheets;

        // результаты
        private string _selectedSheet;

        // реактивные свойства
        public string SelectedSheet           { get { return _selectedSheet; } }

        //===========================================================================================
        private void CloseDialog()
        {
            DialogResult = DialogResult.OK;
            // SelectedItem is null when nothing was picked in the drop-down list, so SelectedSheet
            // can be null even though DialogResult is OK.
            _selectedSheet = NewBox.SelectedItem as string;
            
            Close();
        }

        private void Initialize()
        {
            PathBox.Text = _xlsFileName;

            BeforeBox.Text = _oldSheet;
            NewBox.Items.AddRange(_availableSheets.ToArray());
        }

        public SelectSheetDialog(string xlsFileName, string oldSheet, List<string> availableSheets)
        {
            _xlsFileName = xlsFileName;

            _oldSheet = oldSheet;
            _availableSheets = availableSheets;

            InitializeComponent();
        }

        //===========================================================================================

        private void OKButton_Click(object sender, EventArgs e)
        {
            CloseDialog();
        }

        private void SelectSheetDialog_Load(object sender, EventArgs e)
        {
            Initialize();
        }
    }
}
