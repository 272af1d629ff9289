// Stand-in for the host's (RobotStudio-like CAD host) dockable tool window: only the members MultiMove calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVEVIO.Robotics.RobotStudio.Environment
{
    public class ToolWindow
    {
        private readonly Label m_header = new Label();
        private Control m_control;
        private bool m_visible = true;

        public ToolWindow()
        {
            m_header.Dock = DockStyle.Top;
            m_header.Height = 22;
            m_header.TextAlign = ContentAlignment.MiddleLeft;
            m_header.BackColor = SystemColors.ActiveCaption;
            m_header.ForeColor = SystemColors.ActiveCaptionText;
            Button hide = new Button();
            hide.Text = "x";
            hide.Dock = DockStyle.Right;
            hide.Width = 22;
            hide.Click += (sender, e) => Visible = false;
            m_header.Controls.Add(hide);
            Frame.Controls.Add(m_header);
        }

        internal Panel Frame { get; } = new Panel();

        public string Caption
        {
            get { return m_header.Text; }
            set { m_header.Text = value; }
        }

        public Size PreferredSize { get; set; }

        /// <summary>
        /// Has no effect in this stub, which has no ribbon tabs, whereas the host uses it for the
        /// tabs that SetTabVisibility does not name.
        /// </summary>
        public bool DefaultTabVisibility { get; set; }

        public Control Control
        {
            get { return m_control; }
            set
            {
                if (m_control != null)
                {
                    Frame.Controls.Remove(m_control);
                }
                m_control = value;
                if (value != null)
                {
                    value.Dock = DockStyle.Fill;
                    Frame.Controls.Add(value);
                    value.BringToFront();
                }
            }
        }

        public bool Visible
        {
            get { return m_visible; }
            set
            {
                if (m_visible == value)
                {
                    return;
                }
                m_visible = value;
                Frame.Visible = value;
                VisibleChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler VisibleChanged;

        // The stand-in host has no ribbon tabs: the window shows whichever tab is active.
        public void SetTabVisibility(string tab, bool visible)
        {
        }

        public virtual void Close()
        {
            Frame.Parent?.Controls.Remove(Frame);
            Frame.Dispose();
        }
    }
}
