// Stand-in for the commercial DevComponents DotNetBar suite, with only what PriceMatcher uses: ribbon form, ribbon, bars, backstage.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Form that hosts a ribbon; a standard Form here.</summary>
    public class RibbonForm : Form
    {
    }

    /// <summary>Panel of a ribbon tab, shown while its tab is selected.</summary>
    public class RibbonPanel : PanelEx
    {
    }

    /// <summary>Contextual group of ribbon tabs: its tabs are tinted with its colour and carry its title as tooltip.</summary>
    public class RibbonTabItemGroup : Component
    {
        public string Name { get; set; }

        public string GroupTitle { get; set; }

        public eRibbonTabGroupColor Color { get; set; }

        public ElementStyle Style { get; } = new ElementStyle();

        internal Color TintColor
        {
            get
            {
                switch (Color)
                {
                    case eRibbonTabGroupColor.Green:
                        return System.Drawing.Color.FromArgb(214, 236, 200);
                    case eRibbonTabGroupColor.Orange:
                        return System.Drawing.Color.FromArgb(253, 224, 190);
                    case eRibbonTabGroupColor.Pink:
                        return System.Drawing.Color.FromArgb(246, 208, 226);
                    default:
                        return Style.BackColor.IsEmpty ? SystemColors.Control : Style.BackColor;
                }
            }
        }
    }

    /// <summary>Contextual tab groups of a ribbon.</summary>
    public class RibbonTabItemGroupCollection : Collection<RibbonTabItemGroup>
    {
        public void AddRange(RibbonTabItemGroup[] groups)
        {
            foreach (RibbonTabItemGroup group in groups)
            {
                Add(group);
            }
        }
    }

    /// <summary>Tab of a ribbon: selecting it (a click, Select(), or Checked = true) shows its Panel.</summary>
    public class RibbonTabItem : ButtonItem
    {
        private RibbonTabItemGroup _group;

        public RibbonPanel Panel { get; set; }

        public RibbonTabItemGroup Group
        {
            get { return _group; }
            set
            {
                _group = value;
                Sync();
            }
        }

        public override bool Checked
        {
            get { return base.Checked; }
            set
            {
                RibbonControl ribbon = Host as RibbonControl;
                if (value && ribbon != null)
                {
                    ribbon.SelectTab(this, false);
                }
                else
                {
                    base.Checked = value;
                }
            }
        }

        public void Select()
        {
            RibbonControl ribbon = Host as RibbonControl;
            if (ribbon != null)
            {
                ribbon.SelectTab(this, true);
            }
            else
            {
                base.Checked = true;
            }
        }

        internal void SetChecked(bool value)
        {
            base.Checked = value;
        }

        internal override ToolStripItem CreateView(bool inMenu)
        {
            ToolStripButton button = new ToolStripButton();
            button.Click += (s, e) =>
            {
                Select();
                RaiseClick();
            };
            return button;
        }

        internal override void UpdateView(ToolStripItem view)
        {
            base.UpdateView(view);
            if (_group != null)
            {
                view.BackColor = _group.TintColor;
                if (string.IsNullOrEmpty(Tooltip))
                {
                    view.ToolTipText = _group.GroupTitle;
                }
            }
        }
    }

    /// <summary>
    /// Ribbon: a strip with the quick toolbar items (the application button), the tabs and other items, over
    /// the panel of the selected tab. Panels are the RibbonPanels added to Controls.
    /// </summary>
    public class RibbonControl : Control, IItemHost
    {
        /// <summary>
        /// Tabs, the application button and other items appear as buttons on a standard ToolStrip
        /// in this stub. The DotNetBar ribbon instead paints its own tab strip rather than using a
        /// ToolStrip.
        /// </summary>
        private readonly ToolStrip _strip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
        private RibbonTabItem _selected;
        private bool _selecting;

        public RibbonControl()
        {
            Items = new SubItemsCollection(this);
            QuickToolbarItems = new SubItemsCollection(this);
            Dock = DockStyle.Top;
            Size = new Size(200, 154);
            Controls.Add(_strip);
        }

        public event EventHandler SelectedRibbonTabChanged;

        public SubItemsCollection Items { get; }

        public SubItemsCollection QuickToolbarItems { get; }

        public RibbonTabItemGroupCollection TabGroups { get; } = new RibbonTabItemGroupCollection();

        /// <summary>
        /// This is stored and never read in this stub, whereas in DotNetBar this style chooses how
        /// the ribbon is rendered.
        /// </summary>
        public eDotNetBarStyle Style { get; set; }

        public RibbonTabItem SelectedRibbonTabItem
        {
            get { return _selected; }
            set { SelectTab(value, false); }
        }

        void IItemHost.ItemsChanged()
        {
            foreach (BaseItem item in QuickToolbarItems.Concat(Items))
            {
                item.ResetViews();
            }
            _strip.SuspendLayout();
            _strip.Items.Clear();
            foreach (BaseItem item in QuickToolbarItems.Concat(Items))
            {
                item.AppendViews(_strip.Items, false);
            }
            _strip.ResumeLayout();
            ApplySelection();
        }

        void IItemHost.ItemChanged(BaseItem item)
        {
            if (!_selecting && item is RibbonTabItem && (_selected == null || !_selected.Visible))
            {
                ApplySelection();
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control != _strip)
            {
                _strip.SendToBack();
                ApplySelection();
            }
        }

        /// <summary>Selects the current tab again after a change: the checked visible tab, else the first visible one.</summary>
        private void ApplySelection()
        {
            List<RibbonTabItem> tabs = Items.OfType<RibbonTabItem>().Where(t => t.Visible).ToList();
            RibbonTabItem tab = tabs.Contains(_selected) ? _selected : tabs.FirstOrDefault(t => t.Checked) ?? tabs.FirstOrDefault();
            SelectTab(tab, false);
        }

        internal void SelectTab(RibbonTabItem tab, bool byUser)
        {
            _selecting = true;
            try
            {
                foreach (RibbonTabItem item in Items.OfType<RibbonTabItem>())
                {
                    item.SetChecked(item == tab);
                    if (item.Panel != null && item != tab)
                    {
                        item.Panel.Visible = false;
                    }
                }
            }
            finally
            {
                _selecting = false;
            }
            if (tab != null && tab.Panel != null)
            {
                tab.Panel.Visible = true;
            }
            if (byUser)
            {
                foreach (ApplicationButton button in QuickToolbarItems.Concat(Items).OfType<ApplicationButton>())
                {
                    button.HideBackstage();
                }
            }
            if (_selected != tab)
            {
                _selected = tab;
                SelectedRibbonTabChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>Bar of a ribbon panel: its items in a tool strip in the bar's font (in rows that wrap when horizontal), its Text as title underneath.</summary>
    public class RibbonBar : Control, IItemHost
    {
        private readonly ToolStrip _strip = new ToolStrip { AutoSize = false, Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, LayoutStyle = ToolStripLayoutStyle.Flow };
        private readonly Label _title = new Label { Dock = DockStyle.Bottom, Height = 16, TextAlign = ContentAlignment.MiddleCenter, ForeColor = SystemColors.GrayText };
        private eOrientation _layoutOrientation;

        public RibbonBar()
        {
            Items = new SubItemsCollection(this);
            Controls.Add(_strip);
            Controls.Add(_title);
        }

        public SubItemsCollection Items { get; }

        /// <summary>
        /// This style and the two title styles below are stored and never read by this bar. In
        /// DotNetBar they govern how the bar's background and title are painted.
        /// </summary>
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        public ElementStyle TitleStyle { get; } = new ElementStyle();

        public ElementStyle TitleStyleMouseOver { get; } = new ElementStyle();

        /// <summary>
        /// This is stored and never read here, unlike DotNetBar, where the bar style changes how
        /// the bar is rendered.
        /// </summary>
        public eDotNetBarStyle Style { get; set; }

        public int ItemSpacing { get; set; }

        public eHorizontalItemsAlignment HorizontalItemAlignment { get; set; }

        public eOrientation LayoutOrientation
        {
            get { return _layoutOrientation; }
            set
            {
                _layoutOrientation = value;
                _strip.LayoutStyle = value == eOrientation.Vertical ? ToolStripLayoutStyle.VerticalStackWithOverflow : ToolStripLayoutStyle.Flow;
            }
        }

        protected override void OnFontChanged(EventArgs e)
        {
            _strip.Font = Font;
            base.OnFontChanged(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            _title.Text = Text;
            base.OnTextChanged(e);
        }

        void IItemHost.ItemsChanged()
        {
            foreach (BaseItem item in Items)
            {
                item.ResetViews();
            }
            _strip.SuspendLayout();
            _strip.Items.Clear();
            foreach (BaseItem item in Items)
            {
                item.AppendViews(_strip.Items, false);
            }
            _strip.ResumeLayout();
        }

        void IItemHost.ItemChanged(BaseItem item)
        {
        }
    }

    /// <summary>Page of a SuperTabControl (a standard TabPage).</summary>
    public class SuperTabControlPanel : TabPage
    {
    }

    /// <summary>Tab of a SuperTabControl: shows AttachedControl (a SuperTabControlPanel) under its Text.</summary>
    public class SuperTabItem : BaseItem
    {
        private Control _attachedControl;

        public Control AttachedControl
        {
            get { return _attachedControl; }
            set
            {
                _attachedControl = value;
                OnSubItemsChanged();
            }
        }
    }

    /// <summary>
    /// Tab control (a standard TabControl) whose Tabs are items: a SuperTabItem shows its panel, any other
    /// item (a ButtonItem of a backstage) is a page that raises the item's Click instead of opening.
    /// </summary>
    public class SuperTabControl : TabControl, ISupportInitialize, IItemHost
    {
        /// <summary>
        /// This stub derives from the standard TabControl and shows its tabs with the system look.
        /// The DotNetBar SuperTabControl is instead a control that draws its own tab strip.
        /// </summary>
        private readonly Dictionary<BaseItem, TabPage> _pages = new Dictionary<BaseItem, TabPage>();

        public SuperTabControl()
        {
            Tabs = new SubItemsCollection(this);
        }

        public SubItemsCollection Tabs { get; }

        public void BeginInit() { }

        public void EndInit()
        {
            ((IItemHost)this).ItemsChanged();
        }

        void IItemHost.ItemsChanged()
        {
            List<TabPage> others = TabPages.Cast<TabPage>().Where(p => !_pages.ContainsValue(p)).ToList();
            _pages.Clear();
            SuspendLayout();
            TabPages.Clear();
            foreach (BaseItem item in Tabs)
            {
                TabPage page = item is SuperTabItem tab ? tab.AttachedControl as TabPage : new TabPage();
                if (page == null)
                {
                    continue;
                }
                others.Remove(page);
                _pages[item] = page;
                page.Text = item.Text;
                if (item.Visible)
                {
                    TabPages.Add(page);
                }
            }
            foreach (TabPage page in others)
            {
                TabPages.Add(page);
            }
            ResumeLayout();
        }

        void IItemHost.ItemChanged(BaseItem item)
        {
            TabPage page;
            if (_pages.TryGetValue(item, out page))
            {
                page.Text = item.Text;
                if (item.Visible != TabPages.Contains(page))
                {
                    ((IItemHost)this).ItemsChanged();
                }
            }
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            BaseItem item = _pages.FirstOrDefault(p => p.Value == e.TabPage).Key;
            if (item != null && !(item is SuperTabItem))
            {
                e.Cancel = true;
                item.RaiseClick();
            }
            base.OnSelecting(e);
        }
    }
}
