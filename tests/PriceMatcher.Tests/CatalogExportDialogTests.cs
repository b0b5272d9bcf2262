// Catalog export through the program's export dialog: a project's catalog written to CSV with the dialog's default columns.
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using PriceMatcher.Core;
using Xunit;

namespace PriceMatcher.Tests
{
    [Collection(CoreCollection.Name)]
    public class CatalogExportDialogTests
    {
        private readonly CoreFixture _fx;

        public CatalogExportDialogTests(CoreFixture fx)
        {
            _fx = fx;
        }

        [Fact]
        public void C11_CatalogExportDialogWritesCsv()
        {
            // A fresh temp file name per run, so a file left by an earlier run is never read as
            // this export; the finally block deletes it.
            string csv = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
            // A new project database rather than the shared one, so the catalog holds only the
            // single product added below and the export has exactly one data row.
            Project project = _fx.Open(_fx.CreateProject());
            try
            {
                Guid brand = project.AddBrend(Guid.NewGuid(), "Бренд").Id;
                // The product has no category, an article of E1 and no price; the expected CSV row
                // below shows these as an empty first column, E1 and an empty price.
                project.AddCatalogProduct(new CatalogProduct(Guid.NewGuid(), brand, "Шина", 0, -1, null, 1, "", null, null, true,
                    "E1", "", Guid.Empty, "", "", "", "", CatalogProductState.Undefined, false, false, -1, true, true), false);
                using (var dialog = new CatalogExportDialog(project, project.GetAllPointsOfSales(false)))
                {
                    // Show is non-modal, so the test keeps control and can fill the fields and
                    // click OK itself.
                    dialog.Show();
                    Control<TextBox>(dialog, "DestinationBox").Text = csv;
                    // An empty XLS destination and auto-open turned off leave the CSV file as the
                    // only output.
                    Control<TextBox>(dialog, "XLSDestinationBox").Text = "";
                    Control<CheckBox>(dialog, "AutoopenCheck").Checked = false;
                    Control<Button>(dialog, "OKButton").PerformClick();
                    Assert.Equal(DialogResult.OK, dialog.DialogResult);
                }

                string[] lines = File.ReadAllLines(csv);
                // Exactly the header line and the one product row.
                Assert.Equal(2, lines.Length);
                Assert.StartsWith("\"Категория\";\"Бренд\";\"Наименование\";\"Цена\";\"Артикул\"", lines[0]);
                Assert.StartsWith("\"\";\"Бренд\";\"Шина\";\"\";\"E1\"", lines[1]);
            }
            finally
            {
                project.CloseProject();
                File.Delete(csv);
            }
        }

        /// <summary>
        /// Reads a private instance field by name from the form's runtime type. If no such field
        /// exists, GetField returns null and GetValue throws.
        /// </summary>
        private static T Control<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }
    }
}
