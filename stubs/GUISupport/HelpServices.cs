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
                    m_helpParent.KeyDown -= OnKeyDown;
                }
                m_helpParent = value;
                if (value != null)
                {
                    value.HelpRequested += OnHelpRequested;
                }
                // Mono raises no HelpRequested on F1: the parent form hands the key over.
                if (value is Form form)
                {
                    form.KeyPreview = true;
                    form.KeyDown += OnKeyDown;
                }
            }
        }

        private void OnHelpRequested(object sender, HelpEventArgs e)
        {
            HelpServices.ShowHelp(HelpID);
            e.Handled = true;
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                HelpServices.ShowHelp(HelpID);
                e.SuppressKeyPress = true;
            }
        }
    }
}
