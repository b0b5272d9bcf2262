// Stand-in for the commercial DevComponents DotNetBar suite, with only what PriceMatcher uses: buttons, labels, panels, inputs.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevComponents.Editors;

namespace DevComponents.DotNetBar
{
    /// <summary>Push button (a standard Button) with the suite's colour table, style and image position.</summary>
    public class ButtonX : Button
    {
        private eImagePosition _imagePosition;

        public ButtonX()
        {
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }

        /// <summary>
        /// ColorTable and Style are only stored here and painting uses the standard Button look,
        /// whereas DotNetBar's ButtonX chooses its colours and rendering from them.
        /// </summary>
        public eButtonColor ColorTable { get; set; }

        public eDotNetBarStyle Style { get; set; }

        /// <summary>Symbol glyph of the icon font; stored, the stand-in shows Text and Image (or else the tooltip).</summary>
        public string Symbol { get; set; }

        public eImagePosition ImagePosition
        {
            get { return _imagePosition; }
            set
            {
                _imagePosition = value;
                TextImageRelation = value == eImagePosition.Top ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
            }
        }

        /// <summary>First line of the super tooltip; shown as the caption while there is no Text and no visible Image.</summary>
        internal string TooltipCaption { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (string.IsNullOrEmpty(Text) && !string.IsNullOrEmpty(TooltipCaption) && !HasVisiblePixel(Image))
            {
                using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
                using (Brush brush = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
                {
                    e.Graphics.DrawString(TooltipCaption, Font, brush, Rectangle.Inflate(ClientRectangle, -2, -2), format);
                }
            }
        }

        /// <summary>Whether the image draws anything: a blank placeholder has only fully transparent pixels.</summary>
        private static bool HasVisiblePixel(Image image)
        {
            Bitmap bitmap = image as Bitmap;
            if (bitmap == null)
            {
                return image != null;
            }
            for (int y = 0; y < bitmap.Height; y++)
            {
                for (int x = 0; x < bitmap.Width; x++)
                {
                    if (bitmap.GetPixel(x, y).A != 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }

    /// <summary>Label (a standard Label) whose text alignment is given as two StringAlignment values.</summary>
    public class LabelX : Label
    {
        private StringAlignment _textAlignment = StringAlignment.Near;
        private StringAlignment _textLineAlignment = StringAlignment.Center;

        public LabelX()
        {
            UpdateAlignment();
        }

        /// <summary>
        /// BackgroundStyle is stored but never read in this stub, whereas in DotNetBar the element
        /// style paints the label's background and border.
        /// </summary>
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        public eDotNetBarStyle Style { get; set; }

        public bool WordWrap { get; set; }

        public StringAlignment TextAlignment
        {
            get { return _textAlignment; }
            set
            {
                _textAlignment = value;
                UpdateAlignment();
            }
        }

        public StringAlignment TextLineAlignment
        {
            get { return _textLineAlignment; }
            set
            {
                _textLineAlignment = value;
                UpdateAlignment();
            }
        }

        private void UpdateAlignment()
        {
            int column = (int)_textAlignment;
            int row = (int)_textLineAlignment;
            TextAlign = (ContentAlignment)(1 << (row * 4 + column));
        }
    }

    /// <summary>Panel with stored styles; draws its Text centred.</summary>
    public class PanelEx : Panel
    {
        public PanelEx()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// These styles are never read when painting here, so the panel keeps the standard Panel
        /// background and border, whereas DotNetBar's PanelEx paints background, border and text
        /// from Style and its mouse-over and mouse-down styles.
        /// </summary>
        public ElementStyle Style { get; } = new ElementStyle();

        public ElementStyle StyleMouseDown { get; } = new ElementStyle();

        public ElementStyle StyleMouseOver { get; } = new ElementStyle();

        public eDotNetBarStyle ColorSchemeStyle { get; set; }

        public Color CanvasColor { get; set; }

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!string.IsNullOrEmpty(Text))
            {
                TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
            }
        }
    }

    /// <summary>
    /// Splitter (a standard Splitter) with stored colours. When Expandable, a double click hides or shows
    /// the ExpandableControl.
    /// </summary>
    public class ExpandableSplitter : Splitter
    {
        private bool _expanded = true;

        public ExpandableSplitter()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public bool Expandable { get; set; } = true;

        public Control ExpandableControl { get; set; }

        public eSplitterStyle Style { get; set; }

        public bool Expanded
        {
            get { return _expanded; }
            set
            {
                if (_expanded == value)
                {
                    return;
                }
                _expanded = value;
                if (ExpandableControl != null)
                {
                    ExpandableControl.Visible = value;
                }
            }
        }

        /// <summary>
        /// Of these colours the stub paints only BackColor2, as a gradient from BackColor, and
        /// GripDarkColor for the grip dots. The others, including every Hot colour and scheme part,
        /// are stored and ignored, while DotNetBar's ExpandableSplitter draws its grip and expand
        /// button from them.
        /// </summary>
        public Color BackColor2 { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public Color ExpandFillColor { get; set; }
        public eColorSchemePart ExpandFillColorSchemePart { get; set; }
        public Color ExpandLineColor { get; set; }
        public eColorSchemePart ExpandLineColorSchemePart { get; set; }
        public Color GripDarkColor { get; set; }
        public eColorSchemePart GripDarkColorSchemePart { get; set; }
        public Color GripLightColor { get; set; }
        public eColorSchemePart GripLightColorSchemePart { get; set; }
        public Color HotBackColor { get; set; }
        public Color HotBackColor2 { get; set; }
        public eColorSchemePart HotBackColorSchemePart { get; set; }
        public eColorSchemePart HotBackColor2SchemePart { get; set; }
        public Color HotExpandFillColor { get; set; }
        public eColorSchemePart HotExpandFillColorSchemePart { get; set; }
        public Color HotExpandLineColor { get; set; }
        public eColorSchemePart HotExpandLineColorSchemePart { get; set; }
        public Color HotGripDarkColor { get; set; }
        public eColorSchemePart HotGripDarkColorSchemePart { get; set; }
        public Color HotGripLightColor { get; set; }
        public eColorSchemePart HotGripLightColorSchemePart { get; set; }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (Expandable)
            {
                Expanded = !Expanded;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = ClientRectangle;
            if (r.Width <= 0 || r.Height <= 0)
            {
                return;
            }
            if (!BackColor2.IsEmpty)
            {
                using (LinearGradientBrush brush = new LinearGradientBrush(r, BackColor, BackColor2,
                    Dock == DockStyle.Left || Dock == DockStyle.Right ? 0f : 90f))
                {
                    e.Graphics.FillRectangle(brush, r);
                }
            }
            Color grip = GripDarkColor.IsEmpty ? SystemColors.ControlDark : GripDarkColor;
            bool horizontal = r.Width >= r.Height;
            using (SolidBrush brush = new SolidBrush(grip))
            {
                for (int i = -4; i <= 4; i++)
                {
                    int x = horizontal ? r.Width / 2 + i * 4 : r.Width / 2 - 1;
                    int y = horizontal ? r.Height / 2 - 1 : r.Height / 2 + i * 4;
                    e.Graphics.FillRectangle(brush, x, y, 2, 2);
                }
            }
        }
    }

    /// <summary>Dock site of the suite's bars; an empty docked container here.</summary>
    public class DockSite : Panel
    {
    }
}

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>
    /// Text box (a standard TextBox) with a watermark and up to two custom buttons at its right that raise
    /// ButtonCustomClick / ButtonCustom2Click.
    /// </summary>
    public class TextBoxX : TextBox
    {
        private readonly Watermark _watermark;

        public TextBoxX()
        {
            _watermark = new Watermark(this);
            ButtonCustom2.AttachTo(this, "…", () => ButtonCustom2Click?.Invoke(this, EventArgs.Empty));
            ButtonCustom.AttachTo(this, "…", () => ButtonCustomClick?.Invoke(this, EventArgs.Empty));
        }

        public event EventHandler ButtonCustomClick;

        public event EventHandler ButtonCustom2Click;

        /// <summary>
        /// Border is stored only and does not change how the standard TextBox border is drawn,
        /// unlike DotNetBar, where it styles the border.
        /// </summary>
        public ElementStyle Border { get; } = new ElementStyle();

        public InputButtonSettings ButtonCustom { get; } = new InputButtonSettings();

        public InputButtonSettings ButtonCustom2 { get; } = new InputButtonSettings();

        public string WatermarkText
        {
            get { return _watermark.Text; }
            set { _watermark.Text = value; }
        }
    }

    /// <summary>
    /// Combo box (a standard ComboBox) that draws its items itself when owner drawn, with a watermark.
    /// </summary>
    public class ComboBoxEx : ComboBox
    {
        private readonly Watermark _watermark;

        public ComboBoxEx()
        {
            _watermark = new Watermark(this);
        }

        public eDotNetBarStyle Style { get; set; }

        public string WatermarkText
        {
            get { return _watermark.Text; }
            set { _watermark.Text = value; }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            _watermark.Refresh();
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                Color color = (e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText : ForeColor;
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font ?? Font, e.Bounds, color,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }

    /// <summary>Masked text box (a standard MaskedTextBox) with a watermark and a clear button.</summary>
    public class MaskedTextBoxAdv : MaskedTextBox
    {
        private readonly Watermark _watermark;

        public MaskedTextBoxAdv()
        {
            _watermark = new Watermark(this, () => MaskedTextProvider == null ? TextLength == 0 : MaskedTextProvider.AssignedEditPositionCount == 0);
            ButtonClear.AttachTo(this, "×", () =>
            {
                if (!ReadOnly)
                {
                    Clear();
                }
            });
        }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        public InputButtonSettings ButtonClear { get; } = new InputButtonSettings();

        public eDotNetBarStyle Style { get; set; }

        public string WatermarkText
        {
            get { return _watermark.Text; }
            set { _watermark.Text = value; }
        }
    }

    /// <summary>Slider: a caption label (its Text, LabelWidth wide) beside a standard TrackBar.</summary>
    public class Slider : Control
    {
        private readonly TrackBar _track = new TrackBar { Dock = DockStyle.Fill, AutoSize = false, TickStyle = TickStyle.None };
        private readonly Label _label = new Label { Dock = DockStyle.Left, TextAlign = ContentAlignment.MiddleLeft, Width = 38 };

        public Slider()
        {
            _track.ValueChanged += (s, e) => OnValueChanged(e);
            Controls.Add(_track);
            Controls.Add(_label);
        }

        public event EventHandler ValueChanged;

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        public eDotNetBarStyle Style { get; set; }

        public int LabelWidth
        {
            get { return _label.Width; }
            set { _label.Width = value; }
        }

        public int Minimum
        {
            get { return _track.Minimum; }
            set { _track.Minimum = value; }
        }

        public int Maximum
        {
            get { return _track.Maximum; }
            set { _track.Maximum = value; }
        }

        public int Value
        {
            get { return _track.Value; }
            set { _track.Value = Math.Max(_track.Minimum, Math.Min(_track.Maximum, value)); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            _label.Text = Text;
            base.OnTextChanged(e);
        }

        protected virtual void OnValueChanged(EventArgs e)
        {
            ValueChanged?.Invoke(this, e);
        }
    }

    /// <summary>On/off switch: a push-like standard CheckBox showing OnText or OffText.</summary>
    public class SwitchButton : CheckBox
    {
        private string _onText = "ON";
        private string _offText = "OFF";

        public SwitchButton()
        {
            Appearance = Appearance.Button;
            TextAlign = ContentAlignment.MiddleCenter;
            UpdateText();
        }

        public event EventHandler ValueChanged;

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        public eDotNetBarStyle Style { get; set; }

        public object ValueObject { get; set; }

        public bool Value
        {
            get { return Checked; }
            set { Checked = value; }
        }

        public string OnText
        {
            get { return _onText; }
            set
            {
                _onText = value;
                UpdateText();
            }
        }

        public string OffText
        {
            get { return _offText; }
            set
            {
                _offText = value;
                UpdateText();
            }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            UpdateText();
            base.OnCheckedChanged(e);
            ValueChanged?.Invoke(this, e);
        }

        private void UpdateText()
        {
            Text = Checked ? _onText : _offText;
        }
    }

    /// <summary>Check box (a standard CheckBox) with stored styles.</summary>
    public class CheckBoxX : CheckBox
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        public eDotNetBarStyle Style { get; set; }
    }

    /// <summary>Busy indicator that spins on a timer while IsRunning, with ProgressText under it.</summary>
    public class CircularProgress : Control
    {
        private static readonly Color _progressColor = Color.SteelBlue;
        private readonly Timer _timer = new Timer { Interval = 100 };
        private int _step;

        public CircularProgress()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            _timer.Tick += (s, e) =>
            {
                _step = (_step + 1) % 12;
                Invalidate();
            };
        }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        /// <summary>
        /// Only Donut is drawn as its own shape here, and every other type falls to the ring of
        /// twelve dots. The colour is fixed at SteelBlue, whereas DotNetBar's CircularProgress
        /// draws each of its types and takes a settable progress colour.
        /// </summary>
        public eCircularProgressType ProgressBarType { get; set; }

        public string ProgressText { get; set; }

        public eDotNetBarStyle Style { get; set; }

        public bool IsRunning
        {
            get { return _timer.Enabled; }
            set
            {
                _timer.Enabled = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int textHeight = string.IsNullOrEmpty(ProgressText) ? 0 : Font.Height;
            int size = Math.Min(Width, Height - textHeight) - 4;
            if (size > 4)
            {
                Rectangle circle = new Rectangle((Width - size) / 2, 2, size, size);
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                if (ProgressBarType == eCircularProgressType.Donut)
                {
                    using (Pen track = new Pen(Color.FromArgb(60, _progressColor), Math.Max(2, size / 6)))
                    using (Pen arc = new Pen(_progressColor, Math.Max(2, size / 6)))
                    {
                        Rectangle inner = Rectangle.Inflate(circle, -size / 12, -size / 12);
                        e.Graphics.DrawEllipse(track, inner);
                        if (IsRunning)
                        {
                            e.Graphics.DrawArc(arc, inner, _step * 30, 90);
                        }
                    }
                }
                else
                {
                    float radius = size / 2f;
                    float dot = Math.Max(2f, size / 8f);
                    for (int i = 0; i < 12; i++)
                    {
                        int alpha = IsRunning ? 255 - ((i - _step + 12) % 12) * 18 : 80;
                        double angle = Math.PI * 2 * i / 12;
                        float x = circle.X + radius + (float)Math.Cos(angle) * (radius - dot) - dot / 2;
                        float y = circle.Y + radius + (float)Math.Sin(angle) * (radius - dot) - dot / 2;
                        using (SolidBrush brush = new SolidBrush(Color.FromArgb(Math.Max(30, alpha), _progressColor)))
                        {
                            e.Graphics.FillEllipse(brush, x, y, dot, dot);
                        }
                    }
                }
            }
            if (textHeight > 0)
            {
                TextRenderer.DrawText(e.Graphics, ProgressText, Font, new Rectangle(0, Height - textHeight, Width, textHeight), ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Group box drawn with its Text as a title over a bordered area. Child controls given to Controls go to
    /// an inner panel under the title, so their locations start below it.
    /// </summary>
    public class GroupPanel : Panel
    {
        private readonly Panel _content;

        public GroupPanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            _content = new Panel { Dock = DockStyle.Fill, BackColor = Color.Transparent };
            Controls.Add(_content);
            UpdatePadding();
        }

        public Color CanvasColor { get; set; }

        public eDotNetBarStyle ColorSchemeStyle { get; set; }

        public bool DrawTitleBox { get; set; } = true;

        public ElementStyle Style { get; } = new ElementStyle();

        public ElementStyle StyleMouseDown { get; } = new ElementStyle();

        /// <summary>
        /// Only BorderColor, TextColor and TextAlignment of Style are read when painting, and the
        /// mouse styles are ignored, whereas DotNetBar's GroupPanel applies its styles fully,
        /// background included.
        /// </summary>
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                Invalidate();
            }
        }

        protected override ControlCollection CreateControlsInstance()
        {
            return new GroupControlCollection(this);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            UpdatePadding();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int title = Font.Height + 2;
            Color border = Style.BorderColor.IsEmpty ? SystemColors.ControlDark : Style.BorderColor;
            using (Pen pen = new Pen(border))
            {
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                if (DrawTitleBox)
                {
                    e.Graphics.DrawLine(pen, 0, title, Width - 1, title);
                }
            }
            Color textColor = Style.TextColor.IsEmpty ? ForeColor : Style.TextColor;
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis
                | (Style.TextAlignment == eStyleTextAlignment.Center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(3, 1, Width - 6, title - 1), textColor, flags);
        }

        private void UpdatePadding()
        {
            Padding = new Padding(1, Font.Height + 3, 1, 1);
            _content.Bounds = DisplayRectangle;
        }

        /// <summary>
        /// The inner panel follows the group's size at once, so children anchored to the right or bottom keep the
        /// margins they are given after the group's size.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (_content != null)
            {
                _content.Bounds = DisplayRectangle;
            }
        }

        /// <summary>
        /// Suspends the inner panel too, as designer code expects of the children's parent: their anchors are then
        /// taken at ResumeLayout, from the group's final size, whatever order the sizes were set in.
        /// </summary>
        public new void SuspendLayout()
        {
            base.SuspendLayout();
            _content.SuspendLayout();
        }

        public new void ResumeLayout(bool performLayout)
        {
            _content.Bounds = DisplayRectangle;
            _content.ResumeLayout(performLayout);
            base.ResumeLayout(performLayout);
        }

        private sealed class GroupControlCollection : ControlCollection
        {
            private readonly GroupPanel _group;

            public GroupControlCollection(GroupPanel owner)
                : base(owner)
            {
                _group = owner;
            }

            public override void Add(Control value)
            {
                if (_group._content == null || value == _group._content)
                {
                    base.Add(value);
                }
                else
                {
                    _group._content.Controls.Add(value);
                }
            }

            public override void Remove(Control value)
            {
                if (value != null && _group._content != null && value.Parent == _group._content)
                {
                    _group._content.Controls.Remove(value);
                }
                else
                {
                    base.Remove(value);
                }
            }
        }
    }
}
