/*
 * Draws two self-painted rounded WinForms controls: a card panel and a side-menu button. Both
 * route all drawing through OnPaint with double buffering and a transparent back colour. Each
 * fills and outlines the path built by CreateRoundedRectangle. NeonButton records hover and press
 * state from mouse events, repaints, and picks fill and outline alpha from that state.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ZaldaTia.Controls
{
    // SEKCE: Karta
    /// <summary>
    /// A rounded card: fill and a thin border on a transparent background, so the form's gradient
    /// shows around the corners. A transparent fill paints nothing.
    /// </summary>
    public class ModernPanel : Panel
    {
        public Color BorderColor { get; set; }
        public Color FillColor { get; set; }
        /// <summary>
        /// Defaults to 0; CreateRoundedRectangle raises the arc diameter to at least 1, so a zero
        /// or negative radius gives corners that are nearly square.
        /// </summary>
        public int CornerRadius { get; set; }

        public ModernPanel()
        {
            // SupportsTransparentBackColor must be on before BackColor is set to Transparent, or
            // WinForms throws. ResizeRedraw repaints the whole card on resize, so the rounded
            // corners follow the new size instead of leaving stale edges.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = Color.Transparent;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The base call raises the Paint event first, so anything a Paint handler draws is
            // then covered by the card's fill.
            base.OnPaint(e);
            if (FillColor == Color.Transparent)
            {
                return;
            }

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // Width - 1 and Height - 1 keep the one-pixel outline inside the control; full width
            // and height would push the right and bottom edges off the visible area.
            using (var path = CreateRoundedRectangle(new Rectangle(0, 0, Width - 1, Height - 1), CornerRadius))
            using (var fill = new SolidBrush(FillColor))
            using (var border = new Pen(BorderColor))
            {
                e.Graphics.FillPath(fill, path);
                e.Graphics.DrawPath(border, path);
            }
        }

        internal static GraphicsPath CreateRoundedRectangle(Rectangle bounds, int radius)
        {
            var path = new GraphicsPath();
            // The diameter is twice the radius, capped by the shorter side and kept at least 1.
            // With bounds 199 x 29 and radius 12, it is min(24, 29) = 24. With radius 20, it is
            // min(40, 29) = 29, so the short ends become half-circles.
            var diameter = Math.Max(1, Math.Min(radius * 2, Math.Min(bounds.Width, bounds.Height)));
            // The arcs run clockwise from top-left (180°), top-right (270°), bottom-right (0°) to
            // bottom-left (90°). The path joins consecutive arcs with straight edges, and
            // CloseFigure adds the last left edge.
            path.AddArc(bounds.Left, bounds.Top, diameter, diameter, 180, 90);
            path.AddArc(bounds.Right - diameter, bounds.Top, diameter, diameter, 270, 90);
            path.AddArc(bounds.Right - diameter, bounds.Bottom - diameter, diameter, diameter, 0, 90);
            path.AddArc(bounds.Left, bounds.Bottom - diameter, diameter, diameter, 90, 90);
            path.CloseFigure();
            return path;
        }
    }

    // SEKCE: Tlačítko menu
    /// <summary>
    /// A rounded side-menu button, lit with the glow colour on hover and brighter while pressed.
    /// </summary>
    public class NeonButton : Button
    {
        /// <summary>
        /// Changed only through SetLight, which also invalidates, so every state change is followed
        /// by a repaint.
        /// </summary>
        private bool hovered;
        private bool pressed;

        public int CornerRadius { get; set; }
        public Color GlowColor { get; set; }

        public NeonButton()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = Color.Transparent;
            ForeColor = Color.White;
            Cursor = Cursors.Hand;
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            // Passes the current pressed flag, which is already false after a leave, so
            // re-entering with the button held shows hover, not pressed.
            SetLight(true, pressed);
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // Leaving clears pressed as well as hovered, so dragging off a held button drops the
            // pressed look at once.
            SetLight(false, false);
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            SetLight(hovered, true);
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            SetLight(hovered, false);
            base.OnMouseUp(e);
        }

        private void SetLight(bool isHovered, bool isPressed)
        {
            hovered = isHovered;
            pressed = isPressed;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The button paints itself; the base Button drawing is skipped on purpose.
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // Fill alpha is 255 while pressed, 150 on hover and 40 at rest; the outline is opaque
            // on hover or press, otherwise 90. Because base.OnPaint is not called, Paint event
            // handlers are not raised either.
            var alpha = pressed ? 255 : hovered ? 150 : 40;
            using (var path = ModernPanel.CreateRoundedRectangle(new Rectangle(0, 0, Width - 1, Height - 1), CornerRadius))
            using (var fill = new SolidBrush(Color.FromArgb(alpha, GlowColor)))
            using (var glow = new Pen(Color.FromArgb(hovered || pressed ? 255 : 90, GlowColor)))
            {
                e.Graphics.FillPath(fill, path);
                e.Graphics.DrawPath(glow, path);
            }

            // The text is drawn after the path so it sits on top of the glow, centred in the whole
            // client area.
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
