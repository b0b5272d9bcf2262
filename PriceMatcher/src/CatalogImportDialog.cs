/*
 * Loads a catalog from a CSV file by reading the file's header row into every field combo box,
 * then passing the chosen columns and file settings to CatalogImportExport.ImportCSV. On Load,
 * Initialize fills the encoding list and sets default selections, then reads the header for the
 * first time. Each later change to the file settings reads the header again. After a successful
 * import, any rejected records are shown in a separate dialog, and the form then closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FENVINEX.Basement;
using PriceMatcher.Core;
using PriceMatcher.ETL;
using PriceMatcher.Properties;

namespace PriceMatcher
{
    /// <summary>
    /// Загрузка каталога из CSV-файла: параметры файла, способ загрузки и столбец файла для каждого поля позиции.
    /// </summary>
    public partial class CatalogImportDialog : RestorableForm
    {
        // ссылки на объекты загрузки
        private Project _project;

        // способы загрузки в порядке пунктов MethodBox
        private static readonly CatalogImportMethods[] _methods =
        {
            CatalogImportMethods.ExistingAndNew,
            CatalogImportMethods.ExistingAndNewAndExcess,
            CatalogImportMethods.ImportNew,
            CatalogImportMethods.ImportExisting,
            CatalogImportMethods.ClearAll | CatalogImportMethods.ImportNew
        };

        //===========================================================================================
        private ComboBox[] ColumnBoxes
        {
            get
            {
                // Builds a new array on every get. Any field box missing from this list gets no
                // column items when ReadHeader runs.
                return new ComboBox[] { BrendBox, NameBox, PriceBox, StockBox, ImageBox, ArticleBox, ParentArticleBox,
                    CategoryBox, ChildOptionsBox, AttributesBox, AttributeValuesBox, PublishBox };
            }
        }

        private string ColumnOf(ComboBox box)
        {
            // Returns the empty string when the blank first item is selected. Import treats this
            // the same as a missing column.
            return box.SelectedItem as string;
        }

        private char ValueBorders
        {
            // Only the first character of the text is used, so "\"'" gives '"'. Empty text gives
            // '\0'.
            get { return ValueBordersBox.Text.Length > 0 ? ValueBordersBox.Text[0] : '\0'; }
        }

        private void Initialize()
        {
            // The items are Encoding objects because ReadHeader and Import cast SelectedItem
            // straight back to Encoding.
            EncodingBox.Items.Add(Encoding.UTF8);
            EncodingBox.Items.Add(Encoding.GetEncoding(1251));
            EncodingBox.Items.Add(Encoding.Unicode);
            EncodingBox.SelectedIndex = 0;
            DecimalBox.SelectedIndex = 0;
            MethodBox.SelectedIndex = 0;
            // Runs last so that an encoding is already selected; otherwise the header read would
            // be skipped.
            ReadHeader();
        }

        /// <summary>
        /// Заполняет списки столбцов заголовком файла; столбец с именем поля выбирается сразу.
        /// </summary>
        private void ReadHeader()
        {
            // Stays empty when there is no file, no encoding, or the read fails. Each box then
            // holds only the blank item.
            string[] columns = new string[0];
            if (FileBox.Text.Length > 0 && EncodingBox.SelectedItem != null)
            {
                StatusLabel.Text = Resources.PM_CATALOG_IMPORT_READSTRINGS;
                try
                {
                    columns = new CatalogImportExport(_project).GetCSVHeader(FileBox.Text, ValueBorders, SeparatorBox.Text, true, true,
                        (Encoding)EncodingBox.SelectedItem);
                    StatusLabel.Text = Resources.PM_CATALOG_IMPORT_READY;
                }
                catch (Exception)
                {
                    // Any exception only changes the status text. The boxes below are still reset.
                    StatusLabel.Text = Resources.PM_CATALOG_IMPORT_READSTRINGS_IMPOSSIBLE;
                }
            }

            foreach (ComboBox box in ColumnBoxes)
            {
                box.Items.Clear();
                box.Items.Add(string.Empty);
                box.Items.AddRange(columns);
                // Tag holds the default column name. If the header lacks it, IndexOf gives -1 and
                // Math.Max turns that into 0, the blank item. Earlier choices are discarded on
                // every re-read.
                box.SelectedIndex = Math.Max(0, box.Items.IndexOf(box.Tag));
            }
        }

        private void Import()
        {
            // The name column is the only field that must be chosen before import.
            if (string.IsNullOrEmpty(ColumnOf(NameBox)))
            {
                Dialogs.ShowWarning(this, Resources.PM_CATALOG_IMPORT_NOLABEL);
                return;
            }

            CatalogImportExport etl = new CatalogImportExport(_project);
            Cursor = Cursors.WaitCursor;
            StatusLabel.Text = Resources.PM_CATALOG_IMPORT_PROCESS;
            try
            {
                // The index into _methods relies on MethodBox listing its items in the same order
                // as that array.
                etl.ImportCSV(FileBox.Text, (Encoding)EncodingBox.SelectedItem, ValueBorders, SeparatorBox.Text, true, true,
                    _methods[MethodBox.SelectedIndex], ColumnOf(BrendBox), ColumnOf(NameBox), ColumnOf(PriceBox), ColumnOf(StockBox),
                    ColumnOf(ImageBox), ColumnOf(ArticleBox), ColumnOf(ParentArticleBox), ColumnOf(CategoryBox), ColumnOf(ChildOptionsBox),
                    ColumnOf(AttributesBox), ColumnOf(AttributeValuesBox), ColumnOf(PublishBox), (string)DecimalBox.SelectedItem);
            }
            catch (Exception ex)
            {
                // On failure the dialog stays open, so the user can change settings and try again.
                Cursor = Cursors.Default;
                StatusLabel.Text = string.Empty;
                Dialogs.ShowError(this, ex.Message);
                return;
            }
            Cursor = Cursors.Default;

            // отклоненные записи: текст ошибки, затем значения записи
            List<Exception> errors = etl.LastImportErrorRecords
                .Select(r => new Exception(string.Format("{0} [{1}]", r[0], string.Join("; ", r.Skip(1))))).ToList();
            // Each record holds the error text first, then the field values. For example, {"bad
            // price","Acme","Widget"} becomes "bad price [Acme; Widget]".
            if (errors.Count > 0)
            {
                using (ImportErrorRecordsDialog dialog = new ImportErrorRecordsDialog(errors))
                {
                    dialog.Text = "Ошибки загрузки каталога";
                    dialog.ShowDialog(this);
                }
            }

            // Returns OK even when some records were rejected.
            DialogResult = DialogResult.OK;
            Close();
        }

        public CatalogImportDialog(Project project)
        {
            _project = project;

            // The combo boxes are filled later, in the Load handler, not here.
            InitializeComponent();
        }

        //===========================================================================================

        private void FileButton_Click(object sender, EventArgs e)
        {
            if (CSVOpenDialog.ShowDialog(this) == DialogResult.OK)
                FileBox.Text = CSVOpenDialog.FileName;
        }

        private void FileSettings_Changed(object sender, EventArgs e)
        {
            // Every file-setting change resets all column choices to the header defaults.
            ReadHeader();
        }

        private void ImportButton_Click(object sender, EventArgs e)
        {
            Import();
        }

        private void CatalogImportDialog_Load(object sender, EventArgs e)
        {
            Initialize();
        }
    }
}
