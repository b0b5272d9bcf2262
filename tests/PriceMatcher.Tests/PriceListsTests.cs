/*
 * Drives the price-list part of the program: the real ProjectForm and its dialogs for defining,
 * importing, changing and deleting a price list, plus Project calls for price-file paths and link
 * proposals. The window test answers modal dialogs from a WinForms timer that ticks on the UI
 * thread while those dialogs run their message loops. Queued steps act on the PricesDialog and any
 * other prompt is answered with Yes. Private handlers and fields are reached by name through
 * ProgramTests.Call and reflection.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using PriceMatcher.Core;
using Xunit;

namespace PriceMatcher.Tests
{
    /// <summary>
    /// Supplier price lists from the program: the window «Прайс-листы» (ribbon «Каталог», group «Цены») and
    /// «Загрузить прайс-листы».
    /// </summary>
    [Collection(CoreCollection.Name)]
    public class PriceListsTests
    {
        private readonly CoreFixture _fx;

        public PriceListsTests(CoreFixture fixture)
        {
            _fx = fixture;
        }

        /// <summary>
        /// A price list defined in the window on an .xls (its first import creates it), imported again by the
        /// program's import with its brand depth kept and its stop symbol removed by an empty replacement, its
        /// discount changed, and deleted after the prompt.
        /// </summary>
        [Fact]
        public void C4_DefinesImportsChangesAndDeletesPriceList()
        {
            // The same .xls is defined in the window and imported again later, and it is deleted
            // in finally.
            string xls = Path.Combine(Path.GetTempPath(), "opt" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".xls");
            HSSFWorkbook workbook = new HSSFWorkbook();
            ISheet sheet = workbook.CreateSheet("Прайс");
            sheet.CreateRow(0).CreateCell(0).SetCellValue("Наименование");
            // "Nokia* 3310" checks stop-symbol removal and "LG G3" the stop word "lg". The prices
            // 1000, 2000 and 3000 sit in column B and the quantities in column C.
            string[] names = { "Nokia* 3310", "Samsung A5", "LG G3" };
            for (int i = 0; i < names.Length; i++)
            {
                IRow row = sheet.CreateRow(i + 1);
                row.CreateCell(0).SetCellValue(names[i]);
                row.CreateCell(1).SetCellValue(1000 * (i + 1));
                row.CreateCell(2).SetCellValue(i + 1);
            }
            using (FileStream stream = File.Create(xls)) workbook.Write(stream);

            string db = _fx.CreateProject();
            ProjectForm form = new ProjectForm();
            Queue<Action<Form>> steps = new Queue<Action<Form>>();
            // Set while a queued step runs, so ticks raised inside the step's own modal prompts do
            // not start the next step.
            bool busy = false;
            // A WinForms timer ticks on the UI thread, so it keeps firing while Connect or
            // PricesButton_Click hold the thread in a modal loop.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // Takes the most recently opened form other than the main window as the one to act
                // on.
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != form);
                LoginDialog login = top as LoginDialog;
                if (login != null)
                {
                    login.Server = _fx.Server;
                    login.Login = _fx.Login;
                    login.Database = db;
                    login.Controls.OfType<TextBox>().Single(b => b.UseSystemPasswordChar).Text = _fx.Password;
                    login.Controls.OfType<Button>().First(b => b.Text == "Подключиться").PerformClick();
                }
                else if (top is PricesDialog && !busy && steps.Count > 0)
                {
                    busy = true;
                    Action<Form> step = steps.Dequeue();
                    // BeginInvoke runs the step after the tick returns. This lets a step open its
                    // own prompts, which the timer then answers.
                    top.BeginInvoke((Action)(() => { step(top); busy = false; }));
                }
                else if (top != null && !(top is PricesDialog))
                {
                    // The ampersand is stripped so that "&Yes" matches. A form with no Yes button
                    // is closed instead.
                    Button yes = top.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Yes");
                    if (yes != null) yes.PerformClick(); else top.Close();
                }
            };
            timer.Start();
            try
            {
                // Connect shows the login dialog, which the timer fills with the fixture's server,
                // credentials and the new database.
                ProgramTests.Call(form, "Connect");
                // Reads the project that the form opened, so the test can check the effects of the
                // dialog's actions.
                Project project = Field<Project>(form, "_project");
                Guid dealer = Guid.NewGuid();
                double changedDiscount = 0d;
                project.AddDealer(dealer, "ОптТорг", true, DealerKind.Distributor, true, false, "", "", "", "", false, 0, 0);

                // Steps run in queue order, one per tick, each time a PricesDialog is on top. This
                // first step creates the price list, and the next one closes the dialog so
                // PricesButton_Click can return.
                steps.Enqueue(dialog =>
                {
                    Field<ComboBox>(dialog, "_dealerBox").SelectedItem = "ОптТорг";
                    Field<TextBox>(dialog, "_fileBox").Text = xls;
                    Field<ComboBox>(dialog, "_sheetBox").Text = "Прайс";
                    Field<TextBox>(dialog, "_quantityRangeBox").Text = "C";
                    Field<NumericUpDown>(dialog, "_firstRowBox").Value = 2;
                    Field<NumericUpDown>(dialog, "_discountBox").Value = 5;
                    Field<TextBox>(dialog, "_stopWordsBox").Text = "lg";
                    // The "*" symbol is replaced by an empty string, which gives "Nokia 3310".
                    Field<DataGridView>(dialog, "_stopSymbolsGrid").Rows.Add("*", "");
                    Click(dialog, "&Создать");
                });
                steps.Enqueue(dialog => dialog.Close());
                ProgramTests.Call(form, "PricesButton_Click", null, EventArgs.Empty);

                // The price takes the file's name and path. Its records are 1000 and 2000 less the
                // 5 % discount, 950 and 1900, because the stop word drops "LG G3".
                Price price = project.GetAllPrices(new[] { dealer }).Single();
                Assert.Equal(Path.GetFileNameWithoutExtension(xls), price.Name);
                Assert.Equal(xls, project.GetPriceFile(price.Id).Name);
                Assert.Equal(new[] { 950.0, 1900.0 }, project.GetPriceRecords(price.Id).Select(r => r.Values[0].Price).OrderBy(p => p));

                // Importing again adds a second revision and must keep the brand depth stored on
                // the price.
                ProgramTests.Call(form, "ImportPricesButton_Click", null, EventArgs.Empty);
                Assert.Equal(2, project.GetRevisionsCount(price.Id));
                Assert.Equal(new[] { "Nokia 3310", "Samsung A5" }, project.GetPriceRecords(price.Id).Select(r => r.Name).OrderBy(n => n));
                Assert.Equal(price.AccumulateBrendsMaxDeep, project.GetPrice(price.Id).AccumulateBrendsMaxDeep);

                steps.Enqueue(dialog =>
                {
                    // The discount is read right after the change is applied, before the delete.
                    // Deleting brings up a prompt that the timer answers with Yes.
                    Field<ListView>(dialog, "_pricesBox").Items[0].Selected = true;
                    Field<NumericUpDown>(dialog, "_discountBox").Value = 10;
                    Click(dialog, "&Изменить");
                    changedDiscount = project.GetPrice(price.Id).Discount;
                    Click(dialog, "&Удалить");
                });
                steps.Enqueue(dialog => dialog.Close());
                ProgramTests.Call(form, "PricesButton_Click", null, EventArgs.Empty);
                // A discount of 10 entered in the window is stored as 0.1.
                Assert.Equal(0.1, changedDiscount, 6);
                Assert.Empty(project.GetAllPrices(null));
                Assert.Equal(0, project.GetPriceRecords(price.Id).ItemsCount);
            }
            finally
            {
                timer.Dispose();
                form.Dispose();
                // Releases pooled connections the form opened, because the form is disposed
                // without closing its project here.
                SqlConnection.ClearAllPools();
                File.Delete(xls);
            }
        }

        /// <summary>
        /// With an import folder set, a price list's file on a network share outside it keeps its path as it was given.
        /// </summary>
        [Fact]
        public void C4_PriceFileOnANetworkShareKeepsItsPath()
        {
            Project project = _fx.Open(_fx.CreateProject());
            try
            {
                // The import folder is the temp folder, and the UNC path lies outside it.
                project.SetPriceImportFolder(Path.GetTempPath());
                Guid dealer = Guid.NewGuid();
                project.AddDealer(dealer, "ОптТорг", true, DealerKind.Distributor, true, false, "", "", "", "", false, 0, 0);
                Price price = project.CreatePrice(dealer, "Прайс", 0, Currency.Ruble, false, 0, "", "", "", "", 1, false, 0,
                    false, "", false, "", 0, new List<string>(), new List<string>(), new List<string>(), 0);
                project.SetPriceFileInfo(price.Id, new PriceFile(@"\\server\prices\price.xls", DateTime.Today, new[] { "Прайс" }));
                Assert.Equal(@"\\server\prices\price.xls", project.GetPriceFile(price.Id).Name);
            }
            finally
            {
                project.CloseProject();
            }
        }

        /// <summary>
        /// A Chanel variant whose own and parent names («50 ml», «No 5») lack the brand is proposed a link to the supplier's
        /// line «Chanel No 5 50 ml».
        /// </summary>
        [Fact]
        public void C6_ProposesLinkToALineThatNamesTheBrand()
        {
            Project project = _fx.Open(_fx.CreateProject());
            try
            {
                Brend brend = project.AddBrend(Guid.NewGuid(), "Chanel");
                // The parent "No 5" (article A1) and the variant "50 ml" (parent A1) both lack the
                // word Chanel, which comes only from the brand.
                foreach (string[] p in new[] { new[] { "No 5", "A1", "" }, new[] { "50 ml", "A1-50", "A1" } })
                    project.AddCatalogProduct(new CatalogProduct(Guid.NewGuid(), brend.Id, p[0], 0, -1, null, 1, null, null, null, false, p[1], p[2],
                        Guid.Empty, "", "", "", "", CatalogProductState.None, false, false, 0, false, true), false);
                Guid dealer = Guid.NewGuid();
                project.AddDealer(dealer, "ОптТорг", true, DealerKind.Distributor, true, false, "", "", "", "", false, 0, 0);
                Price price = project.CreatePrice(dealer, "Прайс", 0, Currency.Ruble, false, 0, "", "", "", "", 1, false, 0,
                    false, "", false, "", 0, new List<string>(), new List<string>(), new List<string>(), 0);
                project.AddRevision(price.Id);
                // The record goes into the last revision, index count - 1.
                project.AddPriceRecord(project.GetRevisionsCount(price.Id) - 1, price, "Chanel No 5 50 ml", 700, Currency.Ruble, 1, false);
                // Each proposal pairs a catalog product with the matching records. Only the
                // variant is expected to get exactly one match.
                Assert.Equal(new[] { "50 ml" }, project.ProposeLinks(brend.Id).Where(x => x.Value.ItemsCount == 1).Select(x => x.Key.Name));
            }
            finally
            {
                project.CloseProject();
            }
        }

        private static void Click(Form dialog, string caption)
        {
            // The caption must match exactly, ampersand included. Single throws if there is no
            // such button or more than one.
            dialog.Controls.OfType<Button>().Single(b => b.Text == caption).PerformClick();
        }

        private static T Field<T>(object owner, string field)
        {
            // Reads a private instance field by name. A missing name makes GetField return null,
            // and the call then throws NullReferenceException.
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }
    }
}
