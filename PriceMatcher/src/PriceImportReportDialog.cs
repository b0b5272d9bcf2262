/*
 * Shows the per-price results of a finished import in a grid, ordered by severity, with a
 * "Details" button per row for drilling into a report's errors. The constructor stores the
 * project, the reports and the elapsed time before the designer builds the controls, and the Load
 * handler then runs Initialize to fill the grid through PutReport. GetPriceResultIcon reduces each
 * report's Results flags to Error, Warning or Success, which drives the row order, icon and
 * background colour. Each row keeps its report in Tag, so a click on the button column can open
 * ImportErrorRecordsDialog on that report's Errors.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PriceMatcher.Core;
using FENVINEX.Basement;
using PriceMatcher.Properties;

namespace PriceMatcher
{
    public partial class PriceImportReportDialog : RestorableForm
    {
          // ссылки на объекты загрузки
        private Project _projectLink;

        /// <summary>
        /// Only the values are read here; each one becomes one grid row.
        /// </summary>
        private Dictionary<Guid, PriceImportReport> _reports;
        /// <summary>
        /// Shown as its Hours, Minutes and Seconds components through the PM_TIME_FORMAT resource.
        /// </summary>
        private TimeSpan _importTime;

        //===========================================================================================
        private static PriceResultIcon GetPriceResultIcon(PriceImportReport report)
        {
            PriceImportResults results = report.Results;

            // Flags are tested by priority: SheetNotFound or WithErrors gives Error, even when a
            // warning flag is also set; NewSheetFound or Empty gives Warning; anything else,
            // including Skipped alone, gives Success. For example, NewSheetFound | WithErrors
            // yields Error.
            if ((results & PriceImportResults.SheetNotFound) == PriceImportResults.SheetNotFound) return PriceResultIcon.Error;
            else
            if ((results & PriceImportResults.WithErrors) == PriceImportResults.WithErrors) return PriceResultIcon.Error;
            else
            if ((results & PriceImportResults.NewSheetFound) == PriceImportResults.NewSheetFound) return PriceResultIcon.Warning;
            else
            if ((results & PriceImportResults.Empty) == PriceImportResults.Empty) return PriceResultIcon.Warning;
            else return PriceResultIcon.Success;
        }

        private void Initialize()
        {
            // Appends to the designer's label text, so this relies on Initialize running once,
            // from Load.
            TimeLabel.Text += string.Format(Resources.PM_TIME_FORMAT, _importTime.Hours, _importTime.Minutes, _importTime.Seconds);

            // With this off, each button cell shows the value PutReport puts in val[3] instead of
            // the column's Text.
            DetailsColumn.UseColumnTextForButtonValue = false;

            // Three passes over the same reports group the rows as errors, then warnings, then
            // successes; within a group the dictionary's enumeration order is kept. The
            // explanatory label appears only when at least one Error row exists.
            foreach (PriceImportReport r in _reports.Values)
            {
                PriceResultIcon iconType = GetPriceResultIcon(r);
                if (iconType != PriceResultIcon.Error) continue;

                ResultsInformation.Visible = true;
                PutReport(r);
            }

            foreach (PriceImportReport r in _reports.Values)
            {
                PriceResultIcon iconType = GetPriceResultIcon(r);
                if (iconType != PriceResultIcon.Warning) continue;

                PutReport(r);
            }

            foreach (PriceImportReport r in _reports.Values)
            {
                PriceResultIcon iconType = GetPriceResultIcon(r);
                if (iconType != PriceResultIcon.Success) continue;

                PutReport(r);
            }
        }

        private void PutReport(PriceImportReport report)
        {
            DataGridViewRowCollection rows = ReportGrid.Rows;

            object[] val = new object[4];

            PriceResultIcon iconType = GetPriceResultIcon(report);
            // The icon follows the same severity that GetPriceResultIcon uses for ordering.
            val[0] = (iconType == PriceResultIcon.Error) ? Resources.errors16x16 : ((iconType == PriceResultIcon.Warning) ? Resources.warning16x16 : Resources.processed_16x16);
            val[1] = _projectLink.GetPriceName(report.PriceId);

            PriceImportResults results = report.Results;
            string message = string.Empty;
            // One fragment ending in "; " is added for each set flag, in this fixed order,
            // whatever the severity. For example, SheetNotFound | Skipped gives the
            // sheet-not-found text, then the skipped text.
            if ((results & PriceImportResults.SheetNotFound) == PriceImportResults.SheetNotFound) message += string.Format(Resources.PM_PRICE_IMPORT_REPORT_SHEETNOTFOUND, report.SheetNotFoundName) + "; ";
            if ((results & PriceImportResults.WithErrors) == PriceImportResults.WithErrors) message += Resources.PM_PRICE_IMPORT_REPORT_ERRORS + "; ";
            if ((results & PriceImportResults.NewSheetFound) == PriceImportResults.NewSheetFound) message += string.Format(Resources.PM_PRICE_IMPORT_REPORT_NEWSHEETFOUND, StringsProcessing.ToStringWithDelimiters(report.NewSheetsNames, ',')) + "; ";
            if ((results & PriceImportResults.Skipped) == PriceImportResults.Skipped) message += Resources.PM_PRICE_IMPORT_REPORT_SKIPPED + "; ";
            if ((results & PriceImportResults.Success) == PriceImportResults.Success) message += Resources.PM_PRICE_IMPORT_REPORT_SUCCESS + "; ";
            if ((results & PriceImportResults.Empty) == PriceImportResults.Empty) message += Resources.PM_PRICE_IMPORT_REPORT_EMPTY + "; ";

            // Drops the final two-character "; " separator; the assert then catches a report with
            // none of these flags set.
            if (!string.IsNullOrEmpty(message)) message = message.Substring(0, message.Length - 2);
            Assert.FailIf(string.IsNullOrEmpty(message));
            val[2] = message;
            val[3] = DetailsColumn.HeaderText;

            // Add returns the new row's index; the report stored in Tag is what
            // ProcessGridCellClick reads back.
            DataGridViewRow row = rows[rows.Add(val)];
            row.Tag = report;
            // The colour mirrors the icon: green for Success, yellow for Warning, pink for Error.
            row.DefaultCellStyle.BackColor = (iconType == PriceResultIcon.Success) ? Color.LightGreen : ((iconType == PriceResultIcon.Warning) ? Color.LightYellow : Color.Pink);
        }

        private void ProcessGridCellClick(int rowIndex, int columnIndex)
        {
            // Index 3 is DetailsColumn, the fourth column added in InitializeComponent; a negative
            // row index means the header was clicked.
            if (columnIndex != 3) return;
            if (rowIndex < 0) return;

            DataGridViewRowCollection rows = ReportGrid.Rows;

            ImportErrorRecordsDialog dialog = new ImportErrorRecordsDialog((rows[rowIndex].Tag as PriceImportReport).Errors);
            dialog.ShowDialog(this);
        }

        //===========================================================================================

        private void CloseDialog()
        {
            Close();
        }

        public PriceImportReportDialog(Project matcher, Dictionary<Guid, PriceImportReport> reports, TimeSpan importTime)
        {
            _projectLink = matcher;
            _reports = reports;
            _importTime = importTime;

            InitializeComponent();
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            CloseDialog();
        }

        private void PriceImportReportDialog_Load(object sender, EventArgs e)
        {
            Initialize();
        }

        private void ReportGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            ProcessGridCellClick(e.RowIndex, e.ColumnIndex);
        }

    }
}
