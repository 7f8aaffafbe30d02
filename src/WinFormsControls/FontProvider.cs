using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Obrotro.WinFormsControls
{
    /// <summary>
    /// Fonts, labels and painting shared by the dialogs: a larger font for titles, the message box
    /// font for body text, a plain window background and a grey strip behind the buttons.
    /// </summary>
    public static class FontProvider
    {
        /// <summary>
        /// Space above and below the row of buttons in the button panel.
        /// </summary>
        private const int ButtonMargin = 12;

        /// <summary>
        /// A label that draws its text with the given TextRenderingHint.
        /// </summary>
        public class AntiAliasLabel : Label
        {
            public TextRenderingHint TextRenderingHint { get; set; } = TextRenderingHint.SystemDefault;

            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.TextRenderingHint = TextRenderingHint;
                base.OnPaint(e);
            }
        }

        /// <summary>
        /// A link label, used for texts that act on a click or the return key, that draws its text
        /// with the given TextRenderingHint.
        /// </summary>
        public class AntiAliasLabelAssist : LinkLabel
        {
            public TextRenderingHint TextRenderingHint { get; set; } = TextRenderingHint.SystemDefault;

            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.TextRenderingHint = TextRenderingHint;
                base.OnPaint(e);
            }
        }

        public static void FormatControl_Title(Control control)
        {
            control.Font = new Font(SystemFonts.MessageBoxFont.FontFamily, 12F);
        }

        public static void FormatControl_Title(Control control, string text)
        {
            FormatControl_Title(control);
            control.Text = text;
        }

        public static void FormatControl_Text(Control control)
        {
            control.Font = SystemFonts.MessageBoxFont;
        }

        public static void FormatControl_Text(Control control, string text)
        {
            FormatControl_Text(control);
            control.Text = text;
        }

        /// <summary>
        /// In high contrast the form paints its own system colours, so nothing is painted here.
        /// </summary>
        public static void PaintBackground(Rectangle bounds, PaintEventArgs e)
        {
            if (!Accessibility.IsHighContrastModeOn)
            {
                e.Graphics.FillRectangle(SystemBrushes.Window, bounds);
            }
        }

        /// <summary>
        /// A panel across the dialog with its top at y, tall enough for one row of buttons of
        /// buttonHeight with ButtonMargin above and below. The caller places the buttons on it.
        /// </summary>
        public static Panel CreateButtonPanel(string name, int width, int y, int buttonHeight)
        {
            Panel panel = new Panel();
            panel.Name = name;
            panel.BackColor = SystemColors.Control;
            panel.Location = new Point(0, y);
            panel.Size = new Size(width, buttonHeight + 2 * ButtonMargin);
            return panel;
        }
    }
}
