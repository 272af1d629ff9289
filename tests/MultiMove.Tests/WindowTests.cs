/*
 * Drives the MultiMove dock window through the test Host on the UI thread and checks both the grid
 * contents and the engine state behind them. Each test builds the example station, opens the
 * window on it, edits its grids or combos and then compares the results. Those results are the
 * rows of the grids flattened to text, the log lines, and the kinematics collection that the
 * window holds. Robot indices in the engine follow the station's units: STN_1 is 0, ROB_1 is 1 and
 * ROB_2 is 2.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Addins.MultiMove;
using DRAVEVIO.Robotics.RobotStudio.Environment;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using QualeLia.MultiMove.API;
using Xunit;

namespace MultiMove.Tests
{
    public class WindowTests
    {
        /// <summary>
        /// Reaches the engine through the window's m_qualelia field, so the tests can check what a
        /// grid edit changed beyond the grid itself.
        /// </summary>
        private static CKT_KinematicsCollection Engine(MultiMoveControl window)
        {
            return Host.Field<CKT_QualeLia>(window, "m_qualelia").KinematicsCollection;
        }

        /// <summary>
        /// Flattens the grid depth-first, so each parent row is followed by its child-band rows. A
        /// top-level row gives its first columns cells and a child row gives three, with cell texts
        /// joined by spaces and rows by commas. For example, a ROB_1 parent with one path child
        /// gives "True ROB_1, True 1 Path_10" when columns is 2.
        /// </summary>
        private static string Rows(UltraGrid grid, int columns)
        {
            return string.Join(", ", grid.Rows.SelectMany(r => new[] { r }.Concat(r.ChildBands.SelectMany(c => c.Rows)))
                .Select(r => string.Join(" ", Enumerable.Range(0, r.ParentRow == null ? columns : 3).Select(i => r.Cells[i].Text))));
        }

        private static void Choose(UltraComboEditor combo, string system)
        {
            // Raising the drop-down first refills the item list, which is empty after a rejected
            // system. Searching before this would find nothing.
            Host.Raise(combo, "OnDropDown", EventArgs.Empty);
            // FindStringExact returns -1 for a name that is not listed, which clears the
            // selection.
            combo.SelectedIndex = combo.FindStringExact(system);
            // The commit event, not the index change alone, is what makes the window load the
            // system.
            Host.Raise(combo, "OnSelectionChangeCommitted", EventArgs.Empty);
        }

        [Fact]
        public void MultiMoveCommandDocksTheWindowAndClosesItAgain()
        {
            Host.Ui(() =>
            {
                MultiMoveControl window = Host.Open(Example.Program.BuildStation());
                Assert.True(window.Visible);
                Assert.True(Host.Command("MultiMove").Checked);
                Assert.Equal("MultiMove", window.Parent.Controls.OfType<Label>().First().Text);
                // Opening the Motion group makes Help name the motion page instead of the setup
                // page.
                Host.ClickGroup(Host.Find<UltraExplorerBar>(window, "MultiMove_Explorerbar"), "Motion");
                Host.Click(Host.Command("HelpHelp"));
                Assert.Equal("Help: MultiMoveMotionBehavior", Host.Log().Last());
                Host.Click(Host.Command("MultiMove"));
                Assert.True(window.IsDisposed);
                // Records the log length here, so that the later check proves Help logged nothing
                // while the window was closed.
                int logged = Host.Log().Count;
                Host.Click(Host.Command("HelpHelp"));
                Host.Click(Host.Command("MultiMove"));
                window = Host.Find<MultiMoveControl>(UIEnvironment.MainWindow);
                Host.Click(Host.Command("HelpHelp"));
                // The reopened window is a new instance, so Help names the setup page again rather
                // than the Motion page used before.
                Assert.Equal(new[] { "Help: MultiMoveSetup" }, Host.Log().Skip(logged));
                // The close button sits on the dock caption label, and it hides the dock instead
                // of disposing the window.
                Host.Click(window.Parent.Controls.OfType<Label>().First().Controls.OfType<Button>().First());
                Assert.False(window.Parent.Visible);
                Host.Click(Host.Command("MultiMove"));
                Assert.True(window.Visible);
                // Replacing the active project disposes the window and unchecks the command by
                // default.
                Project.ActiveProject = new Station();
                Assert.True(window.IsDisposed);
                Assert.False(CommandBarButton.FromID("MultiMove").DefaultChecked);
                // The command is disabled later, so the loop pumps messages for up to 50 × 20 ms,
                // about one second, before the check.
                for (int i = 0; i < 50 && Host.Command("MultiMove").Enabled; i++)
                {
                    Thread.Sleep(20);
                    Application.DoEvents();
                }
                Assert.False(Host.Command("MultiMove").Enabled);
            });
        }

        [Fact]
        public void ChoosingASystemFillsTheRobotsGridAndAOneRobotSystemWarns()
        {
            Host.Ui(() =>
            {
                Station station = Example.Program.BuildStation();
                RsIrc5Controller single = new RsIrc5Controller("Single");
                // The one-robot controller reuses the mechanism of the first controller's unit at
                // index 1.
                single.MechanicalUnits.Add(new RsMechanicalUnit("ROB_1", MechanicalUnitType.Robot, station.Irc5Controllers[0].MechanicalUnits[1].Mechanism));
                station.Irc5Controllers.Add(single);
                MultiMoveControl window = Host.Open(station);
                UltraComboEditor system = Host.Find<UltraComboEditor>(window, "cmbSelectedSystem");
                UltraGrid robots = Host.Find<UltraGrid>(window, "grdRobots");
                Choose(system, "Single");
                Assert.Equal("The system has only one robot; MultiMove needs at least two.", Host.Log().Last());
                Assert.Empty(robots.Rows);
                // After the warning the system list is emptied, and Choose refills it through the
                // drop-down.
                Assert.Empty(system.Items);
                Choose(system, "MultiMoveSystem");
                Assert.Equal(new[] { "MultiMoveSystem", "Single" }, system.Items.Select(i => i.DisplayText));
                Assert.Equal("True Workpiece STN_1, True Tool ROB_1, True Tool ROB_2", Rows(robots, 3));
                Assert.Equal(new[] { "STN_1", "ROB_1", "ROB_2" }, Host.Find<UltraComboEditor>(window, "cmbJointWeightRobot").Items.Select(i => i.DisplayText));
                // Only the two tool robots are listed here, while the joint-weight list above also
                // holds the STN_1 workpiece.
                Assert.Equal(new[] { "ROB_1", "ROB_2" }, Host.Find<UltraComboEditor>(window, "cmbTCPConstrainsRobot").Items.Select(i => i.DisplayText));
            });
        }

        [Fact]
        public void AnUnconfiguredSystemOffersTheSetupWizard()
        {
            Host.Ui(() =>
            {
                Station station = Example.Program.BuildStation();
                foreach (RsTask task in station.Irc5Controllers[0].Tasks.Where(t => t.ActiveWorkObject != null))
                {
                    // An empty user-frame unit on every active work object leaves no unit recorded
                    // as a workpiece. Opening the window therefore asks whether to configure the
                    // system.
                    task.ActiveWorkObject.UserFrameMechanicalUnit = "";
                }
                MultiMoveControl window = null;
                string caption = null;
                // The dialog callback answers "No", so the window opens with every unit set to
                // Workpiece and logs the rule it breaks.
                Host.Modal(() => window = Host.Open(station), dialog => { caption = dialog.Text; Host.Click(Host.All<Button>(dialog).First(b => b.Text.Contains("No"))); });
                Assert.Equal("Configure system", caption);
                Assert.Equal("True Workpiece STN_1, True Workpiece ROB_1, True Workpiece ROB_2", Rows(Host.Find<UltraGrid>(window, "grdRobots"), 3));
                Assert.Contains("The system needs one workpiece robot and at least one tool robot.", Host.Log());
            });
        }

        [Fact]
        public void RobotsGridEnablesRobotsAndSetsTheirRoles()
        {
            Host.Ui(() =>
            {
                MultiMoveControl window = Host.Open(Example.Program.BuildStation());
                UltraGrid robots = Host.Find<UltraGrid>(window, "grdRobots");
                // Grid row 1 is ROB_1, which is engine index 1, and its row then disappears from
                // the paths grid.
                Host.Edit(robots, robots.Rows[1].Cells[0], false);
                Assert.False(Engine(window)[1].Enabled);
                Assert.Equal("True ROB_2, True 1 Path_20", Rows(Host.Find<UltraGrid>(window, "grdPaths"), 2));
                // The role change reaches the engine even though the log warns that a second
                // workpiece was enabled.
                Host.Edit(robots, robots.Rows[2].Cells[1], "Workpiece", true);
                Assert.Equal(CKT_Kinematics.eKT_KinRole.kinRoleWorkpice, Engine(window)[2].KinRole);
                Assert.Equal("Only one workpiece robot can be enabled.", Host.Log().Last());
            });
        }

        [Fact]
        public void PlayNeedsAnEnabledToolRobotPathAndAWorkpieceRobot()
        {
            Host.Ui(() =>
            {
                MultiMoveControl window = Host.Open(Example.Program.BuildStation());
                UltraGrid robots = Host.Find<UltraGrid>(window, "grdRobots");
                UltraGrid paths = Host.Find<UltraGrid>(window, "grdPaths");
                Control play = Host.Find<Control>(window, "btnPlay");
                Assert.True(play.Enabled);
                // Row 0 is the STN_1 workpiece robot. Without an enabled workpiece robot, Play is
                // disabled.
                Host.Edit(robots, robots.Rows[0].Cells[0], false);
                Assert.False(play.Enabled);
                Host.Edit(robots, robots.Rows[0].Cells[0], true);
                Assert.True(play.Enabled);
                // Disabling the ROB_1 row and a path row below ROB_2 leaves no enabled tool path,
                // which disables Play.
                Host.Edit(paths, paths.Rows[0].Cells[0], false);
                Host.Edit(paths, paths.Rows[1].ChildBands[1].Rows[0].Cells[0], false);
                Assert.False(play.Enabled);
                // Refreshing the path grid enables its rows again, so Play comes back.
                Host.Click(Host.Find<Button>(window, "btnUpDatePathGrid"));
                Assert.True(play.Enabled);
                // Making STN_1 a tool robot leaves no workpiece robot.
                Host.Edit(robots, robots.Rows[0].Cells[1], "Tool", true);
                Assert.False(play.Enabled);
            });
        }

        [Fact]
        public void PathsGridDropsTheRowOfARobotWithNoValidPath()
        {
            Host.Ui(() =>
            {
                // Runs once with ROB_1's task stripped of targets and once with ROB_2's. For
                // invalid = 1, valid = 3 − 1 = 2, so only the ROB_2 row and Path_20 remain.
                foreach (int invalid in new[] { 1, 2 })
                {
                    Station station = Example.Program.BuildStation();
                    RsTask task = station.Irc5Controllers[0].Tasks[invalid];
                    while (task.Targets.Count > 0)
                    {
                        task.Targets.Remove(task.Targets[0]);
                    }
                    MultiMoveControl window = Host.Open(station);
                    UltraGrid paths = Host.Find<UltraGrid>(window, "grdPaths");
                    int valid = 3 - invalid;
                    Assert.Equal("True ROB_" + valid + ", True 1 Path_" + valid + "0", Rows(paths, 2));
                    // The path value list of the child band offers only paths of the remaining
                    // robot.
                    Assert.Equal(new[] { "Path_" + valid + "0" }, paths.DisplayLayout.Bands[1].Columns[2].ValueList.ValueListItems.Select(i => i.DisplayText));
                    Host.Edit(paths, paths.Rows[0].ChildBands[0].Rows[0].Cells[0], false);
                    // The grid row is 0, but the engine is indexed by the robot's own position,
                    // valid.
                    Assert.False(Engine(window)[valid].PathCollection[0].Enabled);
                }
            });
        }

        [Fact]
        public void PathsGridEnablesReordersAndUpdatesTheEnginePaths()
        {
            Host.Ui(() =>
            {
                Station station = Example.Program.BuildStation();
                RsTask task = station.Irc5Controllers[0].Tasks[1];
                RsPathProcedure second = new RsPathProcedure("Path_11");
                task.PathProcedures.Add(second);
                // Path_11 needs a move instruction to count as a valid path for ROB_1.
                second.Instructions.Add(new RsMoveInstruction(task, "Move", "Default", MotionType.Linear, "wobjPart", "p10", "tGun"));
                MultiMoveControl window = Host.Open(station);
                UltraGrid paths = Host.Find<UltraGrid>(window, "grdPaths");
                Assert.Equal("True ROB_1, True 1 Path_10, True 2 Path_11, True ROB_2, True 1 Path_20", Rows(paths, 2));
                // Choosing Path_11 in the first child row moves it to the front of ROB_1's engine
                // path list.
                Host.Edit(paths, paths.Rows[0].ChildBands[0].Rows[0].Cells[2], "Path_11", true);
                Assert.Equal(new[] { "Path_11", "Path_10" }, Engine(window)[1].PathCollection.Select(p => p.Name));
                Host.Edit(paths, paths.Rows[0].ChildBands[0].Rows[1].Cells[0], false);
                Assert.False(Engine(window)[1].PathCollection[1].Enabled);
                // Disabling the ROB_2 parent row disables its path in the engine and unticks its
                // child row.
                Host.Edit(paths, paths.Rows[1].Cells[0], false);
                Assert.False(Engine(window)[2].PathCollection[0].Enabled);
                Assert.Equal("True ROB_1, True 1 Path_11, False 2 Path_10, False ROB_2, False 1 Path_20", Rows(paths, 2));
                Button update = Host.Find<Button>(window, "btnUpDatePathGrid");
                // Renaming a station path marks the grid stale, which turns the update button red.
                task.PathProcedures[0].Name = "Path_12";
                Assert.Equal(Color.Red, update.BackColor);
                Host.Click(update);
                Assert.Equal(Color.LightGreen, update.BackColor);
                // The refresh rebuilds the rows in station order with every row enabled, so the
                // renamed Path_12 comes before Path_11 again.
                Assert.Equal("True ROB_1, True 1 Path_12, True 2 Path_11, True ROB_2, True 1 Path_20", Rows(paths, 2));
            });
        }
    }
}
