/*
 * Tests the MultiMove Tools panels and the setup wizard on the example station. Tool opens an item
 * by clicking where the explorer bar drew it, Shown finds the dialog that opened, and ToolRobots
 * and Configure step through the wizard pages in order. Carrier, Roles and the log then show the
 * result: which unit carries a work object, the role of each robot, and the help topic that is
 * logged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Addins.MultiMove;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace MultiMove.Tests
{
    public class ToolsTests
    {
        // The example station with the tool robots' work object not carried: not configured for MultiMove.
        private static Station Unconfigured()
        {
            Station station = Example.Program.BuildStation();
            // The last work object of each task gets its user-frame flag set.
            foreach (RsTask task in station.Irc5Controllers[0].Tasks)
            {
                ((RsWorkObject)task.DataDeclarations.Last(d => d is RsWorkObject)).UserFrameProgrammed = true;
            }
            return station;
        }

        // Clicks the Tools group, then its item where the bar drew it; returns the panel it opens, if any.
        private static T Tool<T>(MultiMoveControl window, string key, string group = "Analyze") where T : Control
        {
            Host.ClickGroup(Host.Find<UltraExplorerBar>(window, "MultiMove_Explorerbar"), "Tools");
            UltraExplorerBar tools = Host.Find<UltraExplorerBar>(window, "uebTools");
            UltraExplorerBarItem item = tools.Groups[group].Items[key];
            // Bounds is non-public and read by reflection; the click lands 2 pixels inside it,
            // shifted by the bar's scroll position so a scrolled bar still hits the item.
            Rectangle r = (Rectangle)item.GetType().GetProperty("Bounds", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(item);
            Host.Raise(tools, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, r.X + 2, r.Y + 2 + tools.AutoScrollPosition.Y, 0));
            // The first T in the bar, or null when the item opens a dialog and no panel.
            return Host.All<T>(tools).FirstOrDefault();
        }

        private static T Shown<T>() where T : Form
        {
            // The latest visible modal form of type T, or null if none is open.
            return Application.OpenForms.OfType<T>().LastOrDefault(f => f.Modal && f.Visible);
        }

        // Chooses STN_1 as the workpiece robot and the first tool robots; returns the work object step.
        private static ConfigWorkobject[] ToolRobots(Form wizard, int count)
        {
            Button next = Host.Find<Button>(wizard, "ButtonNext");
            // Page one ticks item 0, STN_1 as the workpiece robot; page two ticks items 0 to count
            // - 1, and one row per tool robot comes back.
            Host.Find<CheckedListBox>(wizard).SetItemChecked(0, true);
            Host.Click(next);
            for (int i = 0; i < count; i++)
            {
                Host.Find<CheckedListBox>(wizard).SetItemChecked(i, true);
            }
            Host.Click(next);
            return Host.All<ConfigWorkobject>(wizard).ToArray();
        }

        // STN_1 carries the work objects of ROB_1 (its existing wobjPart) and ROB_2 (a new wobjStn), on the unit chosen
        // (below 0: the unit dialog is closed without a choice); going back to the work objects on the way keeps them.
        private static void Configure(Form wizard, int unit)
        {
            Button next = Host.Find<Button>(wizard, "ButtonNext");
            ConfigWorkobject[] wobjs = ToolRobots(wizard, 2);
            // Row 0 reuses an existing work object (box ticked, index 0 chosen after the
            // drop-down); row 1 types a new name.
            Host.Find<CheckBox>(wobjs[0], "chkWorkobject").Checked = true;
            ComboBox existing = Host.Find<ComboBox>(wobjs[0], "cmbWorkObject");
            Host.Raise(existing, "OnDropDown", EventArgs.Empty);
            existing.SelectedIndex = 0;
            Host.Find<TextBox>(wobjs[1], "txtWorkObject").Text = "wobjStn";
            // Next, Previous, Next goes to the following page and back before the last Next, which
            // finishes and opens the unit dialog, with any yes/no prompt answered Yes.
            Host.Click(next);
            Host.Click(Host.Find<Button>(wizard, "ButtonPrevious"));
            Host.Click(next);
            Host.Answer(() => Host.Modal(() => Host.Click(next), Shown<WorkobjectAttachDialog>, attach =>
            {
                // Below 0 the unit dialog is closed without a choice.
                if (unit < 0)
                {
                    attach.Close();
                    return;
                }
                ComboBox units = Host.Find<ComboBox>(attach);
                Host.Raise(units, "OnDropDown", EventArgs.Empty);
                units.SelectedIndex = unit;
                Host.Click(Host.Find<Button>(attach, "btnOK"));
            }), "Yes");
        }

        private static string Help()
        {
            // The help command logs "Help: " and the current topic, and the latest log line is
            // returned.
            Host.Click(Host.Command("HelpHelp"));
            return Host.Log().Last();
        }

        private static string Carrier(Station station, int task, string wobj)
        {
            RsWorkObject w = (RsWorkObject)station.Irc5Controllers[0].Tasks[task].FindDataDeclarationFromModuleScope(wobj, "");
            // Renders the flag then the unit, for example "False STN_1".
            return w.UserFrameProgrammed + " " + w.UserFrameMechanicalUnit;
        }

        private static IEnumerable<string> Roles(MultiMoveControl window)
        {
            // Column 1 of the robots grid, one role per row; adding "" turns a null value into an
            // empty string.
            return Host.Find<UltraGrid>(window, "grdRobots").Rows.Select(r => r.Cells[1].Value + "");
        }

        [Fact]
        public void UnconfiguredSystemOffersTheSetupWizard()
        {
            Host.Ui(() =>
            {
                Station station = Unconfigured();
                RsIrc5Controller controller = station.Irc5Controllers[0];
                // A second positioner unit STN_1B on unit 0's mechanism gives the unit dialog a
                // second choice, and index 1 puts wobjStn on STN_1B.
                controller.MechanicalUnits.Add(new RsMechanicalUnit("STN_1B", MechanicalUnitType.Positioner, controller.MechanicalUnits[0].Mechanism));
                MultiMoveControl window = null;
                // Opening the unconfigured station offers setup; Yes leads to the wizard, and
                // afterwards wobjStn is carried by STN_1B with the flag cleared and the roles read
                // Workpiece, Tool, Tool.
                Host.Modal(() => Host.Answer(() => window = Host.Open(station), "Yes"), Shown<SetupSystem>, wizard => Configure(wizard, 1));
                Assert.Equal("False STN_1B", Carrier(station, 2, "wobjStn"));
                Assert.Equal(new[] { "Workpiece", "Tool", "Tool" }, Roles(window));
            });
        }

        [Fact]
        public void ConfigCarriesTheWorkObjectsAndSelectsTheSystemAgain()
        {
            Host.Ui(() =>
            {
                Station station = Unconfigured();
                RsTarget target = station.Irc5Controllers[0].Tasks[1].Targets[1];
                // The x of ROB_1's target 1 is saved before: carrying wobjPart must keep the
                // target where it was, to 6 decimals.
                double x = target.Transform.GlobalMatrix.t.x;
                MultiMoveControl window = null;
                // Declining setup leaves all three robots as Workpiece.
                Host.Answer(() => window = Host.Open(station), "No");
                Assert.Equal(new[] { "Workpiece", "Workpiece", "Workpiece" }, Roles(window));
                string help = null;
                Host.Modal(() => Tool<ToolBase>(window, "Config", "Setup"), Shown<SetupSystem>, wizard =>
                {
                    // F1 in the wizard logs the wizard's own topic, captured before the wizard
                    // moves on.
                    Host.Raise(wizard, "OnKeyDown", new KeyEventArgs(Keys.F1));
                    help = Host.Log().Last();
                    Configure(wizard, 0);
                });
                Assert.Equal("Help: MultiMoveConfigureWizard", help);
                Assert.Equal("False STN_1", Carrier(station, 1, "wobjPart"));
                Assert.Equal("False STN_1", Carrier(station, 2, "wobjStn"));
                Assert.Equal(x, target.Transform.GlobalMatrix.t.x, 6);
                Assert.Equal(new[] { "Workpiece", "Tool", "Tool" }, Roles(window));
                // After finishing, the first group of the bar is selected again.
                Assert.True(Host.Find<UltraExplorerBar>(window, "MultiMove_Explorerbar").Groups[0].Selected);
                Assert.Equal("Help: MultiMoveTools", Help());
            });
        }

        [Fact]
        public void SetupWizardLogsAFinishThatFails()
        {
            Host.Ui(() =>
            {
                // The unit dialog closed without a choice: the finish is undone and its error logged.
                Station station = Unconfigured();
                RsIrc5Controller controller = station.Irc5Controllers[0];
                controller.MechanicalUnits.Add(new RsMechanicalUnit("STN_1B", MechanicalUnitType.Positioner, controller.MechanicalUnits[0].Mechanism));
                MultiMoveControl window = null;
                Host.Answer(() => window = Host.Open(station), "No");
                // The log length is taken first, so only the messages of this finish are searched.
                int logged = Host.Log().Count;
                Host.Answer(() => Host.Modal(() => Tool<ToolBase>(window, "Config", "Setup"), Shown<SetupSystem>, wizard => Configure(wizard, -1)), "No");
                Assert.Contains(Host.Log().Skip(logged), m => m.StartsWith("Object reference not set"));
                // The failed finish must leave no wobjStn in ROB_2's task.
                Assert.Null(station.Irc5Controllers[0].Tasks[2].FindDataDeclarationFromModuleScope("wobjStn", ""));
            });
        }

        [Fact]
        public void SetupWizardRefusesAnEmptyOrInvalidWorkObjectName()
        {
            Host.Ui(() =>
            {
                Station station = Example.Program.BuildStation();
                MultiMoveControl window = Host.Open(station);
                List<string> seen = new List<string>();
                Host.Modal(() => Tool<ToolBase>(window, "Config", "Setup"), Shown<SetupSystem>, wizard =>
                {
                    ConfigWorkobject wobj = ToolRobots(wizard, 1)[0];
                    TextBox name = Host.Find<TextBox>(wobj, "txtWorkObject");
                    // For each name, Next's Enabled state and the row's error text are recorded:
                    // "" gives "False No work object selected." and "wobjNew" gives "True " with
                    // no error.
                    foreach (string text in new[] { "1bad", "wobjPart", "", "wobjNew" })
                    {
                        name.Text = text;
                        seen.Add(Host.Find<Button>(wizard, "ButtonNext").Enabled + " " + Host.Field<ErrorProvider>(wobj, "ErrProvider").GetError(name));
                    }
                    // Back from the summary to the tool robots: a robot keeps its saved name, one ticked since gets an empty row.
                    Host.Click(Host.Find<Button>(wizard, "ButtonNext"));
                    Host.Click(Host.Find<Button>(wizard, "ButtonPrevious"));
                    // With 1, only item 1 (ROB_2) is ticked and it gets one empty row; with 0,
                    // both are ticked, ROB_1 keeps wobjNew and ROB_2 gets an empty row.
                    foreach (int ticked in new[] { 1, 0 })
                    {
                        Host.Click(Host.Find<Button>(wizard, "ButtonPrevious"));
                        Host.Find<CheckedListBox>(wizard).SetItemChecked(1, true);
                        Host.Find<CheckedListBox>(wizard).SetItemChecked(0, ticked == 0);
                        Host.Click(Host.Find<Button>(wizard, "ButtonNext"));
                        seen.Add(string.Join(", ", Host.All<ConfigWorkobject>(wizard).Select(c => c.Robot + " " + Host.Find<TextBox>(c, "txtWorkObject").Text)));
                    }
                    // Cancelling must leave wobjNew undeclared.
                    Host.Click(Host.Find<Button>(wizard, "ButtonCancel"));
                });
                string exists = "False A work object with this name already exists.";
                Assert.Equal(new[] { exists, exists, "False No work object selected.", "True ", "ROB_2 ", "ROB_1 wobjNew, ROB_2 " }, seen);
                Assert.Null(station.Irc5Controllers[0].Tasks[1].FindDataDeclarationFromModuleScope("wobjNew", ""));
            });
        }

        // A tool panel or a work object row that nobody listens to still takes clicks and typing.
        [Fact]
        public void ToolPanelAndWorkObjectRowWorkWithNoHandlerAttached()
        {
            Host.Ui(() =>
            {
                // Built directly with no handler attached, the panel must take Apply and Close,
                // and the row its check and drop-down changes; with its box unticked the typed
                // name becomes the selected work object.
                using (ToolBase panel = new ToolBase())
                {
                    Host.Click(Host.Find<Button>(panel, "btnApply"));
                    Host.Click(Host.Find<Button>(panel, "btnClose"));
                }
                using (ConfigWorkobject row = new ConfigWorkobject())
                {
                    row.CheckStatus = CheckState.Checked;
                    Host.Raise(Host.Find<ComboBox>(row, "cmbWorkObject"), "OnDropDown", EventArgs.Empty);
                    row.SelectedWorkobject = "wobjPart";
                    row.CheckStatus = CheckState.Unchecked;
                    Host.Find<TextBox>(row, "txtWorkObject").Text = "wobjNew";
                    Assert.Equal("wobjNew", row.SelectedWorkobject);
                }
            });
        }

        [Fact]
        public void CompareShowsOkOrErrorPerCheck()
        {
            Host.Ui(() =>
            {
                Station station = Example.Program.BuildStation();
                foreach (RsTask task in station.Irc5Controllers[0].Tasks.Skip(1))
                {
                    // Each task after the first gets a SyncMoveOn with its own name as SyncID,
                    // added to its first path.
                    RsActionInstruction on = new RsActionInstruction(task, "SyncMoveOn", "Default");
                    on.InstructionArguments["SyncID"].Value = task.Name;
                    task.PathProcedures[0].Instructions.Add(on, null);
                }
                MultiMoveControl window = Host.Open(station);
                string[] states = null;
                Host.Modal(() => Tool<ToolBase>(window, "Compare"), Shown<AnalyzeDialog>, dialog =>
                {
                    Button next = Host.Find<Button>(dialog, "ButtonNext");
                    // The first path selector is skipped; each other one picks its first path and
                    // raises the commit event.
                    foreach (ComboBox paths in Host.All<SelectPathInTask>(dialog).Skip(1).Select(t => Host.Find<ComboBox>(t)))
                    {
                        Host.Raise(paths, "OnDropDown", EventArgs.Empty);
                        paths.SelectedIndex = 0;
                        Host.Raise(paths, "OnSelectionChangeCommitted", EventArgs.Empty);
                    }
                    // Next, Analyze, Next reaches the results, read before the last Next: five
                    // checks, only the fourth an Error.
                    Host.Click(next);
                    Host.Click(Host.All<Button>(dialog).First(b => b.Text == "Analyze"));
                    Host.Click(next);
                    states = Host.All<AnalyzeItem>(dialog).Select(i => i.ChangeState.ToString()).ToArray();
                    Host.Click(next);
                });
                Assert.Equal(new[] { "Ok", "Ok", "Ok", "Error", "Ok" }, states);
                Assert.Equal("Help: MultiMoveTools", Help());
            });
        }

        [Fact]
        public void RecalculateNumbersTheSelectedPathsMoves()
        {
            Host.Ui(() =>
            {
                Station station = Example.Program.BuildStation();
                RsPathProcedure path = station.Irc5Controllers[0].Tasks[1].PathProcedures[0];
                MultiMoveControl window = Host.Open(station);
                // With nothing selected the panel opens with no path; adding the path to the
                // selection updates its header.
                Selection.SelectedObjects.Clear();
                RecalculateID panel = Tool<RecalculateID>(window, "Recalculate");
                Assert.Equal("Help: MultiMoverecalculateID", Help());
                Selection.SelectedObjects.Add(path);
                Assert.Equal("Selected path: Path_10", panel.HeaderText);
                // Start 100 and step 5 number the four instructions 100, 105, 110, 115, and Apply
                // closes the panel.
                Host.Find<NumericUpDown>(panel, "numStartID").Value = 100;
                Host.Find<NumericUpDown>(panel, "numStepID").Value = 5;
                Host.Click(Host.Find<Button>(panel, "btnApply"));
                Assert.Equal(new[] { "100", "105", "110", "115" }, path.Instructions.Select(i => i.InstructionArguments["ID"].Value));
                Assert.True(panel.IsDisposed);
                Assert.Equal("Help: MultiMoveTools", Help());

                // Another action instruction inside the sync section does not end it.
                RsTask task = station.Irc5Controllers[0].Tasks[2];
                // A WaitTime goes in with Instructions[0] as the second argument and a SyncMoveOn
                // with null; with chkBetweenSync ticked the four moves still get enabled IDs 10 to
                // 40.
                task.PathProcedures[0].Instructions.Add(new RsActionInstruction(task, "WaitTime", "Default"), task.PathProcedures[0].Instructions[0]);
                task.PathProcedures[0].Instructions.Add(new RsActionInstruction(task, "SyncMoveOn", "Default"), null);
                Selection.SelectedObjects.Clear();
                Selection.SelectedObjects.Add(task.PathProcedures[0]);
                panel = Tool<RecalculateID>(window, "Recalculate");
                Host.Find<CheckBox>(panel, "chkBetweenSync").Checked = true;
                Host.Click(Host.Find<Button>(panel, "btnApply"));
                Assert.Equal("True 10 True 20 True 30 True 40", string.Join(" ", task.PathProcedures[0].Instructions.OfType<RsMoveInstruction>().Select(i => i.InstructionArguments["ID"].Enabled + " " + i.InstructionArguments["ID"].Value)));
            });
        }

        [Fact]
        public void MakeMultiAddsIDsAndSyncMoves()
        {
            Host.Ui(() =>
            {
                Station station = Example.Program.BuildStation();
                RsPathProcedure path = station.Irc5Controllers[0].Tasks[2].PathProcedures[0];
                MultiMoveControl window = Host.Open(station);
                Selection.SelectedObjects.Clear();
                ConvertPath panel = Tool<ConvertPath>(window, "MakeMulti");
                // With no path selected Apply is disabled, and Close disposes the panel.
                Assert.False(Host.Find<Button>(panel, "btnApply").Enabled);
                Host.Click(Host.Find<Button>(panel, "btnClose"));
                Assert.True(panel.IsDisposed);
                Selection.SelectedObjects.Add(path);
                panel = Tool<ConvertPath>(window, "MakeMulti");
                Assert.Equal("Help: MultiMoveConvertPath", Help());
                // Ticking the panel's check box and applying wraps the path in SyncMoveOn and
                // SyncMoveOff and numbers its moves 10 to 40.
                Host.Find<CheckBox>(panel).Checked = true;
                Host.Click(Host.Find<Button>(panel, "btnApply"));
                Assert.Equal("SyncMoveOn 10 20 30 40 SyncMoveOff", string.Join(" ", path.Instructions.Select(i => i is RsMoveInstruction ? i.InstructionArguments["ID"].Value : i.Name)));
                Assert.True(panel.IsDisposed);
            });
        }

        [Fact]
        public void CreateTaskListAndSyncIdentRefuseADefinedNameAndAddToTheTickedTasks()
        {
            Host.Ui(() =>
            {
                Station station = Example.Program.BuildStation();
                MultiMoveControl window = Host.Open(station);
                foreach (string tool in new[] { "CreateTaskList:txtTaskListName:MultiMoveCreateTasklist", "CreateSyncIdent:txtSyncIdentName:MultiMoveCreateSyncIdent" })
                {
                    // Each entry packs the tool key, the name field and the help topic, split on
                    // ':'.
                    string[] key = tool.Split(':');
                    ToolBase panel = Tool<ToolBase>(window, key[0]);
                    Assert.Equal("Help: " + key[2], Help());
                    Button apply = Host.Find<Button>(panel, "btnApply");
                    TextBox name = Host.Find<TextBox>(panel, key[1]);
                    // A name already in use, here the work object wobjPart, disables Apply and
                    // sets the error text.
                    name.Text = "wobjPart";
                    Assert.False(apply.Enabled);
                    Assert.Equal("wobjPart is already defined.", Host.Field<ErrorProvider>(panel, "m_ErrorProvider").GetError(name));
                    // List item 1 is unticked; the expected declarations then appear only in
                    // T_STN1 and T_ROB2.
                    Host.Find<ListView>(panel).Items[1].Checked = false;
                    name.Text = key[0];
                    Assert.True(apply.Enabled);
                    Host.Click(apply);
                    Assert.True(panel.IsDisposed);
                    Assert.Equal("Help: MultiMoveTools", Help());
                }
                // Each declaration renders as task name, data type, each dimension in braces and
                // initial expression, trimmed: the task list as Tasks{2} with both task names, and
                // the sync ident with no dimensions or value, as "T_STN1 SyncIdent".
                string list = "Tasks{2} [[\"T_STN1\"],[\"T_ROB2\"]]";
                Assert.Equal(new[] { "T_STN1 " + list, "T_STN1 SyncIdent", "T_ROB2 " + list, "T_ROB2 SyncIdent" }, station.Irc5Controllers[0].Tasks.SelectMany(t => t.DataDeclarations
                    .OfType<RsGenericDataDeclaration>().Select(d => (t.Name + " " + d.DataType + string.Concat(d.Dimensions.Select(n => "{" + n + "}")) + " " + d.InitialExpression).Trim())));
            });
        }
    }
}
