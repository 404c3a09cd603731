using System.Drawing;
using System.Windows.Forms;

namespace ZaldaTia.Themes
{
    // SEKCE: Barevný režim
    /// <summary>
    /// The dark and light colour sets. The program starts dark; the "Světlý režim" switch toggles.
    /// </summary>
    public static class Theme
    {
        private static bool isDark = true;

        public static Color GradientStart => isDark ? Color.FromArgb(15, 23, 42) : Color.FromArgb(240, 253, 250);
        public static Color GradientEnd => isDark ? Color.FromArgb(6, 78, 59) : Color.FromArgb(204, 251, 241);
        private static Color CardColor => isDark ? Color.FromArgb(30, 41, 59) : Color.FromArgb(248, 250, 252);
        private static Color CardBorderColor => isDark ? Color.FromArgb(16, 185, 129) : Color.FromArgb(167, 243, 208);
        private static Color InputColor => isDark ? Color.FromArgb(15, 23, 42) : Color.White;
        private static Color TextColor => isDark ? Color.FromArgb(236, 253, 245) : Color.FromArgb(4, 47, 46);

        public static void ToggleMode()
        {
            isDark = !isDark;
        }

        /// <summary>
        /// Recolours the cards and what stands on them; the side menu keeps its own colours.
        /// </summary>
        public static void ApplyTheme(Form form)
        {
            ApplyToCards(form);
        }

        private static void ApplyToCards(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                var card = control as Controls.ModernPanel;
                if (card != null)
                {
                    // A transparent card (the backup view's frame) stays transparent.
                    if (card.FillColor != Color.Transparent)
                    {
                        card.FillColor = CardColor;
                        card.BorderColor = CardBorderColor;
                    }

                    ApplyToCards(card);
                }
                else if (!(parent is Controls.ModernPanel))
                {
                    continue;
                }
                else if (control is Label || control is CheckBox)
                {
                    control.ForeColor = TextColor;
                }
                else if (control is TextBoxBase || control is ListControl || control is UpDownBase || control is ButtonBase)
                {
                    control.BackColor = InputColor;
                    control.ForeColor = TextColor;
                }
            }
        }
    }
}
