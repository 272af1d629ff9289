// Stand-in for the host's (RobotStudio-like CAD host) main window: command buttons, a browser of the station's paths
// (choosing one selects it), docked tool windows, the log.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DRAVEVIO.Robotics.RobotStudio.Stations;

namespace DRAVEVIO.Robotics.RobotStudio.Environment
{
    internal class HostWindow : Form
    {
        private readonly FlowLayoutPanel m_commands = new FlowLayoutPanel();
        private readonly Panel m_dockArea = new Panel();
        private readonly ListBox m_log = new ListBox();
        private readonly TreeView m_browser = new TreeView();
        private readonly Dictionary<CommandBarButton, CheckBox> m_buttons = new Dictionary<CommandBarButton, CheckBox>();
        private readonly Timer m_timer = new Timer();

        public HostWindow()
        {
            Text = "Station";
            Size = new Size(1100, 750);
            m_commands.Dock = DockStyle.Top;
            m_commands.AutoSize = true;
            m_dockArea.Dock = DockStyle.Fill;
            m_log.Dock = DockStyle.Bottom;
            m_log.Height = 120;
            m_log.FormattingEnabled = true;
            m_log.Format += (sender, e) =>
            {
                LogMessage m = (LogMessage)e.ListItem;
                e.Value = m.SequenceNumber + "  " + m.Severity + ": " + m.Text;
            };
            m_log.DoubleClick += (sender, e) =>
            {
                if (m_log.SelectedItem != null)
                {
                    Logger.Activate((LogMessage)m_log.SelectedItem);
                }
            };
            m_browser.Dock = DockStyle.Left;
            m_browser.Width = 180;
            m_browser.AfterSelect += (sender, e) =>
            {
                Selection.SelectedObjects.Clear();
                Selection.SelectedObjects.Add(e.Node.Tag);
            };
            Project.ActiveProjectChanged += (sender, e) => FillBrowser();
            ProjectObject.ProjectObjectChanged += (sender, e) =>
            {
                if (e.ChangeType != ProjectObjectChangeType.Modified && e.ChangedObject is RsPathProcedure && e.ChangedObject.OwnerProject == Project.ActiveProject)
                {
                    FillBrowser();
                }
            };
            FillBrowser();
            Controls.Add(m_dockArea);
            Controls.Add(m_browser);
            Controls.Add(m_log);
            Controls.Add(m_commands);
            foreach (LogMessage message in Logger.Messages)
            {
                AddLogLine(message);
            }
            Logger.MessageAdded += AddLogLine;
            m_timer.Interval = 250;
            m_timer.Tick += (sender, e) => UpdateCommands();
            m_timer.Start();
            UpdateCommands();
        }

        internal void AddDocked(ToolWindow window, DockStyle dock)
        {
            Panel frame = window.Frame;
            frame.Dock = dock;
            if (dock == DockStyle.Left || dock == DockStyle.Right)
            {
                frame.Width = window.PreferredSize.Width;
            }
            else if (dock == DockStyle.Top || dock == DockStyle.Bottom)
            {
                frame.Height = window.PreferredSize.Height;
            }
            frame.Visible = window.Visible;
            m_dockArea.Controls.Add(frame);
        }

        private void FillBrowser()
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)FillBrowser);
                return;
            }
            m_browser.Nodes.Clear();
            Station station = Project.ActiveProject as Station;
            if (station == null)
            {
                return;
            }
            foreach (RsIrc5Controller controller in station.Irc5Controllers)
            {
                TreeNode node = m_browser.Nodes.Add(controller.Name);
                node.Tag = controller;
                foreach (RsTask task in controller.Tasks)
                {
                    TreeNode taskNode = node.Nodes.Add(task.Name);
                    taskNode.Tag = task;
                    foreach (RsPathProcedure path in task.PathProcedures)
                    {
                        taskNode.Nodes.Add(path.Name).Tag = path;
                    }
                }
            }
            m_browser.ExpandAll();
        }

        private void AddLogLine(LogMessage message)
        {
            m_log.Items.Add(message);
            m_log.TopIndex = m_log.Items.Count - 1;
        }

        private void UpdateCommands()
        {
            foreach (CommandBarButton command in CommandBarButton.All)
            {
                if (!m_buttons.TryGetValue(command, out CheckBox button))
                {
                    button = new CheckBox();
                    button.Appearance = Appearance.Button;
                    button.AutoCheck = false;
                    button.AutoSize = true;
                    button.Text = command.ID;
                    button.Click += (sender, e) =>
                    {
                        command.Execute();
                        UpdateCommands();
                    };
                    m_buttons.Add(command, button);
                    m_commands.Controls.Add(button);
                }
                button.Enabled = command.QueryEnabled();
                button.Checked = command.DefaultChecked;
            }
        }
    }
}
