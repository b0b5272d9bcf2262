// Catalog import through the program's catalog import window: a CSV file read, its columns mapped in the window, the catalog loaded.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using PriceMatcher.Core;
using Xunit;

namespace PriceMatcher.Tests
{
    /// <summary>
    /// Joining the same xUnit collection makes xUnit inject the shared CoreFixture and keeps these
    /// tests from running in parallel with the collection's other tests.
    /// </summary>
    [Collection(CoreCollection.Name)]
    public class CatalogImportTests
    {
        /// <summary>
        /// Creates and opens the throwaway project databases the test works on.
        /// </summary>
        private readonly CoreFixture _fx;

        public CatalogImportTests(CoreFixture fx)
        {
            _fx = fx;
        }

        /// <summary>
        /// The window fills its column lists from the file's header, a column is mapped by choosing it, the import
        /// adds a new product, updates the existing one and shows the rejected record in ImportErrorRecordsDialog.
        /// </summary>
        [Fact]
        public void C5_CatalogImportDialogImportsCsv()
        {
            // A unique name in the temp folder keeps repeated or concurrent runs from sharing a
            // file; the finally block deletes it.
            string csv = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
            // Semicolon-separated rows: K1 quotes a name that contains the separator and writes
            // its price with a decimal comma (expected back as 4500.5), K2's price "нет" is not a
            // number, K3 is new and K4 already exists.
            File.WriteAllLines(csv, new[] { "Артикул;Бренд;Наименование;Цена;Раздел", "K1;Nokian;\"Шина; 205/55\";4500,5;Шины",
                "K2;Replay;Диск;нет;Диски", "K3;Replay;Диск 16;3100;Диски", "K4;Replay;Диск 17;3200;Диски" }, Encoding.UTF8);
            Project project = _fx.Open(_fx.CreateProject());
            // K1 starts as "Шина" at 4000 under Nokian, so the import must overwrite its name and
            // price rather than add a second K1.
            project.AddCatalogProduct(new CatalogProduct(Guid.NewGuid(), project.AddBrend(Guid.NewGuid(), "Nokian").Id, "Шина", 4000, -1, null, 1,
                "", null, null, true, "K1", "", Guid.Empty, "", "", "", "", CatalogProductState.Undefined, false, false, -1, true, true), false);
            // Differs from its row only in brand and category.
            project.AddCatalogProduct(new CatalogProduct(Guid.NewGuid(), project.GetCatalogProduct("K1").BrendId, "Диск 17", 3200, -1, null, 100,
                "", null, null, true, "K4", "", Guid.Empty, "", "", "", "", CatalogProductState.Undefined, false, false, -1, true, true), false);
            // Receives the text of the second sub-item of every row the error dialog lists.
            List<string> errors = new List<string>();
            // A Windows Forms timer ticks on the UI message loop, so its handler can still reach
            // the error dialog while the import click below has not returned.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                ImportErrorRecordsDialog shown = Application.OpenForms.OfType<ImportErrorRecordsDialog>().FirstOrDefault();
                // Every 200 ms the handler looks for the dialog and does nothing until it is open.
                if (shown == null) return;
                errors.AddRange(Control<ListView>(shown, "ErrorsBox").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
                // Closing the dialog lets the import run to its end and the click return.
                shown.Close();
            };
            try
            {
                using (var dialog = new CatalogImportDialog(project))
                {
                    // Show rather than ShowDialog keeps the test on this thread, so it can set
                    // controls and click the button itself.
                    dialog.Show();
                    // Setting the path makes the window read the header line, which fills the
                    // column lists asserted next; the leading empty item leaves a field unmapped.
                    Control<TextBox>(dialog, "FileBox").Text = csv;
                    ComboBox category = Control<ComboBox>(dialog, "CategoryBox");
                    Assert.Equal(new[] { "", "Артикул", "Бренд", "Наименование", "Цена", "Раздел" }, category.Items.Cast<string>());
                    Assert.Equal("Наименование", Control<ComboBox>(dialog, "NameBox").SelectedItem);
                    category.SelectedItem = "Раздел";
                    // Started just before the click, so the timer is watching only while the
                    // import runs.
                    timer.Start();
                    Control<Button>(dialog, "ImportButton").PerformClick();
                    // The window still closes with OK even though one record was rejected.
                    Assert.Equal(DialogResult.OK, dialog.DialogResult);
                }

                CatalogProduct product = project.GetCatalogProduct("K1");
                // The quoted semicolon stays in the name, "4500,5" is read as 4500.5 and the
                // category is taken from the mapped Раздел column.
                Assert.Equal(new object[] { "Шина; 205/55", 4500.5, "Шины" }, new object[] { product.Name, product.Price,
                    project.GetCategoryName(product.CategoryId) });
                product = project.GetCatalogProduct("K3");
                Assert.Equal(new object[] { "Диск 16", 3100.0, "Replay", "Диски" }, new object[] { product.Name, product.Price,
                    project.GetBrend(product.BrendId).Name, project.GetCategoryName(product.CategoryId) });
                product = project.GetCatalogProduct("K4");
                Assert.Equal(new[] { "Replay", "Диски" }, new[] { project.GetBrend(product.BrendId).Name, project.GetCategoryName(product.CategoryId) });
                // K2 is not imported because its price is not a number.
                Assert.Null(project.GetCatalogProduct("K2"));
                // Single requires exactly one rejected record, and its text joins the row's fields
                // with "; ".
                Assert.Contains("K2; Replay; Диск; нет; Диски", Assert.Single(errors));
            }
            finally
            {
                timer.Dispose();
                project.CloseProject();
                File.Delete(csv);
            }
        }

        /// <summary>
        /// Reads a private instance field of the window by name; GetField returns null for a wrong
        /// name, so GetValue then throws.
        /// </summary>
        private static T Control<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }
    }
}
