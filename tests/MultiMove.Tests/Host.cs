// Drives the add-in as a person does in the example host: on the host's UI thread, through the
// host window's command buttons, the controls by name, modal dialogs and the log list.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Addins.MultiMove;
using DRAVEVIO.Robotics.RobotStudio.Environment;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MultiMove.Tests
{
    internal static class Host
    {
        private static readonly Form s_main;

        /// <summary>
        /// One STA thread hosts the add-in and main window for every test. Waiting for Load means
        /// the window's handle exists before any Invoke. The thread is a background one, so the
        /// test process can exit while Application.Run is still going.
        /// </summary>
        static Host()
        {
            ManualResetEvent ready = new ManualResetEvent(false);
            Form main = null;
            Thread ui = new Thread(() =>
            {
                AddinStart.AddinMain();
                main = UIEnvironment.MainWindow;
                main.Load += (sender, e) => ready.Set();
                Application.Run(main);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            ready.WaitOne();
            s_main = main;
        }

        // Runs the action on the host's UI thread and rethrows what it throws.
        public static void Ui(Action action)
        {
            Exception error = null;
            s_main.Invoke((MethodInvoker)(() =>
            {
                try { action(); }
                catch (Exception e) { error = e; }
            }));
            if (error != null)
            {
                // Wrapping keeps the UI thread's exception as the inner one, so a failure shows
                // its own stack.
                throw new Exception(error.Message, error);
            }
        }

        // Makes the station the active project (closing the one before) and opens the MultiMove window.
        public static MultiMoveControl Open(Station station)
        {
            Project.ActiveProject = station;
            Click(Command("MultiMove"));
            // This is the first MultiMoveControl anywhere under the main window. First throws if
            // the command opened none.
            return Find<MultiMoveControl>(s_main);
        }

        public static CheckBox Command(string id)
        {
            // The host's command buttons show the command ID as their text.
            return All<CheckBox>(s_main).First(b => b.Text == id);
        }

        public static T Find<T>(Control root, string name = null) where T : Control
        {
            // Search is depth first, each parent before its children. A null name matches the
            // first control of type T.
            return All<T>(root).First(c => name == null || c.Name == name);
        }

        public static IEnumerable<T> All<T>(Control root) where T : Control
        {
            foreach (Control child in root.Controls)
            {
                if (child is T found)
                {
                    yield return found;
                }
                foreach (T inner in All<T>(child))
                {
                    yield return inner;
                }
            }
        }

        // Calls a control's protected On... method, as the control does when a person uses it.
        public static void Raise(object control, string method, EventArgs e)
        {
            // If the lookup by e's type finds nothing, the first one-parameter method of that name
            // is used.
            MethodInfo on = control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new[] { e.GetType() }, null)
                ?? control.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).First(m => m.Name == method && m.GetParameters().Length == 1);
            on.Invoke(control, new object[] { e });
        }

        public static void Click(Control control)
        {
            Raise(control, "OnClick", EventArgs.Empty);
            // Lets messages posted by the click, such as BeginInvoke calls, run before the caller
            // checks anything.
            Application.DoEvents();
        }

        // Runs the action; once find finds what it opened (a dialog, a button on it), answer gets it and closes it.
        public static void Modal<T>(Action action, Func<T> find, Action<T> answer) where T : class
        {
            // A WinForms timer ticks on the UI thread inside the dialog's own message loop while
            // action blocks. It stops before answering so it answers only once, and is disposed
            // even if action throws.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                T found = find();
                if (found != null)
                {
                    timer.Stop();
                    answer(found);
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
        }

        public static void Modal(Action action, Action<Form> answer)
        {
            // The last visible modal form is taken as the topmost.
            Modal(action, () => Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible), answer);
        }

        // Answers the topmost message box with the button of that text.
        public static void Answer(Action action, string button)
        {
            // Mnemonic ampersands are dropped, so "&Yes" matches "Yes".
            Modal(action, () => Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).SelectMany(f => All<Button>(f)).LastOrDefault(b => b.Text.Replace("&", "") == button), Click);
        }

        public static List<string> Log()
        {
            // The first ListBox under the main window is taken as the log.
            return All<ListBox>(s_main).First().Items.Cast<LogMessage>().Select(m => m.Text).ToList();
        }

        // The private field of the window behind a control or value the designer created.
        public static T Field<T>(object owner, string name)
        {
            // Static fields are searched too. A wrong name gives null from GetField and so a
            // NullReferenceException.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static).GetValue(owner);
        }

        // Edits a grid cell as a person does: ticks a box, types a value, or (fromList) chooses the value list item with that text.
        public static void Edit(Infragistics.Win.UltraWinGrid.UltraGrid grid, Infragistics.Win.UltraWinGrid.UltraGridCell cell, object value, bool fromList = false)
        {
            if (fromList)
            {
                // A list choice is passed as the item's data value, not its display text.
                value = cell.Column.ValueList.ValueListItems.First(i => i.DisplayText == (string)value).DataValue;
            }
            typeof(Infragistics.Win.UltraWinGrid.UltraGrid).GetMethod("UserEdit", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new[] { cell, value, fromList });
        }

        // Clicks the header of an explorer bar group.
        public static void ClickGroup(Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar bar, string key)
        {
            object group = bar.Groups[key];
            System.Drawing.Rectangle header = (System.Drawing.Rectangle)group.GetType().GetProperty("HeaderBounds", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(group);
            // The click lands 2 pixels inside the header's top-left corner. The scroll position,
            // zero or negative, is added to Y so a scrolled bar is still hit on its header.
            Raise(bar, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, header.X + 2, header.Y + 2 + bar.AutoScrollPosition.Y, 0));
        }
    }
}
