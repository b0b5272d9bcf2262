// Catalog editing on the catalog screen of the main window: rename and delete in the grid and undo (C2), brand rename and delete (C3).
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PriceMatcher.Controls;
using PriceMatcher.Core;
using Xunit;

namespace PriceMatcher.Tests
{
    [Collection(CoreCollection.Name)]
    public class CatalogEditingTests
    {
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
                grid.RenameSelectedProduct();
                grid.EditingControl.Text = "Coco Mademoiselle";
                grid.EndEdit();
                Assert.Equal("Coco Mademoiselle", project.GetCatalogProduct(product.Id).Name);
                Assert.True(grid.Columns["NameColumn"].ReadOnly);

                ToolStripButton undo = ProgramTests.Get<ToolStripButton>(form, "UndoButton");
                ProgramTests.Call(form, "UndoTimer_Tick", null, EventArgs.Empty);
                Assert.True(undo.Enabled);
                undo.PerformClick();
                ProgramTests.Call(form, "UndoTimer_Tick", null, EventArgs.Empty);
                Assert.Equal("Coco 100 ml", project.GetCatalogProduct(product.Id).Name);
                Assert.False(undo.Enabled);

                // The product with a photo and its variant deleted together, then undone: both come back, the photo too.
                CatalogProduct variant = ControlsTests.NewProduct(product.BrendId, "Coco 50 ml", "CO-50", 60, 1);
                variant.ParentArticle = product.Article;
                project.AddCatalogProduct(variant, false);
                project.SetCatalogProductPhoto(product, new FENVINEX.Basement.ImageContainer(new Bitmap(120, 80), ImageFormat.Png));
                ProgramTests.Call(form, "RefreshCatalog");
                grid.SelectAll();
                ControlsTests.Modal.Run(() => ProgramTests.Call(form, "DeleteProductButton_Click", null, EventArgs.Empty), f => f.DialogResult = DialogResult.Yes);
                Assert.Equal(0, grid.Rows.Count);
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
                int column = grid.Columns["PublishFlagColumn"].Index;
                // The first and the last row selected, the first one's check box clicked: both rows show the new flag.
                grid.Rows[0].Selected = true;
                grid.Rows[2].Selected = true;
                bool publish = !(bool)grid.Rows[0].Cells[column].Value;
                grid.Rows[0].Cells[column].Value = publish;
                Assert.Equal(new[] { publish, publish }, new[] { 0, 2 }.Select(row => (bool)grid.Rows[row].Cells[column].Value));
            }
            finally
            {
                Close(form);
            }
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
                ControlsTests.Modal.Run(() => brends.ContextMenuStrip.Items[0].PerformClick(),
                    f => { f.Controls.OfType<TextBox>().Single().Text = " "; f.AcceptButton.PerformClick(); },
                    f => { refusal = ControlsTests.Modal.MessageText(f); f.DialogResult = DialogResult.OK; });
                Assert.Equal("Название бренда не может быть пустым.", refusal);
                ControlsTests.Modal.Run(() => brends.ContextMenuStrip.Items[0].PerformClick(),
                    f => { f.Controls.OfType<TextBox>().Single().Text = "Chanel Paris"; f.AcceptButton.PerformClick(); });
                Assert.Equal("Chanel Paris", project.GetBrend(chanel.Id).Name);

                brends.SelectedItem = "Dior";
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

        /// <summary>
        /// The main window with the project opened into it as the program's start does after the login.
        /// </summary>
        private static ProjectForm OpenForm(Project project)
        {
            ProjectForm form = new ProjectForm();
            typeof(ProjectForm).GetField("_project", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, project);
            ProgramTests.Call(form, "OnProjectOpened");
            return form;
        }

        private static void Close(ProjectForm form)
        {
            ProgramTests.Call(form, "Disconnect");
            form.Dispose();
        }
    }
}
