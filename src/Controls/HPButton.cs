/*
 * A WinForms button that paints itself as a filled shape with two rounded corners and centred text
 * instead of the standard button look. Its look is held in BackColor, Font and Cursor, which
 * SetNormalColor or SetLinkColor set. The constructor, both property setters, enabled changes and
 * mouse leave all go through those two methods, while mouse enter sets a highlight colour. OnPaint
 * reads BackColor back when it draws. If the custom font family cannot be created, the error is
 * swallowed and the previous font stays.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using SolutionsFrameworkService.HPDIA.Utils;

namespace SolutionsFrameworkService.HPDIA.Controls
{
    /// <summary>
    /// An IXVEVO style button.
    /// </summary>
    public class HPButton : Button
    {
        private Color hpBlueNormal = ColorTranslator.FromHtml("#0096D6");
        private Color hpBlueHiLite = ColorTranslator.FromHtml("#006699");
        private Color hpRedNormal = ColorTranslator.FromHtml("#FFD7410B");
        private Color hpRedHiLite = ColorTranslator.FromHtml("#C1401A");
        private Color linkColor = ColorTranslator.FromHtml("#007DBA");

        //Whether this button will turn red when the mouse hovers.
        private bool _IsRedButton;
        /// <summary>
        /// Setting this reapplies the current mode's look straight away, so a change shows without
        /// waiting for a mouse event.
        /// </summary>
        public bool IsRedButton { get => _IsRedButton; set { _IsRedButton = value; if (_IsLinkButton) { SetLinkColor(); } else { SetNormalColor(); } } }

        private bool _IsLinkButton;
        /// <summary>
        /// Whether this button will display as a link button--like a HyperLink link
        /// </summary>
        public bool IsLinkButton { get => _IsLinkButton; set { _IsLinkButton = value; if (value) { SetLinkColor(); } else { SetNormalColor(); } } }

        /// <summary>
        /// Sets the look and feel of this button to the way it looks when it's a link button.
        /// </summary>
        private void SetLinkColor()
        {
            try
            {
                // If the font family cannot be created, the exception is ignored and the control
                // keeps its current font.
                this.Font = new Font(new FontFamily("IXVEVO Simplified"), 9.75f, FontStyle.Regular);

            }
            catch
            {; }
            this.BackColor = SystemColors.Window;
            this.Cursor = Cursors.Hand;
            this.Invalidate();

        }


        public HPButton()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            MouseEnter += new EventHandler(HPButton_MouseEnter);
            MouseLeave += new EventHandler(HPButton_MouseLeave);

            this.TabStop = true;
            EnabledChanged += HPButton_EnabledChanged;

            SetNormalColor();

            try
            {
                this.Font = new Font(new FontFamily("IXVEVO Simplified"), 9.75f, FontStyle.Bold);

            }
            catch
            { }
        }

        private void HPButton_EnabledChanged(object sender, EventArgs e)
        {

            // The disabled look is chosen inside SetNormalColor, so this handler only has to pick
            // the mode.
            if (IsLinkButton)
            { SetLinkColor(); return; }
            SetNormalColor();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            SuspendLayout();
            DrawButton(pe.Graphics);
            ResumeLayout();

        }

        private void DrawButton(Graphics g)
        {
            // For example, with Height 40, roundSize is 8. The two rectangles, offset by 8, leave
            // the top-right and bottom-left 8-pixel corners empty, and the ellipses of diameter 16
            // round those corners off.
            int roundSize = Height / 5;
            g.Clear(SystemColors.Window);
            SolidBrush backColorBrush = new SolidBrush(BackColor);
            g.FillRectangle(backColorBrush, 0, 0, Width - roundSize, Height - roundSize);
            g.FillRectangle(backColorBrush, roundSize, roundSize, Width - roundSize, Height - roundSize);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.FillEllipse(backColorBrush, Width - (roundSize * 2), 0, roundSize * 2, roundSize * 2);
            g.FillEllipse(backColorBrush, 0, Height - (roundSize * 2), roundSize * 2, roundSize * 2);
            backColorBrush.Dispose();
            // When focused, a black rectangle is drawn inset 5 pixels. In high contrast, the whole
            // button is first filled with the Highlight colour, which covers the shape drawn
            // above.
            if (this.Focused)
            {
                if (CommonUtils.IsHighContrast)
                {
                    g.FillRectangle(SystemBrushes.Highlight, 0, 0, this.Width, this.Height);
                }
                g.DrawRectangle(Pens.Black, 5, 5, this.Width - 10, this.Height - 10);

            }
            else
            {
                g.DrawRectangle(Pens.Transparent, 0, 0, this.Width - 1, this.Height - 1);
                if (CommonUtils.IsHighContrast)
                    g.FillRectangle(Brushes.Transparent, 0, 0, Width, Height);
            }
            Brush textColorBrush;
            if (IsLinkButton)
            { textColorBrush = SystemBrushes.HotTrack; }

            else
            { textColorBrush = Brushes.White; }

            // In high contrast while focused, the text uses HighlightText so it stays readable on
            // the Highlight fill.
            if (CommonUtils.IsHighContrast && Focused)
            {
                if (IsLinkButton)
                { textColorBrush = SystemBrushes.HighlightText; }
                else
                { textColorBrush = SystemBrushes.HighlightText; }

            }
            SizeF textSize = g.MeasureString(Text, this.Font);

            // The text is centred from its measured size. For example, Width 100 and a text width
            // of 40 give x = 30.
            g.DrawString(Text, Font, textColorBrush, Width / 2 - textSize.Width / 2, Height / 2 - textSize.Height / 2);

        }

        private void HPButton_MouseEnter(object sender, EventArgs e)
        {
            // Disabled buttons get no hover colour.
            if (Enabled == true)
            {
                if (IsLinkButton)
                { BackColor = SystemColors.Window; }
                else
                {
                    BackColor = IsRedButton ? hpRedHiLite : hpBlueHiLite;
                }
                Invalidate();
            }
        }

        private void SetNormalColor()
        {
            // Calling this always turns link mode off, so IsLinkButton reads false afterwards.
            _IsLinkButton = false;
            try
            {
                this.Font = new Font(new FontFamily("IXVEVO Simplified"), 9.75f, FontStyle.Bold);

            }
            catch
            {; }
            // A disabled button gets the GrayText back colour and the default cursor, whichever
            // colour mode is set.
            if (Enabled == true)
            {
                BackColor = IsRedButton ? hpRedNormal : hpBlueNormal;
                Cursor = Cursors.Hand;
            }
            else
            {
                BackColor = SystemColors.GrayText;
                Cursor = Cursors.Default;
            }
            this.Invalidate();
        }

        /// <summary>
        /// Leaving the button restores the look of its current mode and undoes the hover colour.
        /// </summary>
        private void HPButton_MouseLeave(object sender, EventArgs e)
        {
            if (IsLinkButton)
            { SetLinkColor(); return; }
            SetNormalColor();
        }

    }
}
