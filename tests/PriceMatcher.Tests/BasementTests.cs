/*
 * Unit tests that pin down the FENVINEX.Basement helpers and FENVINEX.Components controls the
 * program relies on: JSON round trips of NamedList, registry storage through RegistryEx and
 * FormRestorer, NamedHierarchy lookup, sorting, blocking and walking, fuzzy string similarity,
 * phone formatting, and the typed sorting and type-to-find search of SortableListView and
 * CustomizedDataGrid. Each test builds its own data. The registry and window tests write under a
 * key named by a fresh GUID and remove it at the end. The control tests subclass the controls only
 * to reach their protected key-press and header-click handlers, and they show a host form first so
 * the controls have a window.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using FENVINEX.Basement;
using FENVINEX.Basement.FuzzyStrings;
using FENVINEX.Components;
using Xunit;
using Assert = Xunit.Assert;

namespace PriceMatcher.Tests
{
    /// <summary>
    /// Rules of FENVINEX.Basement that the program's jobs rest on.
    /// </summary>
    public class BasementTests
    {
        #region JSON (every web shop request)

        [Fact]
        public void Json_BuiltFromNamedListParsesBack()
        {
            // The request mixes Cyrillic text, an ampersand and a percent sign with a number, a
            // nested object and an array of objects, so one round trip covers escaping and both
            // kinds of nesting.
            var inner = new NamedList { { "city", "Москва" } };
            var item1 = new NamedList { { "id", "1" } };
            var item2 = new NamedList { { "id", "2" } };
            var request = new NamedList
            {
                { "name", "Шина R15 & диск 50%" },
                { "count", 42 },
                { "address", inner },
                { "items", new List<INamedList> { item1, item2 } },
            };

            // ParseJSON returns a list of top-level objects, and the single object built here must
            // come back as one entry.
            List<INamedList> parsed = StringsProcessing.ParseJSON(request.BuildJSON());

            Assert.Single(parsed);
            Assert.Equal("Шина R15 & диск 50%", parsed[0].GetValue("name"));
            // The integer 42 is read back as the string "42", so parsed scalar values are compared
            // as strings.
            Assert.Equal("42", parsed[0].GetValue("count"));
            // A nested object comes back as an INamedList and an array as a List<INamedList>;
            // these casts throw if the parser returns any other type.
            Assert.Equal("Москва", ((INamedList)parsed[0].GetValue("address")).GetValue("city"));
            var items = (List<INamedList>)parsed[0].GetValue("items");
            Assert.Equal(new[] { "1", "2" }, items.Select(i => (string)i.GetValue("id")));
        }

        [Fact]
        public void Json_LineBreaksAndTabsAreEscaped()
        {
            var request = new NamedList { { "comment", "line1\nline2\tend\r" } };

            // Each control character must become a two-character escape (\n, \t, \r) inside the
            // quoted value.
            Assert.Equal("{\"comment\":\"line1\\nline2\\tend\\r\"}", request.BuildJSON());
        }

        #endregion

        #region Registry (window states, export settings)

        [Fact]
        public void Registry_WritesAndReadsBack()
        {
            var registry = new RegistryEx();
            // A random key under Tests\ keeps repeated or parallel runs from reading each other's
            // values.
            string path = @"Tests\" + Guid.NewGuid().ToString("N");

            registry.SaveRegistryString(path, "text", "значение");
            registry.SaveRegistryInt(path, "number", 17);
            registry.SaveRegistryBool(path, "flag", true);

            // A second RegistryEx instance reads the values, so they must come from storage and
            // not from state held by the writer.
            var reread = new RegistryEx();
            Assert.Equal("значение", reread.ReadRegistryString(path, "text", "нет"));
            Assert.Equal(17, reread.ReadRegistryInt(path, "number", -1));
            Assert.True(reread.ReadRegistryBool(path, "flag", false));
            // A value name that was never written returns the supplied default.
            Assert.Equal(-1, reread.ReadRegistryInt(path, "missing", -1));
            // The order of the returned names is not relied on, so they are sorted before the
            // comparison.
            Assert.Equal(new[] { "flag", "number", "text" }, reread.GetRegistryKeys(path).OrderBy(k => k));

            reread.RemoveRegistry(path);
            // After RemoveRegistry the key is gone, so HasRegistry is false and the read falls
            // back to its default.
            Assert.False(reread.HasRegistry(path, "text"));
            Assert.Equal("нет", reread.ReadRegistryString(path, "text", "нет"));
        }

        [Fact]
        public void Window_SavedMinimizedIsRestoredNormal()
        {
            string name = "Test" + Guid.NewGuid().ToString("N");
            var bounds = new System.Drawing.Rectangle(50, 60, 400, 300);
            // The bounds are set in Manual start position before the window is minimized, and
            // saving happens in that minimized state.
            using (var minimized = new Form { Name = name, StartPosition = FormStartPosition.Manual, Bounds = bounds, WindowState = FormWindowState.Minimized })
            {
                FormRestorer.Save(minimized);
            }

            using (var reopened = new Form { Name = name, StartPosition = FormStartPosition.Manual })
            {
                FormRestorer.Load(reopened);
                // FormRestorer.Load must bring the window back as Normal, not Minimized, with the
                // bounds it had before it was minimized.
                Assert.Equal(FormWindowState.Normal, reopened.WindowState);
                Assert.Equal(bounds, reopened.Bounds);
            }
            // Removes the key that FormRestorer wrote for this form name.
            new RegistryEx().RemoveRegistry(@"WindowsStates\" + name);
        }

        #endregion

        #region Hierarchies (catalog, brands, points of sale)

        /// <summary>
        /// A minimal named node whose only addition is setting its name.
        /// </summary>
        private sealed class Item : NamedHierarchy<Item>
        {
            public Item(string name)
            {
                SetName(name);
            }
        }

        /// <summary>
        /// A bare UniqueChild, used for the unnamed Hierarchy&lt;T&gt; case.
        /// </summary>
        private sealed class Plain : UniqueChild
        {
        }

        [Fact]
        public void Hierarchy_AddsFindsAndRemoves()
        {
            var root = new Item("root");
            var brand = new Item("Brand");
            var tyre = new Item("Tyre");
            root.Add(brand);
            brand.Add(tyre);
            root.Add(new Item("Alpha"));

            Assert.Same(brand, root.GetFirstItemByName("Brand"));
            // The second argument makes the search recursive. Tyre is a grandchild of root, so the
            // call without it returns null.
            Assert.Same(tyre, root.GetItemById(tyre.Id, true));
            Assert.Null(root.GetItemById(tyre.Id));
            Assert.Same(tyre, root.GetItemsByName("Tyre", true).GetItemByPosition(0));
            // FullName joins the names from the root down with dots.
            Assert.Equal("root.Brand.Tyre", tyre.FullName);

            // Alpha was added last, so after the recursive sort it must come first.
            root.QuickSort(CultureInfo.InvariantCulture, CompareOptions.None, true);
            Assert.Equal("Alpha", root.GetItemByPosition(0).Name);

            // Each expected value equals the number of children left afterwards: root keeps Brand,
            // and brand keeps none.
            Assert.Equal(1, root.DeleteByName("Alpha"));
            Assert.Equal(0, brand.DeleteById(tyre.Id));
            Assert.False(root.Contains(tyre, true));
        }

        [Fact]
        public void Hierarchy_BlockedAndModifiedDuringWalkThrow()
        {
            var root = new Item("root");
            root.Add(new Item("a"));
            root.Add(new Item("b"));

            root.ResetIterator();
            // The walk has started. Adding a child now makes the next step throw
            // HierarchyModifiedException instead of continuing over a changed list.
            Assert.Equal("a", root.NextItem.Name);
            root.Add(new Item("c"));
            Assert.Throws<HierarchyModifiedException>(() => root.NextItem);

            // Once blocked, both Add and DeleteByName throw HierarchyBlockedException, and the
            // count stays at 3 (a, b and c, with c added before blocking).
            root.Block();
            FENVINEXException blocked = Assert.Throws<HierarchyBlockedException>(() => root.Add(new Item("d")));
            Assert.False(string.IsNullOrEmpty(blocked.Message));
            Assert.Throws<HierarchyBlockedException>(() => root.DeleteByName("a"));
            Assert.Equal(3, root.ItemsCount);
        }

        [Fact]
        public void Hierarchy_WalkFromRootReachesNestedItems()
        {
            var root = new Item("root");
            var brand = new Item("Brand");
            root.Add(new Item("a"));
            root.Add(brand);
            brand.Add(new Item("b"));
            root.Add(new Item("c"));

            var walked = new List<string>();
            root.ResetIterator();
            // NextItem returns null when the walk is over.
            for (Item item = root.NextItem; item != null; item = root.NextItem)
                walked.Add(item.Name);

            // The walk is depth-first pre-order: Brand's child b comes before Brand's next sibling
            // c.
            Assert.Equal(new[] { "a", "Brand", "b", "c" }, walked);

            var plain = new Hierarchy<Plain>();
            plain.Add(new Plain());
            plain.Add(new Plain());
            Assert.Equal(2, plain.LeafsCount);
        }

        #endregion

        #region Fuzzy similarity (automatic link proposal)

        [Fact]
        public void Fuzzy_SimilarityOfNames()
        {
            // Identical strings give a Dice coefficient of 1, and strings with no shared character
            // pairs give 0. Kitten to sitting is 3 edits (k→s, e→i, inserted g). With false, a
            // difference only in case counts as 0 edits.
            Assert.Equal(1.0, "Pirelli P Zero".DiceCoefficient("Pirelli P Zero"));
            Assert.Equal(0.0, "ab".DiceCoefficient("xy"));
            Assert.Equal(3, "kitten".LevenshteinDistance("sitting", true));
            Assert.Equal(0, "ШИНА".LevenshteinDistance("шина", false));

            // A doubled space and a hyphen in place of a space still count as the same sentence; a
            // different brand and model does not.
            Assert.True(StringsProcessing.AreSimilarSentences("Pirelli P Zero 225/45 R17", "Pirelli  P-Zero 225/45 R17"));
            Assert.False(StringsProcessing.AreSimilarSentences("Pirelli P Zero 225/45 R17", "Michelin Pilot Sport 3"));
        }

        #endregion

        #region Phones (clients, print forms)

        [Fact]
        public void Phone_FourteenDigitsKeepTheWholeCityCode()
        {
            // There are 14 digits: country 49, a five-digit city code 30901 that is kept whole,
            // and the subscriber number 8201234 grouped as 820-12-34.
            Assert.Equal("+49(30901)820-12-34", StringsProcessing.ProcessPhone("+49 30901 820 12 34"));
        }

        #endregion

        #region Lists (price records, client orders, catalog)

        private sealed class TestListView : SortableListView
        {
            /// <summary>
            /// Feeds characters one by one through the protected OnKeyPress, the way typing would.
            /// </summary>
            public void Type(string text)
            {
                foreach (char c in text)
                {
                    OnKeyPress(new KeyPressEventArgs(c));
                }
            }
        }

        private sealed class TestGrid : CustomizedDataGrid
        {
            public void ClickHeader(int column)
            {
                // Row index -1 addresses the header row. The event is a single left click.
                OnColumnHeaderMouseClick(new DataGridViewCellMouseEventArgs(column, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            }

            public void Type(string text)
            {
                foreach (char c in text)
                {
                    OnKeyPress(new KeyPressEventArgs(c));
                }
            }
        }

        [Fact]
        public void List_SortsByTypedColumnsAndFindsTypedText()
        {
            using (var form = new Form())
            using (var list = new TestListView { View = View.Details })
            {
                list.Columns.Add("nameColumn", "Имя");
                list.Columns.Add("costColumn", "Цена");
                list.Columns.Add("dateColumn", "Дата");
                // The dates are written in the current UI culture, so the test does not depend on
                // a fixed date format.
                string date1 = new DateTime(2024, 3, 5).ToString(CultureInfo.CurrentUICulture);
                string date2 = new DateTime(2023, 12, 31).ToString(CultureInfo.CurrentUICulture);
                list.Items.Add(new ListViewItem(new[] { "Бета", "10,5$", date1 }));
                list.Items.Add(new ListViewItem(new[] { "альфа", "9$", date2 }));
                list.Items.Add(new ListViewItem(new[] { "Гамма", "-3", date1 }));
                // Column 1 sorts as numbers and column 2 as dates, while column 0 keeps text
                // sorting.
                list.IntegerColumns = new List<int> { 1 };
                list.DateTimeColumns = new List<int> { 2 };
                list.DefaultSearchField = "nameColumn";
                form.Controls.Add(list);
                // The form is shown so that the list has a window, which selection by typing
                // needs.
                form.Show();

                // Ascending numeric order reads -3, 9 and 10,5 despite the "$" and the comma
                // decimal; plain text order would put "10,5$" before "9$".
                list.SortColumn(1, ThreeState.True);
                Assert.Equal(new[] { "-3", "9$", "10,5$" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));

                // Descending by date puts the earlier date, альфа's row, last.
                list.SortColumn(2, ThreeState.False);
                Assert.Equal("альфа", list.Items[2].Text);

                // Lower-case "альфа" sorts before "Бета", so the text comparison ignores case; an
                // ordinal comparison would put upper-case Б first.
                list.SortColumn(0, ThreeState.True);
                Assert.Equal(new[] { "альфа", "Бета", "Гамма" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));

                // Typing lower-case "гам" selects "Гамма" in the default search column, so the
                // match ignores case.
                list.Type("гам");
                Assert.Equal(new[] { "Гамма" }, list.SelectedItems.Cast<ListViewItem>().Select(i => i.Text));
            }
        }

        [Fact]
        public void Grid_SelectsColumnByHeaderAndFindsTypedText()
        {
            using (var form = new Form())
            using (var grid = new TestGrid { ReadOnly = true, SelectionMode = DataGridViewSelectionMode.FullRowSelect })
            {
                grid.Columns.Add("brandColumn", "Бренд");
                grid.Columns.Add("nameColumn", "Название");
                // Column 1 cannot sort, and a click on its header must select the whole column
                // with no current row.
                grid.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                grid.Rows.Add("Pirelli", "P Zero");
                grid.Rows.Add("Michelin", "Pilot Sport");
                grid.DefaultSearchField = "nameColumn";
                form.Controls.Add(grid);
                form.Show();

                grid.ClickHeader(1);
                Assert.Equal(1, grid.SelectedColumnIndex);
                Assert.Equal(-1, grid.SelectedRowIndex);

                // The typed text is searched in nameColumn, and "Pilot Sport" in row 1 is found
                // and selected.
                grid.Type("pil");
                Assert.Equal(1, grid.SelectedRowIndex);
                Assert.True(grid.Rows[1].Selected);
            }
        }

        #endregion
    }
}
