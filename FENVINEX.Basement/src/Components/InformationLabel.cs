/*
 * Draws a scaled-down system information icon in the top-left corner and wraps the text to its
 * right, replacing the label's usual text drawing.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FENVINEX.Components
{
    /// <summary>
    /// Надпись-подсказка: значок "информация" слева и перенесенный по словам текст справа от него
    /// </summary>
    public class InformationLabel : Label
    {
        #region Fields

        private const int IconSize = 16;
        /// <summary>
        /// Text starts 20 pixels from the left edge: the 16-pixel icon plus a 4-pixel gap.
        /// </summary>
        private const int TextIndent = IconSize + 4;
        /// <summary>
        /// The system icon is scaled to 16x16 once, and that one bitmap is shared by every
        /// instance.
        /// </summary>
        private static readonly Bitmap _icon = new Bitmap(SystemIcons.Information.ToBitmap(), IconSize, IconSize);

        #endregion

        #region Constructor

        public InformationLabel()
        {
            // With AutoSize off, the label keeps the size given by layout, so long text wraps
            // within that width instead of widening the control.
            AutoSize = false;
            ForeColor = SystemColors.GrayText;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Текст подсказки
        /// </summary>
        [Category("Appearance")]
        [DefaultValue("")]
        public string LabelText
        {
            get { return Text; }
            set { Text = value; }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// base.OnPaint is not called, so the text is drawn only here and not a second time by
        /// Label itself.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.DrawImage(_icon, 0, 0, IconSize, IconSize);
            // A 200-pixel-wide client gives a text area 180 pixels wide starting at x = 20.
            Rectangle textBounds = new Rectangle(TextIndent, 0, ClientSize.Width - TextIndent, ClientSize.Height);
            // A disabled label always uses GrayText, even when ForeColor has been changed.
            TextRenderer.DrawText(e.Graphics, Text, Font, textBounds, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.Left | TextFormatFlags.Top | TextFormatFlags.WordBreak);
        }

        #endregion
    }
}
