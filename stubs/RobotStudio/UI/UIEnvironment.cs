// Stand-in for the host's (RobotStudio-like CAD host) UI environment: only the members MultiMove calls.
using System.Windows.Forms;

namespace DRAVEVIO.Robotics.RobotStudio.Environment
{
    public static class UIEnvironment
    {
        private static HostWindow s_mainWindow;

        public static Form MainWindow => Host;

        public static WindowCollection Windows { get; } = new WindowCollection();

        internal static HostWindow Host => s_mainWindow ?? (s_mainWindow = new HostWindow());
    }

    public class WindowCollection
    {
        internal WindowCollection()
        {
        }

        public void AddDocked(ToolWindow window, DockStyle dock)
        {
            UIEnvironment.Host.AddDocked(window, dock);
        }
    }
}
