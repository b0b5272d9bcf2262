// Stand-in for the commercial DevComponents DotNetBar suite, with only what PriceMatcher uses: items (buttons of ribbons and menus).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>A control that shows items: rebuilt when its item tree changes, told when an item changes.</summary>
    internal interface IItemHost
    {
        void ItemsChanged();

        void ItemChanged(BaseItem item);
    }

    /// <summary>Items of an item or of a hosting control; keeps Parent up to date and reports changes.</summary>
    public class SubItemsCollection : Collection<BaseItem>
    {
        private readonly BaseItem _owner;
        private readonly IItemHost _host;
        private bool _suspended;

        public SubItemsCollection(BaseItem owner)
        {
            _owner = owner;
        }

        internal SubItemsCollection(IItemHost host)
        {
            _host = host;
        }

        public void AddRange(BaseItem[] items)
        {
            _suspended = true;
            try
            {
                foreach (BaseItem item in items)
                {
                    Add(item);
                }
            }
            finally
            {
                _suspended = false;
            }
            Changed();
        }

        protected override void InsertItem(int index, BaseItem item)
        {
            Attach(item);
            base.InsertItem(index, item);
            Changed();
        }

        protected override void SetItem(int index, BaseItem item)
        {
            Detach(this[index]);
            Attach(item);
            base.SetItem(index, item);
            Changed();
        }

        protected override void RemoveItem(int index)
        {
            Detach(this[index]);
            base.RemoveItem(index);
            Changed();
        }

        protected override void ClearItems()
        {
            foreach (BaseItem item in this)
            {
                Detach(item);
            }
            base.ClearItems();
            Changed();
        }

        private void Attach(BaseItem item)
        {
            item.Parent = _owner;
            item.Host = _host;
        }

        private static void Detach(BaseItem item)
        {
            item.Parent = null;
            item.Host = null;
        }

        private void Changed()
        {
            if (_suspended)
            {
                return;
            }
            if (_owner != null)
            {
                _owner.OnSubItemsChanged();
            }
            else
            {
                _host?.ItemsChanged();
            }
        }
    }

    /// <summary>
    /// Base of all items. An item is shown through standard tool strip items (its views) that the hosting
    /// control creates; property changes are copied to the views, a click on a view raises Click.
    /// </summary>
    [ToolboxItem(false)]
    public class BaseItem : Component
    {
        private readonly List<ToolStripItem> _views = new List<ToolStripItem>();
        private string _text;
        private string _tooltip;
        private bool _enabled = true;
        private bool _visible = true;
        private bool _beginGroup;
        private bool _showSubItems = true;

        public BaseItem()
        {
            SubItems = new SubItemsCollection(this);
        }

        public event EventHandler Click;

        public string Name { get; set; }

        public bool CanCustomize { get; set; } = true;

        public eDotNetBarStyle Style { get; set; }

        public SubItemsCollection SubItems { get; }

        [Browsable(false)]
        public BaseItem Parent { get; internal set; }

        internal IItemHost Host { get; set; }

        public string Text
        {
            get { return _text; }
            set
            {
                _text = value;
                Sync();
            }
        }

        public string Tooltip
        {
            get { return _tooltip; }
            set
            {
                _tooltip = value;
                Sync();
            }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                _enabled = value;
                Sync();
            }
        }

        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                Sync();
            }
        }

        /// <summary>Shows a separator before the item.</summary>
        public bool BeginGroup
        {
            get { return _beginGroup; }
            set
            {
                _beginGroup = value;
                OnSubItemsChanged();
            }
        }

        public bool ShowSubItems
        {
            get { return _showSubItems; }
            set
            {
                _showSubItems = value;
                OnSubItemsChanged();
            }
        }

        /// <summary>Raises Click as a user click would (nothing happens while the item is disabled).</summary>
        public void RaiseClick()
        {
            if (_enabled)
            {
                OnClick(EventArgs.Empty);
            }
        }

        protected virtual void OnClick(EventArgs e)
        {
            Click?.Invoke(this, e);
        }

        /// <summary>The control that shows the tree this item belongs to.</summary>
        internal IItemHost RootHost
        {
            get
            {
                BaseItem item = this;
                while (item.Parent != null)
                {
                    item = item.Parent;
                }
                return item.Host;
            }
        }

        /// <summary>The structure under this item changed: the hosting control rebuilds its views.</summary>
        protected internal virtual void OnSubItemsChanged()
        {
            RootHost?.ItemsChanged();
        }

        /// <summary>Copies the properties to the views and tells the hosting control.</summary>
        internal void Sync()
        {
            foreach (ToolStripItem view in _views.ToArray())
            {
                UpdateView(view);
            }
            Host?.ItemChanged(this);
        }

        internal void ResetViews()
        {
            _views.Clear();
            foreach (BaseItem item in SubItems)
            {
                item.ResetViews();
            }
        }

        /// <summary>Adds the views of this item (and a separator when it begins a group) to <paramref name="target"/>.</summary>
        internal virtual void AppendViews(ToolStripItemCollection target, bool inMenu)
        {
            if (_beginGroup && target.Count > 0)
            {
                target.Add(new ToolStripSeparator());
            }
            ToolStripItem view = CreateView(inMenu);
            if (view != null)
            {
                _views.Add(view);
                UpdateView(view);
                target.Add(view);
            }
        }

        internal bool HasShownSubItems
        {
            get { return _showSubItems && SubItems.Count > 0; }
        }

        internal virtual ToolStripItem CreateView(bool inMenu)
        {
            ToolStripItem view;
            if (inMenu)
            {
                ToolStripMenuItem menuItem = new ToolStripMenuItem();
                if (HasShownSubItems)
                {
                    foreach (BaseItem item in SubItems)
                    {
                        item.AppendViews(menuItem.DropDownItems, true);
                    }
                }
                else
                {
                    menuItem.Click += (s, e) => RaiseClick();
                }
                view = menuItem;
            }
            else if (!HasShownSubItems)
            {
                view = new ToolStripButton();
                view.Click += (s, e) => RaiseClick();
            }
            else
            {
                ToolStripDropDownItem dropDown;
                if (AutoExpands)
                {
                    dropDown = new ToolStripDropDownButton();
                }
                else
                {
                    ToolStripSplitButton split = new ToolStripSplitButton();
                    split.ButtonClick += (s, e) => RaiseClick();
                    dropDown = split;
                }
                foreach (BaseItem item in SubItems)
                {
                    item.AppendViews(dropDown.DropDownItems, true);
                }
                view = dropDown;
            }
            return view;
        }

        internal virtual bool AutoExpands
        {
            get { return true; }
        }

        internal virtual void UpdateView(ToolStripItem view)
        {
            view.Name = Name;
            view.Text = _text;
            view.ToolTipText = _tooltip;
            view.Enabled = _enabled;
            if (view.Available != _visible)
            {
                view.Available = _visible;
                view.Owner?.PerformLayout();
            }
        }
    }

    /// <summary>Button item: text, image, optional sub-items opened as a drop-down menu.</summary>
    public class ButtonItem : BaseItem
    {
        private Image _image;
        private eImagePosition _imagePosition;
        private bool _checked;

        public bool AutoExpandOnClick { get; set; }

        /// <summary>
        /// ButtonStyle is only stored in this stub; whether a view shows text alone or image and
        /// text follows only from whether Image is set. In DotNetBar, ButtonStyle decides what a
        /// button shows.
        /// </summary>
        public eButtonStyle ButtonStyle { get; set; }

        /// <summary>
        /// ColorTable, StopPulseOnMouseOver and HotTrackingStyle are only stored here and never
        /// reach the views. In DotNetBar they change how the button is painted.
        /// </summary>
        public eButtonColor ColorTable { get; set; }

        public bool StopPulseOnMouseOver { get; set; }

        public int SubItemsExpandWidth { get; set; }

        public eHotTrackingStyle HotTrackingStyle { get; set; }

        /// <summary>
        /// The size itself is never read in this stub. Any non-empty value only switches the view
        /// to SizeToFit, which scales to the tool strip's own image scaling size. DotNetBar draws
        /// the image at ImageFixedSize.
        /// </summary>
        public Size ImageFixedSize { get; set; }

        public int ImagePaddingHorizontal { get; set; }

        public int ImagePaddingVertical { get; set; }

        public Image Image
        {
            get { return _image; }
            set
            {
                _image = value;
                Sync();
            }
        }

        public eImagePosition ImagePosition
        {
            get { return _imagePosition; }
            set
            {
                _imagePosition = value;
                Sync();
            }
        }

        public virtual bool Checked
        {
            get { return _checked; }
            set
            {
                _checked = value;
                Sync();
            }
        }

        internal override bool AutoExpands
        {
            get { return AutoExpandOnClick; }
        }

        internal override void UpdateView(ToolStripItem view)
        {
            base.UpdateView(view);
            view.Image = _image;
            view.ImageScaling = ImageFixedSize.IsEmpty ? ToolStripItemImageScaling.None : ToolStripItemImageScaling.SizeToFit;
            view.DisplayStyle = _image == null ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.ImageAndText;
            view.TextImageRelation = _imagePosition == eImagePosition.Top ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
            if (view is ToolStripButton button)
            {
                button.Checked = _checked;
            }
            else if (view is ToolStripMenuItem menuItem)
            {
                menuItem.Checked = _checked;
            }
        }
    }

    /// <summary>Container that groups items; its items are shown in its place in the hosting control.</summary>
    public class ItemContainer : BaseItem
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        public ElementStyle TitleStyle { get; } = new ElementStyle();

        /// <summary>
        /// LayoutOrientation, HorizontalItemAlignment, ItemSpacing, MinimumSize and both styles are
        /// only stored here. The container's items are added one after another to the host's strip
        /// or menu, not laid out in a box of their own as DotNetBar's ItemContainer does with these
        /// settings.
        /// </summary>
        public eOrientation LayoutOrientation { get; set; }

        public eHorizontalItemsAlignment HorizontalItemAlignment { get; set; }

        public int ItemSpacing { get; set; }

        public Size MinimumSize { get; set; }

        internal override void AppendViews(ToolStripItemCollection target, bool inMenu)
        {
            if (!Visible)
            {
                return;
            }
            if (BeginGroup && target.Count > 0)
            {
                target.Add(new ToolStripSeparator());
            }
            foreach (BaseItem item in SubItems)
            {
                item.AppendViews(target, inMenu);
            }
        }

        internal override void UpdateView(ToolStripItem view)
        {
        }
    }

    /// <summary>Item that hosts a control.</summary>
    public class ControlContainerItem : BaseItem
    {
        private Control _control;

        public bool AllowItemResize { get; set; } = true;

        /// <summary>
        /// AllowItemResize and MenuVisibility are only stored in this stub, and no code here reads
        /// them. The hosted control is always wrapped in a plain ToolStripControlHost.
        /// </summary>
        public eMenuVisibility MenuVisibility { get; set; }

        public Control Control
        {
            get { return _control; }
            set
            {
                _control = value;
                OnSubItemsChanged();
            }
        }

        internal override ToolStripItem CreateView(bool inMenu)
        {
            return _control == null ? null : new ToolStripControlHost(_control);
        }
    }

    /// <summary>
    /// The application button of the ribbon. With a BackstageTab a click shows or hides that control;
    /// otherwise its sub-items open as a menu.
    /// </summary>
    public class ApplicationButton : ButtonItem
    {
        public ApplicationButton()
        {
            AutoExpandOnClick = true;
        }

        public Control BackstageTab { get; set; }

        internal override ToolStripItem CreateView(bool inMenu)
        {
            if (BackstageTab == null || inMenu)
            {
                return base.CreateView(inMenu);
            }
            ToolStripButton button = new ToolStripButton();
            button.Click += (s, e) =>
            {
                BackstageTab.Visible = !BackstageTab.Visible;
                if (BackstageTab.Visible)
                {
                    BackstageTab.BringToFront();
                }
                RaiseClick();
            };
            return button;
        }

        internal void HideBackstage()
        {
            if (BackstageTab != null)
            {
                BackstageTab.Visible = false;
            }
        }
    }
}
