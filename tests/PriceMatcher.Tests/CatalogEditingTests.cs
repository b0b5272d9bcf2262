// Catalog editing on the catalog screen of the main window: rename and delete in the grid and undo, brand rename and delete,
// the links check.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using PriceMatcher.Controls;
using PriceMatcher.Core;
using Xunit;

namespace PriceMatcher.Tests
{
    /// <summary>
    /// Sharing CoreFixture through the xUnit collection makes these tests run one at a time with
    /// the other classes in that collection.
    /// </summary>
    [Collection(CoreCollection.Name)]
    public class CatalogEditingTests
    {
        /// <summary>
        /// Creates and opens a fresh project for each test, so edits in one test never reach
        /// another.
        /// </summary>
        private readonly CoreFixture _fx;

        public CatalogEditingTests(CoreFixture fixture)
        {
            _fx = fixture;
        }

        [Fact]
        public void C2_RenamesAndDeletesProductsInGridAndUndoes()
        {
            Project project = _fx.Open(_fx.CreateProject());
            CatalogProduct product = ControlsTests.NewProduct(project.GetUndefinedBrend().Id, "Coco 100 ml", "CO-100", 100, 1);
            project.AddCatalogProduct(product, false);
            ProjectForm form = OpenForm(project);
            try
            {
                CatalogProductsBox grid = ProgramTests.Get<CatalogProductsBox>(form, "ProductsBox");
                grid.Rows[0].Selected = true;
                // RenameSelectedProduct opens the name cell for editing. Setting the editing
                // control's text and calling EndEdit commits the new name to the project.
                grid.RenameSelectedProduct();
                grid.EditingControl.Text = "Coco Mademoiselle";
                grid.EndEdit();
                Assert.Equal("Coco Mademoiselle", project.GetCatalogProduct(product.Id).Name);
                // After the commit the name column goes back to read-only, so a name can only be
                // edited through the rename command.
                Assert.True(grid.Columns["NameColumn"].ReadOnly);

                ToolStripButton undo = ProgramTests.Get<ToolStripButton>(form, "UndoButton");
                // The undo button's state is refreshed by the timer's tick, so the test calls the
                // handler directly instead of waiting for the timer.
                ProgramTests.Call(form, "UndoTimer_Tick", null, EventArgs.Empty);
                Assert.True(undo.Enabled);
                // Undo restores the old name. After the next tick the button is off again because
                // nothing is left to undo.
                undo.PerformClick();
                ProgramTests.Call(form, "UndoTimer_Tick", null, EventArgs.Empty);
                Assert.Equal("Coco 100 ml", project.GetCatalogProduct(product.Id).Name);
                Assert.False(undo.Enabled);

                // The product with a photo and its variant deleted together, then undone: both come back, the photo too.
                CatalogProduct variant = ControlsTests.NewProduct(product.BrendId, "Coco 50 ml", "CO-50", 60, 1);
                variant.ParentArticle = product.Article;
                project.AddCatalogProduct(variant, false);
                // A 120×80 photo is set so the test can check that the photo comes back with the
                // product after undo.
                project.SetCatalogProductPhoto(product, new FENVINEX.Basement.ImageContainer(new Bitmap(120, 80), ImageFormat.Png));
                // Refreshes the catalog so the grid holds both rows before SelectAll.
                ProgramTests.Call(form, "RefreshCatalog");
                grid.SelectAll();
                ControlsTests.Modal.Run(() => ProgramTests.Call(form, "DeleteProductButton_Click", null, EventArgs.Empty), f => f.DialogResult = DialogResult.Yes);
                Assert.Equal(0, grid.Rows.Count);
                // The tick enables the undo button; PerformClick has no effect on a disabled item.
                ProgramTests.Call(form, "UndoTimer_Tick", null, EventArgs.Empty);
                undo.PerformClick();
                Assert.Equal(2, grid.Rows.Count);
                Assert.NotNull(project.GetCatalogProduct(variant.Id));
                Assert.Equal(new Size(120, 80), project.GetCatalogProduct(product.Id).Photo?.Size);
            }
            finally
            {
                Close(form);
            }
        }

        [Fact]
        public void C2_PublishClickOnOneOfSeveralSelectedRowsMarksEachOfThem()
        {
            Project project = _fx.Open(_fx.CreateProject());
            foreach (string article in new[] { "CO-1", "CO-2", "CO-3" })
                project.AddCatalogProduct(ControlsTests.NewProduct(project.GetUndefinedBrend().Id, "Coco " + article, article, 100, 1), false);
            ProjectForm form = OpenForm(project);
            try
            {
                CatalogProductsBox grid = ProgramTests.Get<CatalogProductsBox>(form, "ProductsBox");
                // The column is looked up by name, so the test does not depend on the column
                // order.
                int column = grid.Columns["PublishFlagColumn"].Index;
                // The first and the last row selected, the first one's check box clicked: both rows show the new flag.
                grid.Rows[0].Selected = true;
                grid.Rows[2].Selected = true;
                // Flipping the current value makes the test work whatever the flag's initial value
                // is.
                bool publish = !(bool)grid.Rows[0].Cells[column].Value;
                grid.Rows[0].Cells[column].Value = publish;
                // Row 2 was never edited directly, yet it must show the same value as row 0.
                Assert.Equal(new[] { publish, publish }, new[] { 0, 2 }.Select(row => (bool)grid.Rows[row].Cells[column].Value));
            }
            finally
            {
                Close(form);
            }
        }

        [Fact]
        public void C2_ClearColumnUnchecksFlagCellsSoAClickThenSavesTheFlag()
        {
            Project project = _fx.Open(_fx.CreateProject());
            foreach (string article in new[] { "CO-1", "CO-2" })
                project.AddCatalogProduct(ControlsTests.NewProduct(project.GetUndefinedBrend().Id, "Coco " + article, article, 100, 1), false);
            ProjectForm form = OpenForm(project);
            try
            {
                CatalogProductsBox grid = ProgramTests.Get<CatalogProductsBox>(form, "ProductsBox");
                int column = grid.Columns["PublishFlagColumn"].Index;
                // The grid's window made as on the shown main window (that makes the first cell current).
                IntPtr handle = grid.Handle;
                grid.Rows[0].Cells[column].Value = true;
                // A click on the flag column's header selects the whole column; «Очистить столбец» from its menu clears it.
                Action<int> clickHeader = index => typeof(DataGridView).GetMethod("OnColumnHeaderMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(index, -1, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)) });
                clickHeader(column);
                // Showing the menu once lets it set its items' visibility for a column selection.
                // Item 1, the clear command, must be visible, and the menu is closed before the
                // item is clicked.
                grid.ContextMenuStrip.Show(grid, 5, 5);
                ToolStripItem clear = grid.ContextMenuStrip.Items[1];
                Assert.True(clear.Visible);
                grid.ContextMenuStrip.Close();
                ControlsTests.Modal.Run(() => clear.PerformClick(), f => f.DialogResult = DialogResult.Yes);
                // Every row must now hold false, including row 0, which was set to true before.
                Assert.All(grid.Rows.Cast<DataGridViewRow>(), row => Assert.Equal(false, row.Cells[column].Value));

                // The first row's check box clicked afterwards: its flag is read and saved.
                grid.Rows[0].Selected = true;
                // The content-click handler is invoked directly. The flag saved for CO-1 must
                // match the cleared cell's false value.
                typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid,
                    new object[] { new DataGridViewCellEventArgs(column, 0) });
                Assert.Equal(ProductPublishParser.BuildProductPublish(false), project.GetCatalogProduct("CO-1").ProductPublish);

                // An image flag column cleared the same way shows the blank image.
                column = grid.Columns["ExistsColumn"].Index;
                clickHeader(column);
                ControlsTests.Modal.Run(() => clear.PerformClick(), f => f.DialogResult = DialogResult.Yes);
                Assert.IsAssignableFrom<System.Drawing.Image>(grid.Rows[0].Cells[column].FormattedValue);
            }
            finally
            {
                Close(form);
            }
        }

        [Fact]
        public void C2_PhotoDraggedFromBrowserKeepsFormatOfAddressPathNotOfQuery()
        {
            Project project = _fx.Open(_fx.CreateProject());
            CatalogProduct product = ControlsTests.NewProduct(project.GetUndefinedBrend().Id, "Coco 100 ml", "CO-100", 100, 1);
            project.AddCatalogProduct(product, false);
            byte[] png;
            using (MemoryStream stream = new MemoryStream())
            {
                new Bitmap(4, 4).Save(stream, ImageFormat.Png);
                png = stream.ToArray();
            }
            // A free port keeps this listener from clashing with other listeners on the machine.
            string prefix = string.Format("http://127.0.0.1:{0}/", ExternalDataTests.FreePort());
            using (HttpListener listener = new HttpListener())
            using (ProductPhotoDialog dialog = new ProductPhotoDialog(project, product, false))
            {
                listener.Prefixes.Add(prefix);
                listener.Start();
                // The picture is fetched on the drag's entry and again on its drop.
                Task.Run(() =>
                {
                    // Exactly two requests are answered, one for the drag's entry and one for its
                    // drop. Each gets the same PNG bytes whatever path or query it asks for.
                    for (int i = 0; i < 2; i++)
                    {
                        HttpListenerContext context = listener.GetContext();
                        context.Response.OutputStream.Write(png, 0, png.Length);
                        context.Response.Close();
                    }
                });
                dialog.Show();
                // An image dragged from a browser page: its address has a query naming another file.
                DataObject data = new DataObject();
                // The path ends in .png while the query names a .jpg file.
                data.SetData("text/html", "<img src=\"" + prefix + "img.png?src=cover.jpg\">");
                DragEventArgs drag = new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
                typeof(Control).GetMethod("OnDragEnter", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { drag });
                // OnDragEnter must accept the HTML drag with the Copy effect.
                Assert.Equal(DragDropEffects.Copy, drag.Effect);
                typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { drag });
                // The stored format must be PNG, which matches both the path's extension and the
                // served bytes, not the .jpg named in the query.
                Assert.Equal(ImageFormat.Png, project.GetCatalogProduct(product.Id).PhotoFormat);
            }
            // The project is closed after the dialog and the listener have been disposed.
            project.CloseProject();
        }

        [Fact]
        public void C3_RenamesAndDeletesBrandsChosenOnCatalogScreen()
        {
            Project project = _fx.Open(_fx.CreateProject());
            Brend chanel = project.AddBrend(Guid.NewGuid(), "Chanel");
            Brend dior = project.AddBrend(Guid.NewGuid(), "Dior");
            CatalogProduct product = ControlsTests.NewProduct(dior.Id, "J'adore 30 ml", "JA-30", 100, 1);
            project.AddCatalogProduct(product, false);
            ProjectForm form = OpenForm(project);
            try
            {
                ComboBox brends = ProgramTests.Get<ComboBox>(form, "BrendsBox");
                string refusal = null;
                brends.SelectedItem = "Chanel";
                // The first rename enters a single space. The second handler captures the refusal
                // message and closes it, and the brand keeps its name.
                ControlsTests.Modal.Run(() => brends.ContextMenuStrip.Items[0].PerformClick(),
                    f => { f.Controls.OfType<TextBox>().Single().Text = " "; f.AcceptButton.PerformClick(); },
                    f => { refusal = ControlsTests.Modal.MessageText(f); f.DialogResult = DialogResult.OK; });
                Assert.Equal("Название бренда не может быть пустым.", refusal);
                ControlsTests.Modal.Run(() => brends.ContextMenuStrip.Items[0].PerformClick(),
                    f => { f.Controls.OfType<TextBox>().Single().Text = "Chanel Paris"; f.AcceptButton.PerformClick(); });
                Assert.Equal("Chanel Paris", project.GetBrend(chanel.Id).Name);

                brends.SelectedItem = "Dior";
                // Deleting Dior, confirmed with Yes, also removes its product, and the brand list
                // must drop Dior while it keeps the renamed Chanel Paris.
                ControlsTests.Modal.Run(() => brends.ContextMenuStrip.Items[1].PerformClick(), f => f.DialogResult = DialogResult.Yes);
                Assert.Null(project.GetBrend(dior.Id));
                Assert.Null(project.GetCatalogProduct(product.Id));
                Assert.Contains("Chanel Paris", brends.Items.Cast<string>());
                Assert.DoesNotContain("Dior", brends.Items.Cast<string>());
            }
            finally
            {
                Close(form);
            }
        }

        [Fact]
        public void C6_CheckLinksChartFollowsNewDeviationAndEmptyRecheckHidesLinks()
        {
            Project project = _fx.Open(_fx.CreateProject());
            CatalogProduct parent = ControlsTests.NewProduct(project.GetUndefinedBrend().Id, "Chance", "CH", 0, 0);
            CatalogProduct child = ControlsTests.NewProduct(parent.BrendId, "Chance 50 ml", "CH-50", 0, 0);
            child.ParentArticle = parent.Article;
            project.AddCatalogProduct(parent, false);
            project.AddCatalogProduct(child, false);
            // Two suppliers at 50 and 150 dollars: the cheaper is far below the average, so the check lists the variant.
            foreach (int cost in new[] { 50, 150 })
            {
                Guid dealerId = Guid.NewGuid();
                project.AddDealer(dealerId, "Поставщик " + cost, true, DealerKind.Distributor, true, false, "", "", "", "", false, 0, 0);
                Price price = project.CreatePrice(dealerId, "Прайс " + cost, 0, Currency.Dollar, false, 0, "", "", "", "", 1, false, 0,
                    false, "", false, "", 0, new List<string>(), new List<string>(), new List<string>(), 0);
                // GetRevisionsCount minus 1 is the index of the revision just added, which
                // receives the record. The record is linked to the variant at the point of sale
                // with the empty id.
                project.AddRevision(price.Id);
                project.AddPriceRecord(project.GetRevisionsCount(price.Id) - 1, price, "Chance 50 ml", cost, Currency.Dollar, 1, false);
                project.AddLink(child.Id, project.GetPriceRecords(price.Id).Single().Index, new Dictionary<int, bool>(), new Dictionary<int, bool>(),
                    project.GetPointOfSale(Guid.Empty));
            }

            CheckLinksDialog dialog = new CheckLinksDialog(project, null);
            try
            {
                dialog.Show();
                CatalogProductsBox results = ControlsTests.Find<CatalogProductsBox>(dialog, "ResultsBox");
                // The analysis must list CH-50, and selecting its row shows the panel with its
                // links.
                ControlsTests.Find<Button>(dialog, "AnalyzeButton").PerformClick();
                results.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells["ArticleColumn"].Value) == "CH-50").Selected = true;
                Panel links = ControlsTests.Find<Panel>(dialog, "InvisiblePanel");
                Assert.True(links.Visible);

                // The upper deviation line is drawn with the value just entered (average 10500 roubles, 40 %).
                ControlsTests.Find<NumericUpDown>(dialog, "MaxAvgDifBox").Value = 40;
                Assert.Equal(40, project.MaxPricesAvgDifference);
                Assert.Equal(10500d * 140 / 100, ControlsTests.Find<PriceRecordsChart>(dialog, "LinkedRecordsGraph").GraphPane.CurveList[2].Points[0].Y);

                // A recheck that finds nothing hides the links shown before and leaves «Удалить связи» off.
                ControlsTests.Find<PriceRecordsBox>(dialog, "LinkedRecordsBox").Items[0].Selected = true;
                ControlsTests.Find<NumericUpDown>(dialog, "MaxAvgDifBox").Value = 100;
                ControlsTests.Find<Button>(dialog, "AnalyzeButton").PerformClick();
                Assert.Equal(0, results.Rows.Count);
                Assert.False(links.Visible);
                // The delete-links menu item is read from a private field because it cannot be
                // found by name among the controls.
                Assert.False(((ToolStripMenuItem)typeof(CheckLinksDialog).GetField("_deleteLinksItem", BindingFlags.NonPublic | BindingFlags.Instance)
                    .GetValue(dialog)).Enabled);
            }
            finally
            {
                dialog.Dispose();
                project.CloseProject();
            }
        }

        /// <summary>
        /// The main window with the project opened into it as the program's start does after the login.
        /// </summary>
        private static ProjectForm OpenForm(Project project)
        {
            // The private project field is set through reflection and OnProjectOpened is called,
            // so the main window loads the project without being shown or going through a login.
            ProjectForm form = new ProjectForm();
            typeof(ProjectForm).GetField("_project", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, project);
            ProgramTests.Call(form, "OnProjectOpened");
            return form;
        }

        private static void Close(ProjectForm form)
        {
            // Disconnects the window from its project before disposing of it.
            ProgramTests.Call(form, "Disconnect");
            form.Dispose();
        }
    }
}
