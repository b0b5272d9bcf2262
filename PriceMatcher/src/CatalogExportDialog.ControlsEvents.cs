/*
 * Wires the export dialog's controls to its actions. Every column checkbox and upload radio button
 * only calls SyncCSVTab or SyncXLSTab, which re-run the tab's toggle method once _project is set.
 * The Load handler runs both toggles directly. The destination buttons open a save dialog seeded
 * with the current path. OK runs Export, optionally opens the written files, and closes with
 * DialogResult.OK; Cancel closes with DialogResult.Cancel.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

using FENVINEX.Basement;

namespace PriceMatcher
{
    public partial class CatalogExportDialog : RestorableForm
    {
        #region Controls events

        /// <summary>
        /// Brings the name boxes in line with their checkboxes once the project is set; the designer
        /// raises CheckedChanged before the constructor sets it.
        /// </summary>
        void SyncCSVTab()
        {
            if (_project != null)
                ToggleControlsAccordingCheckboxes();
        }

        /// <summary>
        /// Same guard as SyncCSVTab, for the XLS tab's name boxes.
        /// </summary>
        void SyncXLSTab()
        {
            if (_project != null)
                XLSToggleControlsAccordingCheckboxes();
        }

        /// <summary>
        /// Calls both toggles without the _project guard, so each tab matches its checkboxes when
        /// the form first appears.
        /// </summary>
        private void CatalogExportDialog_Load(object sender, EventArgs e)
        {
            ToggleControlsAccordingCheckboxes();
            XLSToggleControlsAccordingCheckboxes();
        }

        private void PictureCheck_CheckedChanged(object sender, EventArgs e)
        {
            SyncCSVTab();
        }

        private void ProductPublishCheck_CheckedChanged(object sender, EventArgs e)
        {
            SyncCSVTab();
        }

        private void AttributeValuesCheck_CheckedChanged(object sender, EventArgs e)
        {
            SyncCSVTab();
        }

        private void AttributesCheck_CheckedChanged(object sender, EventArgs e)
        {
            SyncCSVTab();
        }

        private void LCurrencyCheck_CheckedChanged(object sender, EventArgs e)
        {
            SyncCSVTab();
        }

        private void MainIDCheck_CheckedChanged(object sender, EventArgs e)
        {
            SyncCSVTab();
        }

        private void ChildOptionsCheck_CheckedChanged(object sender, EventArgs e)
        {
            SyncCSVTab();
        }

        private void LVolumeCheck_CheckedChanged(object sender, EventArgs e)
        {
            SyncCSVTab();
        }

        private void ParentLabelCheck_CheckedChanged(object sender, EventArgs e)
        {
            SyncCSVTab();
        }

        private void LabelCheck_CheckedChanged(object sender, EventArgs e)
        {
            SyncCSVTab();
        }

        private void StockCheck_CheckedChanged(object sender, EventArgs e)
        {
            SyncCSVTab();
        }

        private void PriceCheck_CheckedChanged(object sender, EventArgs e)
        {
            SyncCSVTab();
        }

        private void ProductNameCheck_CheckedChanged(object sender, EventArgs e)
        {
            SyncCSVTab();
        }

        private void BrendCheck_CheckedChanged(object sender, EventArgs e)
        {
            SyncCSVTab();
        }

        private void CategoryCheck_CheckedChanged(object sender, EventArgs e)
        {
            SyncCSVTab();
        }

        /// <summary>
        /// The three radio buttons also resync the CSV tab. CheckedChanged fires for both the
        /// button being unchecked and the one being checked, so a single switch can run the toggle
        /// twice.
        /// </summary>
        private void OnlyParentRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            SyncCSVTab();
        }

        private void OnlyChildRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            SyncCSVTab();
        }

        private void AllRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            SyncCSVTab();
        }

        /// <summary>
        /// XLS tab handlers mirror the CSV ones above and resync only their own tab.
        /// </summary>
        private void XLSPictureCheck_CheckedChanged(object sender, EventArgs e)
        {
            SyncXLSTab();
        }

        private void XLSProductPublishCheck_CheckedChanged(object sender, EventArgs e)
        {
            SyncXLSTab();
        }

        private void XLSAttributeValuesCheck_CheckedChanged(object sender, EventArgs e)
        {
            SyncXLSTab();
        }

        private void XLSAttributesCheck_CheckedChanged(object sender, EventArgs e)
        {
            SyncXLSTab();
        }

        private void XLSLCurrencyCheck_CheckedChanged(object sender, EventArgs e)
        {
            SyncXLSTab();
        }

        private void XLSMainIDCheck_CheckedChanged(object sender, EventArgs e)
        {
            SyncXLSTab();
        }

        private void XLSChildOptionsCheck_CheckedChanged(object sender, EventArgs e)
        {
            SyncXLSTab();
        }

        private void XLSLVolumeCheck_CheckedChanged(object sender, EventArgs e)
        {
            SyncXLSTab();
        }

        private void XLSParentLabelCheck_CheckedChanged(object sender, EventArgs e)
        {
            SyncXLSTab();
        }

        private void XLSLabelCheck_CheckedChanged(object sender, EventArgs e)
        {
            SyncXLSTab();
        }

        private void XLSStockCheck_CheckedChanged(object sender, EventArgs e)
        {
            SyncXLSTab();
        }

        private void XLSPriceCheck_CheckedChanged(object sender, EventArgs e)
        {
            SyncXLSTab();
        }

        private void XLSProductNameCheck_CheckedChanged(object sender, EventArgs e)
        {
            SyncXLSTab();
        }

        private void XLSBrendCheck_CheckedChanged(object sender, EventArgs e)
        {
            SyncXLSTab();
        }

        private void XLSCategoryCheck_CheckedChanged(object sender, EventArgs e)
        {
            SyncXLSTab();
        }

        private void DestinationButton_Click(object sender, EventArgs e)
        {
            // The save dialog opens at the path already typed. Cancelling leaves the box
            // unchanged.
            CSVSaveDialog.FileName = DestinationBox.Text;
            if (CSVSaveDialog.ShowDialog(this) == DialogResult.OK)
                DestinationBox.Text = CSVSaveDialog.FileName;
        }

        private void XLSDestinationButton_Click(object sender, EventArgs e)
        {
            // Same as DestinationButton_Click, for the XLS path box and dialog.
            XLSSaveDialog.FileName = XLSDestinationBox.Text;
            if (XLSSaveDialog.ShowDialog(this) == DialogResult.OK)
                XLSDestinationBox.Text = XLSSaveDialog.FileName;
        }

        /// <summary>
        /// Runs the export and closes the dialog; with «Открывать файл по завершении» the written files are opened.
        /// </summary>
        private void OKButton_Click(object sender, EventArgs e)
        {
            // Export runs before anything is opened. Both destination paths are tried, and each is
            // started with its associated program only if it is non-empty and the file exists.
            Export();
            if (AutoopenCheck.Checked)
            {
                foreach (string path in new[] { DestinationBox.Text, XLSDestinationBox.Text })
                    if (!string.IsNullOrEmpty(path) && File.Exists(path))
                        Process.Start(path);
            }
            // Setting DialogResult closes the modal dialog. If Export throws, this line is not
            // reached and the dialog stays open.
            DialogResult = DialogResult.OK;
        }

        private void CancelExportButton_Click(object sender, EventArgs e)
        {
            // Closes the dialog without exporting.
            DialogResult = DialogResult.Cancel;
        }

        #endregion
    }
}
