// Stand-in for the commercial DevComponents DotNetBar suite, with only what PriceMatcher uses: styles, tooltips, input buttons.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Stored appearance settings of an element (background, borders, corners, text colours). The stand-in
    /// keeps them; controls read only the text alignment and colours where they draw themselves.
    /// </summary>
    public class ElementStyle
    {
        public string Class { get; set; } = string.Empty;
        public eCornerType CornerType { get; set; }
        public int CornerDiameter { get; set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public int BorderTopWidth { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public Color BorderColor { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public eColorSchemePart BorderTopColorSchemePart { get; set; }
        public Color TextColor { get; set; }
        public eColorSchemePart TextColorSchemePart { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
        public Color TextShadowColor { get; set; }
        public Point TextShadowOffset { get; set; }
    }

    /// <summary>Application-wide style settings (stored; the stand-in draws with the system look).</summary>
    public class StyleManager : Component
    {
        public StyleManager() { }

        public StyleManager(IContainer container) { container?.Add(this); }

        public eStyle ManagerStyle { get; set; }

        public Metro.ColorTables.MetroColorGeneratorParameters MetroColorParameters { get; set; }
    }

    /// <summary>Content of a super tooltip: header, body, footer, image and colour.</summary>
    public class SuperTooltipInfo
    {
        public SuperTooltipInfo() { }

        public SuperTooltipInfo(string headerText, string footerText, string bodyText, Image bodyImage, Image footerImage, eTooltipColor color)
            : this(headerText, footerText, bodyText, bodyImage, footerImage, color, true, true, Size.Empty)
        {
        }

        public SuperTooltipInfo(string headerText, string footerText, string bodyText, Image bodyImage, Image footerImage, eTooltipColor color,
            bool headerVisible, bool footerVisible, Size customSize)
        {
            HeaderText = headerText;
            FooterText = footerText;
            BodyText = bodyText;
            BodyImage = bodyImage;
            FooterImage = footerImage;
            Color = color;
            HeaderVisible = headerVisible;
            FooterVisible = footerVisible;
            CustomSize = customSize;
        }

        public string HeaderText { get; set; }
        public string FooterText { get; set; }
        public string BodyText { get; set; }
        public Image BodyImage { get; set; }
        public Image FooterImage { get; set; }
        public eTooltipColor Color { get; set; }
        public bool HeaderVisible { get; set; }
        public bool FooterVisible { get; set; }
        public Size CustomSize { get; set; }

        /// <summary>The plain text shown for this tooltip: header, body and footer on separate lines.</summary>
        internal string ToPlainText()
        {
            List<string> parts = new List<string>();
            if (HeaderVisible && !string.IsNullOrEmpty(HeaderText))
            {
                parts.Add(HeaderText);
            }
            if (!string.IsNullOrEmpty(BodyText))
            {
                parts.Add(BodyText);
            }
            if (FooterVisible && !string.IsNullOrEmpty(FooterText))
            {
                parts.Add(FooterText);
            }
            return string.Join(Environment.NewLine, parts);
        }
    }

    /// <summary>
    /// Shows rich tooltips for controls and items. Controls get a standard ToolTip with the header, body
    /// and footer text; items (ribbon buttons) get it as their tooltip text.
    /// </summary>
    public class SuperTooltip : Component
    {
        private readonly ToolTip _toolTip = new ToolTip { AutoPopDelay = 15000, InitialDelay = 500 };

        public SuperTooltip() { }

        public SuperTooltip(IContainer container) { container?.Add(this); }

        /// <summary>Licence key of the commercial suite; stored only.</summary>
        public string LicenseKey { get; set; }

        public void SetSuperTooltip(Component component, SuperTooltipInfo info)
        {
            string text = info == null ? null : info.ToPlainText();
            if (component is Control control)
            {
                _toolTip.SetToolTip(control, text);
                if (control is ButtonX button)
                {
                    button.TooltipCaption = text == null ? null : text.Split('\n')[0].TrimEnd('\r');
                    button.Invalidate();
                }
            }
            else if (component is BaseItem item)
            {
                item.Tooltip = text;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>Grey hint text shown over an empty, unfocused input control.</summary>
    internal sealed class Watermark
    {
        private readonly Control _owner;
        private readonly Func<bool> _isEmpty;
        private Label _label;
        private string _text;

        public Watermark(Control owner, Func<bool> isEmpty = null)
        {
            _owner = owner;
            _isEmpty = isEmpty ?? (() => string.IsNullOrEmpty(owner.Text));
            owner.TextChanged += (s, e) => Refresh();
            owner.Enter += (s, e) => Refresh();
            owner.Leave += (s, e) => Refresh();
            owner.Resize += (s, e) => Refresh();
        }

        public string Text
        {
            get { return _text; }
            set
            {
                _text = value;
                Refresh();
            }
        }

        public void Refresh()
        {
            bool show = !string.IsNullOrEmpty(_text) && _isEmpty() && !_owner.ContainsFocus;
            if (show && _label == null)
            {
                _label = new Label { ForeColor = SystemColors.GrayText, AutoEllipsis = true, Cursor = Cursors.IBeam, Tag = this };
                _label.Click += (s, e) => _owner.Focus();
                _owner.Controls.Add(_label);
            }
            if (_label != null)
            {
                _label.Text = _text;
                _label.BackColor = _owner.BackColor;
                _label.Font = _owner.Font;
                _label.Bounds = new Rectangle(1, 0, Math.Max(0, DevComponents.Editors.InputButtonSettings.LayoutButtons(_owner) - 2), _owner.ClientSize.Height);
                _label.Visible = show;
                if (show)
                {
                    _label.BringToFront();
                }
            }
        }
    }
}

namespace DevComponents.DotNetBar.Metro.ColorTables
{
    /// <summary>Canvas and base colours from which the Metro colour table is generated (stored only).</summary>
    public struct MetroColorGeneratorParameters
    {
        public MetroColorGeneratorParameters(Color canvasColor, Color baseColor)
        {
            CanvasColor = canvasColor;
            BaseColor = baseColor;
        }

        public Color CanvasColor { get; set; }

        public Color BaseColor { get; set; }
    }
}

namespace DevComponents.Editors
{
    /// <summary>
    /// Settings of a button inside an input control (custom, clear, drop-down, free-text buttons).
    /// Controls that really show the button listen to <see cref="Changed"/>.
    /// </summary>
    public class InputButtonSettings
    {
        private bool _visible;
        private Image _image;

        internal event EventHandler Changed;

        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                Changed?.Invoke(this, EventArgs.Empty);
            }
        }

        public Image Image
        {
            get { return _image; }
            set
            {
                _image = value;
                Changed?.Invoke(this, EventArgs.Empty);
            }
        }

        public DevComponents.DotNetBar.eShortcut Shortcut { get; set; }

        /// <summary>Shows the button as a small child button at the right edge of <paramref name="owner"/>.</summary>
        internal void AttachTo(Control owner, string defaultText, Action onClick)
        {
            Label button = new Label { TextAlign = ContentAlignment.MiddleCenter, BackColor = SystemColors.ControlLight, Cursor = Cursors.Hand, Tag = this };
            button.Click += (s, e) => onClick();
            EventHandler sync = (s, e) =>
            {
                button.Image = _image;
                button.Text = _image == null ? defaultText : string.Empty;
                button.Visible = _visible;
                LayoutButtons(owner);
            };
            Changed += sync;
            owner.Resize += sync;
            owner.Controls.Add(button);
            sync(this, EventArgs.Empty);
        }

        /// <summary>Places the visible input buttons of <paramref name="owner"/> from its right edge; returns the free width left of them.</summary>
        internal static int LayoutButtons(Control owner)
        {
            int right = owner.ClientSize.Width;
            int size = Math.Max(16, owner.ClientSize.Height);
            Control[] controls = new Control[owner.Controls.Count];
            owner.Controls.CopyTo(controls, 0);
            foreach (Control control in controls)
            {
                InputButtonSettings settings = control.Tag as InputButtonSettings;
                if (settings != null && settings._visible)
                {
                    right -= size;
                    control.Bounds = new Rectangle(right, 0, size, owner.ClientSize.Height);
                    control.BringToFront();
                }
            }
            foreach (Control control in controls)
            {
                if (control.Tag is DevComponents.DotNetBar.Watermark)
                {
                    control.Width = Math.Max(0, right - 2);
                }
            }
            return right;
        }
    }
}
