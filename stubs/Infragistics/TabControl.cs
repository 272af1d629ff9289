// Stand-in for the Infragistics UltraTabControl on the Windows Forms TabControl: each UltraTab names its page;
// the shared-controls page is not shown as a tab. Only the members MultiMove calls.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinTabControl
{
    public class UltraTabPageControl : TabPage
    {
    }

    public class UltraTabSharedControlsPage : TabPage
    {
    }

    public class UltraTab
    {
        private string m_text;
        private UltraTabPageControl m_page;

        public UltraTabPageControl TabPage
        {
            get { return m_page; }
            set { m_page = value; Text = m_text; }
        }

        public string Text
        {
            get { return m_text; }
            set
            {
                m_text = value;
                if (m_page != null && value != null)
                {
                    m_page.Text = value;
                }
            }
        }
    }

    public class UltraTabsCollection
    {
        private readonly List<UltraTab> m_tabs = new List<UltraTab>();

        public UltraTab this[int index] => m_tabs[index];

        public void AddRange(UltraTab[] tabs)
        {
            m_tabs.AddRange(tabs);
        }
    }

    public class UltraTabControl : TabControl, ISupportInitialize
    {
        private UltraTabSharedControlsPage m_sharedPage;

        public UltraTabsCollection Tabs { get; } = new UltraTabsCollection();
        public Color BackColorInternal { get; set; }
        /// <summary>
        /// TabOrientation and UseFlatMode are only stored, so the tabs stay where the Windows Forms
        /// TabControl puts them, unlike the Infragistics control, where TabOrientation sets the tab
        /// position.
        /// </summary>
        public TabOrientation TabOrientation { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public DefaultableBoolean UseHotTracking { get; set; }

        public UltraTabSharedControlsPage SharedControlsPage
        {
            get { return m_sharedPage; }
            set
            {
                m_sharedPage = value;
                TabPages.Remove(value);
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
