// Stand-in for the GUISupport slider: a track bar with a double Value, optional step buttons and value label.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DRAVEVIOInternal.GUISupport
{
    public class SliderEx : UserControl
    {
        private readonly TrackBar m_track = new TrackBar();
        private readonly Button m_down = new Button();
        private readonly Button m_up = new Button();
        private readonly Label m_value = new Label();
        private double m_current;
        private double m_outerMin;
        private double m_outerMax = 100;
        private double m_smallDelta = 1;

        public SliderEx()
        {
            m_track.Dock = DockStyle.Fill;
            m_track.TickStyle = TickStyle.None;
            m_track.Maximum = 100;
            m_track.Scroll += (sender, e) => Value = m_track.Value;
            m_down.Text = "<";
            m_down.Width = 24;
            m_down.Dock = DockStyle.Left;
            m_down.Click += (sender, e) => Value = m_current - SmallDelta;
            m_up.Text = ">";
            m_up.Width = 24;
            m_up.Dock = DockStyle.Right;
            m_up.Click += (sender, e) => Value = m_current + SmallDelta;
            m_value.Width = 40;
            m_value.Dock = DockStyle.Right;
            m_value.TextAlign = ContentAlignment.MiddleRight;
            Controls.Add(m_track);
            Controls.Add(m_down);
            Controls.Add(m_up);
            Controls.Add(m_value);
            Height = 30;
            ShowValue();
        }

        public event EventHandler ValueChanged;

        public bool AllowEdit { get; set; }

        public bool FineTune { get; set; }

        public double FineTuneDelta { get; set; }

        public bool IsExtAxis { get; set; }

        public bool RubberBandMode { get; set; }

        public bool ShowLimits { get; set; }

        public double InnerMinLimit { get; set; }

        public double InnerMaxLimit { get; set; } = 100;

        public double OuterMinLimit
        {
            get { return m_outerMin; }
            set
            {
                m_outerMin = value;
                SetRange();
            }
        }

        public double OuterMaxLimit
        {
            get { return m_outerMax; }
            set
            {
                m_outerMax = value;
                SetRange();
            }
        }

        public double SmallDelta
        {
            get { return m_smallDelta; }
            set
            {
                m_smallDelta = value;
                m_track.SmallChange = Math.Max(1, (int)Math.Round(value));
            }
        }

        public double LargeDelta
        {
            get { return m_track.LargeChange; }
            set { m_track.LargeChange = Math.Max(1, (int)Math.Round(value)); }
        }

        public bool ShowButtons
        {
            get { return m_up.Visible; }
            set
            {
                m_up.Visible = value;
                m_down.Visible = value;
            }
        }

        public bool ShowSliderValue
        {
            get { return m_value.Visible; }
            set { m_value.Visible = value; }
        }

        public double Value
        {
            get { return m_current; }
            set
            {
                double v = Math.Max(InnerMinLimit, Math.Min(InnerMaxLimit, value));
                if (v == m_current)
                {
                    return;
                }
                m_current = v;
                ShowValue();
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private void SetRange()
        {
            m_track.Minimum = (int)Math.Floor(Math.Min(m_outerMin, m_outerMax));
            m_track.Maximum = (int)Math.Ceiling(Math.Max(m_outerMin, m_outerMax));
            ShowValue();
        }

        private void ShowValue()
        {
            m_track.Value = Math.Max(m_track.Minimum, Math.Min(m_track.Maximum, (int)Math.Round(m_current)));
            m_value.Text = m_current.ToString("0.#", CultureInfo.CurrentCulture);
        }
    }
}
