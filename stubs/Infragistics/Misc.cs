// Stand-in for the Infragistics WinForms misc controls (labels, buttons, group boxes, progress bar) on the
// Windows Forms controls that do the work; only the members MultiMove calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;

namespace Infragistics.Win.Misc
{
    public enum GroupBoxViewStyle { Office2007, Visual2010 }
    public enum GroupBoxBorderStyle { Etched }

    public class UltraLabel : Label
    {
        public UltraLabel()
        {
            Appearance.Changed += Invalidate;
        }

        /// <summary>
        /// Only Image is drawn from this Appearance. Its colours just trigger a repaint, and
        /// painting uses the Label's own BackColor and ForeColor, whereas the Infragistics label
        /// paints with its Appearance colours.
        /// </summary>
        public Appearance Appearance { get; } = new Appearance();
        public Color BackColorInternal { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            Image image = Appearance.Image;
            if (image == null)
            {
                base.OnPaint(e);
                return;
            }
            e.Graphics.DrawImage(image, 0, (Height - image.Height) / 2, image.Width, image.Height);
            Rectangle text = new Rectangle(image.Width + 4, 0, Width - image.Width - 4, Height);
            TextRenderer.DrawText(e.Graphics, Text, Font, text, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }

    public class UltraButton : Button
    {
        /// <summary>
        /// ButtonStyle and the two theme flags are only stored here, while on the Infragistics
        /// button they change how it is drawn.
        /// </summary>
        public UIElementButtonStyle ButtonStyle { get; set; }
        public DefaultableBoolean UseHotTracking { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
    }

    public class UltraDropDownButton : UltraButton
    {
        private const int ArrowWidth = 16;
        private bool m_arrowPressed;

        public string PopupItemKey { get; set; }
        public UltraToolbarsManager PopupItemProvider { get; set; }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            m_arrowPressed = e.X >= Width - ArrowWidth;
            base.OnMouseDown(e);
        }

        protected override void OnClick(EventArgs e)
        {
            if (!m_arrowPressed)
            {
                base.OnClick(e);
                return;
            }
            m_arrowPressed = false;
            PopupItemProvider.ShowPopup(PopupItemKey, this, new Point(0, Height));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int x = Width - ArrowWidth;
            int y = Height / 2 - 2;
            e.Graphics.DrawLine(SystemPens.ControlDark, x, 4, x, Height - 5);
            e.Graphics.FillPolygon(Enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText,
                new[] { new Point(x + 4, y), new Point(x + 12, y), new Point(x + 8, y + 4) });
        }
    }

    public class UltraGroupBox : GroupBox, ISupportInitialize
    {
        public Color BackColorInternal { get; set; }
        public GroupBoxViewStyle ViewStyle { get; set; }
        public GroupBoxBorderStyle BorderStyle { get; set; }
        public bool SupportThemes { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class UltraExpandableGroupBox : UltraGroupBox
    {
        private const int HeaderHeight = 20;
        private bool m_expanded = true;

        public event EventHandler ExpandedStateChanged;

        public Size ExpandedSize { get; set; }

        public bool Expanded
        {
            get { return m_expanded; }
            set
            {
                if (m_expanded == value)
                {
                    return;
                }
                m_expanded = value;
                Height = value ? ExpandedSize.Height : HeaderHeight;
                foreach (Control child in Controls)
                {
                    child.Visible = value;
                }
                ExpandedStateChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Y < HeaderHeight)
            {
                Expanded = !Expanded;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, m_expanded ? "-" : "+", Font, new Point(Width - 16, 0), ForeColor);
        }
    }

    public class UltraExpandableGroupBoxPanel : Panel
    {
        public UltraExpandableGroupBoxPanel()
        {
            Dock = DockStyle.Fill;
        }
    }
}

namespace Infragistics.Win.UltraWinProgressBar
{
    public class UltraProgressBar : ProgressBar
    {
        /// <summary>
        /// Stored only: this bar never draws its text, unlike the Infragistics progress bar, which
        /// shows it when this is true.
        /// </summary>
        public bool TextVisible { get; set; }
    }
}
