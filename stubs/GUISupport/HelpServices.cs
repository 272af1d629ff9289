// Stand-in for the GUISupport help helpers: showing a help topic writes it to the host's log.
using System.ComponentModel;
using System.Windows.Forms;
using DRAVEVIO.Robotics.RobotStudio;

namespace DRAVEVIOInternal.GUISupport
{
    public static class HelpServices
    {
        public static void ShowHelp(string topic)
        {
            Logger.AddMessage(new LogMessage("Help: " + topic));
        }
    }

    public class HelpTool : Component
    {
        private Control m_helpParent;

        public string HelpID { get; set; }

        public Control HelpParent
        {
            get { return m_helpParent; }
            set
            {
                if (m_helpParent != null)
                {
                    m_helpParent.HelpRequested -= OnHelpRequested;
                }
                m_helpParent = value;
                if (value != null)
                {
                    value.HelpRequested += OnHelpRequested;
                }
            }
        }

        private void OnHelpRequested(object sender, HelpEventArgs e)
        {
            HelpServices.ShowHelp(HelpID);
            e.Handled = true;
        }
    }
}
