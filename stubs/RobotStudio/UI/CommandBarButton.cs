// Stand-in for the host's (RobotStudio-like CAD host) commands: only the members MultiMove calls.
using System;
using System.Collections.Generic;

namespace DRAVEVIO.Robotics.RobotStudio.Environment
{
    public delegate void UpdateCommandUIEventHandler(object sender, UpdateCommandUIEventArgs e);

    public delegate void ExecuteCommandEventHandler(object sender, ExecuteCommandEventArgs e);

    public class UpdateCommandUIEventArgs : EventArgs
    {
        public bool Enabled { get; set; }
    }

    public class ExecuteCommandEventArgs : EventArgs
    {
    }

    public class CommandBarButton
    {
        private static readonly List<CommandBarButton> s_all = new List<CommandBarButton>();

        private CommandBarButton(string id)
        {
            ID = id;
        }

        internal static IList<CommandBarButton> All => s_all;

        internal string ID { get; }

        public bool DefaultChecked { get; set; }

        public event UpdateCommandUIEventHandler UpdateCommandUI;

        public event ExecuteCommandEventHandler ExecuteCommand;

        public static CommandBarButton FromID(string id)
        {
            CommandBarButton button = s_all.Find(b => b.ID == id);
            if (button == null)
            {
                button = new CommandBarButton(id);
                s_all.Add(button);
            }
            return button;
        }

        internal bool QueryEnabled()
        {
            UpdateCommandUIEventArgs e = new UpdateCommandUIEventArgs();
            UpdateCommandUI?.Invoke(this, e);
            return e.Enabled;
        }

        internal void Execute()
        {
            ExecuteCommand?.Invoke(this, new ExecuteCommandEventArgs());
        }
    }
}
