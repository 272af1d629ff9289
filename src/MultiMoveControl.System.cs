/*
 * Sets up the MultiMove user control's captions, creates and disposes the shared CKT_QualeLia
 * instance as the station project changes, and fills the setup and motion grids and combo boxes
 * from the selected controller system. A controller change reaches InitializeMultiMove through
 * Project_ProjectObjectChanged. That method creates the instance, hooks its warning and status
 * events, localizes the controls, lists the systems and loads the first one through
 * SystemSelected. SystemSelected rebuilds KinematicsCollection, the grdRobots rows, the robot
 * combos and m_Tolerances together, so grid row indexes line up with kinematics indexes. The grid
 * event handlers then write role and enable changes back into that collection. Path events are
 * switched off while a system is rebuilt and switched on again afterwards, and
 * ApplicationInitialized records whether initialization has to run again.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using QualeLia;
using QualeLia.MultiMove;
using QualeLia.MultiMove.API;
using QualeLia.AdditionalTools;
using DRAVEVIO.Robotics.Math;


using Infragistics.Win.UltraWinEditors;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Environment;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinExplorerBar;

namespace DRAVEVIO.Robotics.RobotStudio.Addins.MultiMove
{
    public partial class MultiMoveControl : System.Windows.Forms.UserControl
    {
        #region Initilize

        /// <summary>
        /// Reads every caption from m_Resource. Explorer and bar groups are found either by key or
        /// by position, so renaming a group key or reordering groups in the designer changes which
        /// caption lands where. It runs inside InitializeMultiMove's inner try, so an exception
        /// here skips the system loading and leaves ApplicationInitialized false.
        /// </summary>
        private void Initialize_Text_On_Controls()
        {

            // Header
            #region Explorerbar

            this.MultiMove_Explorerbar.Groups["Basic"].Text = m_Resource.GetString("BROWSER_GROUP_SETUP");
            this.MultiMove_Explorerbar.Groups["Motion"].Text = m_Resource.GetString("BROWSER_GROUP_CONSTRAINS");
            this.MultiMove_Explorerbar.Groups["Generate"].Text = m_Resource.GetString("TXT_CREATEPATHS");
            this.MultiMove_Explorerbar.Groups["MultiTeach"].Text = m_Resource.GetString("TXT_MULTITEACH");
            this.MultiMove_Explorerbar.Groups["Tools"].Text = m_Resource.GetString("TXT_TOOLS");
            this.dockWindowsManager.ControlPanes[0].Text = m_Resource.GetString("TOOLS_HEADER");
            this.ultraTabControl1.Tabs[0].Text = m_Resource.GetString("TOOLS_TAB_EXECUTE");
            this.chkStopAtEnd.Text = m_Resource.GetString("BROWSER_BASIC_STEP3_STOPATEND");
            this.btnPlay.Text = m_Resource.GetString("BROWSER_BASIC_STEP3_PLAY");
            this.lblSelectSystem.Text = m_Resource.GetString("BROWSER_BASIC_SYSTEM_NAME");
            this.barBasicConfig.Groups[0].Text = m_Resource.GetString("BROWSER_BASIC_STEP1");
            this.grdRobots.DisplayLayout.Bands[0].Header.Caption = m_Resource.GetString("BROWSER_BASIC_GRIDSYSTEM_HEADER");
            this.barBasicConfig.Groups[1].Text = m_Resource.GetString("BROWSER_BASIC_STEP2");
            this.grdPaths.DisplayLayout.Bands[0].Header.Caption = m_Resource.GetString("BROWSER_BASIC_GRIDPATH_HEADER");
            this.lblSimulationSpeed.Text = m_Resource.GetString("BROWSER_BASIC_STEP3_SIMULATIONSPEED");
            this.btnUpDatePathGrid.Text = m_Resource.GetString("BUTTON_UPDATE_PATH");
            this.barBasicConfig.Groups["StartPosition"].Text = m_Resource.GetString("TXT_HEADER_STARTPOSITION");
            this.btnSetStartPosition.Text = m_Resource.GetString("TXT_APPLY");
            this.lblHeaderLockMechanism.Text = m_Resource.GetString("TXT_LABEL_LOCK");
            this.barMotion.Groups[0].Text = m_Resource.GetString("BROWSER_MOTION_STEP1");
            this.lblJointWeightRobot.Text = m_Resource.GetString("BROWSER_MOTION_STEP1_JOINTROBOT");
            // The joint, TCP, tolerance and offset grids all use the same no-selection caption as
            // their header until a robot is chosen.
            this.grdJointFreeze.DisplayLayout.Bands[0].Header.Caption = m_Resource.GetString("BROWSER_MOTION_STEP1_NOSELECTION");
            this.barMotion.Groups[1].Text = m_Resource.GetString("BROWSER_MOTION_STEP2");
            this.btnPickTCP.Text = m_Resource.GetString("BROWSER_MOTION_STEP2_PICKFROMTCP");
            this.lblTCPConstrainsRobot.Text = m_Resource.GetString("LABEL_TOOL_ROBOTS");
            this.grdTCPFreeze.DisplayLayout.Bands[0].Header.Caption = m_Resource.GetString("BROWSER_MOTION_STEP1_NOSELECTION");
            this.barMotion.Groups[2].Text = m_Resource.GetString("BROWSER_MOTION_STEP3");
            this.lblToolToleranceRobots.Text = m_Resource.GetString("LABEL_TOOL_ROBOTS");
            this.grdToolTolerance.DisplayLayout.Bands[0].Header.Caption = m_Resource.GetString("BROWSER_MOTION_STEP1_NOSELECTION");
            this.barMotion.Groups[3].Text = m_Resource.GetString("BROWSER_MOTION_STEP4");
            this.lblToolOffsetRobots.Text = m_Resource.GetString("LABEL_TOOL_ROBOTS");
            this.grdToolOffset.DisplayLayout.Bands[0].Header.Caption = m_Resource.GetString("BROWSER_MOTION_STEP1_NOSELECTION");
            // Create 
            this.barCreate.Groups[0].Text = m_Resource.GetString("TXT_SETTINGS");
            this.expCreateSettings.Text = m_Resource.GetString("BROWSER_CREATE_WP_SETTINGS");
            this.lblWorkpieceWobj.Text = m_Resource.GetString("BROWSER_CREATE_WOBJ");
            this.lblWorkpieceTCP.Text = m_Resource.GetString("BROWSER_CREATE_TCP");
            this.lblToolPathPrefix.Text = m_Resource.GetString("TXT_PATHPREFIX");
            this.lblTargetPrefix.Text = m_Resource.GetString("TXT_TARGETPREFIX");
            this.lblStartIDHeader.Text = m_Resource.GetString("TXT_IDSTART");
            this.lblStepIDHeader.Text = m_Resource.GetString("TXT_IDSTEP");
            this.lblCreateSyncident.Text = m_Resource.GetString("BROWSER_MULTITEACH_STEP1_SYNCPREFIX");
            this.lblCreateTasks.Text = m_Resource.GetString("BROWSER_MULTITEACH_STEP1_TASKPREFIX");
            this.barCreate.Groups[1].Text = m_Resource.GetString("BROWSER_CREATE_STEP2");
            this.btnCreatePaths.Text = m_Resource.GetString("TXT_CREATEPATHS");
            // MultiTeach 
            this.barMultiTeach.Groups["MultiTeachSettings"].Text = m_Resource.GetString("TXT_SETTINGS");
            this.lblMultiTeachPathName.Text = m_Resource.GetString("TXT_PATHPREFIX");
            this.lblMultiTeachTargetName.Text = m_Resource.GetString("TXT_TARGETPREFIX");
            this.lblMultiTeachStartID.Text = m_Resource.GetString("TXT_IDSTART");
            this.lblMultiTeachIDStepRate.Text = m_Resource.GetString("TXT_IDSTEP");
            this.lblSyncIdent.Text = m_Resource.GetString("BROWSER_MULTITEACH_STEP1_SYNCPREFIX");
            this.lblMultiTeachTask.Text = m_Resource.GetString("BROWSER_MULTITEACH_STEP1_TASKPREFIX");
            this.lblSyncInstruction.Text = m_Resource.GetString("LABEL_MULTITEACH_INSTR");
            this.chkWatchLoopCloser.Text = m_Resource.GetString("LABEL_WATCH_CLOSELOOP");
            this.barMultiTeach.Groups["MultiTeach"].Text = m_Resource.GetString("BROWSER_MULTITEACH_STEP2");
            this.btnMultiTeach.Text = m_Resource.GetString("BROWSER_MULTITEACH_STEP2_BUTTONTEACHNEW");
            this.btnMultiTeachDone.Text = m_Resource.GetString("BUTTON_DONE");
            // These tool keys must match the keys defined on menuPlayButton exactly, including
            // "ClooseLoop" as it is spelled there.
            this.menuPlayButton.Tools["Calculate"].SharedProps.Caption = m_Resource.GetString("TXT_CALCULATE");
            this.menuPlayButton.Tools["ClooseLoop"].SharedProps.Caption = m_Resource.GetString("TXT_CLOOSELOOP");
            this.menuPlayButton.Tools["SetStartPosition"].SharedProps.Caption = m_Resource.GetString("TXT_SET_START_POSITION");
            this.menuPlayButton.Tools["ResetStartPosition"].SharedProps.Caption = m_Resource.GetString("TXT_RESET_START_POSITION");
            this.menuPlayButton.Tools["RestoreCloseLoop"].SharedProps.Caption = m_Resource.GetString("TXT_RESTORE_CLOSELOOP_POSITON");
            //Play 
            this.grpPlaySettings.Text = m_Resource.GetString("TXT_SETTINGS");
            this.chkSimOnline.Text = m_Resource.GetString("TXT_SIMONLINE");
            this.chkCancelAtError.Text = m_Resource.GetString("TXT_CANCEL_AT_ERROR");
            this.grpStatus.Text = m_Resource.GetString("TXT_PATH_STATUS");
            this.lblPathStatus.Text = m_Resource.GetString("INFO_NO_STATUS");
            // Tools 
            this.uebTools.Groups["Setup"].Text = m_Resource.GetString("TXT_TOOLS_CONFIG");
            this.uebTools.Groups["Setup"].Items["Config"].Text = m_Resource.GetString("CONFIG_WIZARD_HEADER");
            this.uebTools.Groups["Analyze"].Text = m_Resource.GetString("TXT_TOOLS_ANALYZE");
            this.uebTools.Groups["Analyze"].Items["Compare"].Text = m_Resource.GetString("TXT_COMPARE_PATHS");
            this.uebTools.Groups["Analyze"].Items["Recalculate"].Text = m_Resource.GetString("TXT_RECALCULATE_ID");
            this.uebTools.Groups["Analyze"].Items["MakeMulti"].Text = m_Resource.GetString("TXT_MAKE_PATH_MULTIMOVE");
            this.uebTools.Groups["Analyze"].Items["CreateTaskList"].Text = m_Resource.GetString("TXT_CREATE_TASKLIST");
            this.uebTools.Groups["Analyze"].Items["CreateSyncIdent"].Text = m_Resource.GetString("TXT_CREATE_SYNCIDENT");
            #endregion
        }

        /// <summary>
        /// Modified changes are ignored. Any other change whose object is a controller starts
        /// initialization, but only while ApplicationInitialized is false, so a failed
        /// initialization is retried on the next controller change.
        /// </summary>
        private void Project_ProjectObjectChanged(object sender, ProjectObjectChangedEventArgs e)
        {
                if (e.ChangeType == ProjectObjectChangeType.Modified)
                    return;
                else if (e.ChangedObject is RsIrc5Controller && !ApplicationInitialized)
                    InitializeMultiMove();
        }
        /// <summary>
        /// Do all initilize in application by retrieved the activstation
        /// </summary>
        /// 
        private void InitializeMultiMove()
        {
            try
            {
                #region Make Instance and enable tools
                // The instance is created lazily and reused, so repeated initialization never
                // makes a second CKT_QualeLia.
                if (m_qualelia == null)
                    m_qualelia = new CKT_QualeLia();

                MultiMove_Explorerbar.Enabled = true;
                MultiMove_Explorerbar.Groups["Tools"].Enabled = true;

                // Online simulation is switched on with a delay of 75, and chkSimOnline is checked
                // so the checkbox matches the calculation setting.
                m_qualelia.Calculation.EnabledSimOnline = true;
                m_qualelia.Calculation.DelaySimOnline = 75;
                chkSimOnline.Checked = true;
                #endregion

                #region Set Events
                // Removing a handler that is not attached does nothing in C#, so removing before
                // adding keeps repeated initialization from attaching the same handler twice.
                m_qualelia.Calculation.Event_Warn -= new CKT_Calculation.EventHandler_Warn(Calculation_Event_Warn);
                m_qualelia.Simulation.Event_Status -= new CKT_Simulation.EventHandler_Status(Simulation_Event_Status);
                m_qualelia.Calculation.Event_Warn += new CKT_Calculation.EventHandler_Warn(Calculation_Event_Warn);
                m_qualelia.Simulation.Event_Status += new CKT_Simulation.EventHandler_Status(Simulation_Event_Status);

                // One watch-path object bound to this control is kept for the control's lifetime
                // and handed to the kinematics collection on every initialization.
                if (m_WatchPath == null)
                    m_WatchPath = new CKT_WatchPath(this);
                m_qualelia.KinematicsCollection.UpdateWatchPath(m_WatchPath);
                #endregion
                try
                {
            // Captions are set before the combo is filled and the first system is loaded.
            Initialize_Text_On_Controls();
			AddAllSystemsToComboBox();
            
            // Needs at least one controller system in the combo; the first entry is loaded and
            // then shown as the selection. SystemSelected relies on m_qualelia, which is
            // guaranteed non-null above.
            SystemSelected(cmbSelectedSystem.Items[0].DisplayText);

            cmbSelectedSystem.SelectedItem = cmbSelectedSystem.Items[0];
			// Path events are switched on only after loading, and ApplicationInitialized is set
			// last, so it is true only when every earlier step succeeded.
			ListenToPathEvents(true);
			ApplicationInitialized = true;
                }
                catch (System.Exception err)
                {
                    // Errors from captions or system loading are logged here, and the hooked
                    // events stay in place.
                    Logger.AddMessage(new LogMessage(err.Message, LogMessageSeverity.Error));
                }
            }
            catch (System.Exception err)
            {
                // Errors from creating the instance or hooking its events are logged, and
                // initialization stays pending.
                Logger.AddMessage(new LogMessage(err.Message, LogMessageSeverity.Error));

            }



        }
        /// <summary>
        /// Is called when project have changed 
        /// Also handle if activstation is closed without exit RobotStudio.
        /// </summary>



        private void Project_ActiveProjectChanged(object sender, System.EventArgs e)
        {
            // Handles both closing the station and switching to another one.
            try
            {
                // A null active project means there is no station: the instance is torn down and
                // the controls are cleared.
                if (Project.ActiveProject == null)
                {
                    if (m_qualelia != null)
                    {
                        // Handlers and path listening are detached before the instance is disposed
                        // and dropped, so the next InitializeMultiMove starts from a fresh
                        // CKT_QualeLia.
                        m_qualelia.Calculation.Event_Warn -= new CKT_Calculation.EventHandler_Warn(Calculation_Event_Warn);
                        m_qualelia.Simulation.Event_Status -= new CKT_Simulation.EventHandler_Status(Simulation_Event_Status);
                        ListenToPathEvents(false);

                        m_qualelia.Dispose();
                        m_qualelia = null;
                    }

                    MultiMove_Explorerbar.Enabled = false;

                    // The first explorer group is selected again so the disabled bar opens on its
                    // setup page.
                    this.MultiMove_Explorerbar.Groups[0].Selected = true;

                    // Resetting this flag lets the next controller change in
                    // Project_ProjectObjectChanged run InitializeMultiMove again.
                    ApplicationInitialized = false;
                    // if the station is deleted clear all controls
                    this.CleanUpTheSystem(SystemCleanUp.Complete);
                }
                else
                {
                    // The active project is assumed to be a Station; any other type makes the cast
                    // throw into the catch below.
                    Station activeStation = (Station)Project.ActiveProject;

                    // The Closed handler disposes the instance if the station closes without a
                    // project change.
                    activeStation.Closed += new System.EventHandler(this._activestation_Closed);
                    AddAllSystemsToComboBox();
                    // Here the selection is set before loading, the reverse of
                    // InitializeMultiMove. SystemSelected does nothing while m_qualelia is null.
                    cmbSelectedSystem.SelectedItem = cmbSelectedSystem.Items[0];
                    SystemSelected(cmbSelectedSystem.Items[0].DisplayText);

                }
            }
            catch (System.Exception err)
            {
                Logger.AddMessage(new LogMessage(err.Message, LogMessageSeverity.Error));
            }
        }

        /// <summary>
        /// Only disposes and clears the instance. Unlike the null-project branch, it leaves event
        /// subscriptions, the controls and ApplicationInitialized unchanged.
        /// </summary>
        private void _activestation_Closed(object sender, EventArgs e)
        {
            if (m_qualelia != null)
            {
                m_qualelia.Dispose();
                m_qualelia = null;
            }
        }
        /// <summary>
        /// Maps a cleanup scope to the reset methods below. Complete runs setup, motion, MultiTeach
        /// and create resets in that order, Program maps to CleanCreate, and any other value does
        /// nothing.
        /// </summary>
        private void CleanUpTheSystem(SystemCleanUp clean)
        {
            try
            {
                switch (clean)
                {
                    case SystemCleanUp.Complete:
                        CleanSetup();
                        CleanMotion();
                        CleanMultiTeach();
                        CleanCreate();
                        break;
                    case SystemCleanUp.Motion:
                        CleanMotion();
                        break;
                    case SystemCleanUp.Program:
                        CleanCreate();
                        break;
                    case SystemCleanUp.Setup:
                        CleanSetup();
                        break;
                    case SystemCleanUp.MultiTeach:
                        CleanMultiTeach();
                        break;
                }
            }
            catch (System.Exception err)
            {
                Logger.AddMessage(new LogMessage(err.Message, LogMessageSeverity.Error));
            }
        }

        /// <summary>
        /// Empties the four motion-constraint grids by deleting the first row until none remain,
        /// passing false so no confirmation prompt appears.
        /// </summary>
        private void CleanMotion()
        {
            try
            {
                while (grdJointFreeze.Rows.Count > 0)
                    grdJointFreeze.Rows[0].Delete(false);

                while (grdTCPFreeze.Rows.Count > 0)
                    grdTCPFreeze.Rows[0].Delete(false);

                while (grdToolTolerance.Rows.Count > 0)
                    grdToolTolerance.Rows[0].Delete(false);

                while (grdToolOffset.Rows.Count > 0)
                    grdToolOffset.Rows[0].Delete(false);
            }
            catch (System.Exception err)
            {
                Logger.AddMessage(new LogMessage(err.Message, LogMessageSeverity.Error));
            }

        }
        /// <summary>
        /// Returns the setup page to its no-system state: empty combo and grids, the default robot
        /// header, disabled groups and a disabled play button. Every exception is swallowed, so a
        /// failed step silently skips the steps after it.
        /// </summary>
        private void CleanSetup()
        {
            try
            {
                this.cmbSelectedSystem.Text = "";
                this.cmbSelectedSystem.Items.Clear();

                // Rows are deleted one at a time from the front without a prompt until the grid is
                // empty.
                while (grdRobots.Rows.Count > 0)
                    grdRobots.Rows[0].Delete(false);

                grdRobots.DisplayLayout.Bands[0].Header.Caption = m_Resource.GetString("BROWSER_BASIC_GRIDSYSTEM_HEADER");

                while (grdPaths.Rows.Count > 0)
                    grdPaths.Rows[0].Delete(false);

                // Group 1 stays disabled until SystemSelected loads a system with enough robots
                // and enables it again together with group 3.
                EnableGroups(1, false);

                // Path creation and MultiTeach stay unavailable until a usable system is loaded.
                MultiMove_Explorerbar.Groups["Generate"].Enabled = false;
                MultiMove_Explorerbar.Groups["MultiTeach"].Enabled = false;
                this.EnablePlayControls(false);
                btnPlay.Enabled = false;

            }
            catch { }
        }
        /// <summary>
        /// Puts the path-creation inputs back to their defaults: start and step ID 10, the
        /// "Ident_", "Task_", "Path_" and "pTarget_" prefixes, and an empty progress bar. Failures
        /// are ignored.
        /// </summary>
        private void CleanCreate()
        {
            try
            {
                this.numStartId.Value = 10;
                this.numStepID.Value = 10;
                this.txtCreateSyncIdent.Text = "Ident_";
                this.txtCreateTaskArray.Text = "Task_";
                this.txtToolPathPrefix.Text = "Path_";
                this.txtTargetPrefix.Text = "pTarget_";
                this.pgbCreate.Value = 0;

            }
            catch (System.Exception)
            {
            }

        }
        /// <summary>
        /// Resets the MultiTeach page: the settings group is enabled and collapsed, the teach
        /// button shows its teach-new text and is enabled, and Done is disabled until teaching
        /// starts.
        /// </summary>
        private void CleanMultiTeach()
        {
            try
            {
                barMultiTeach.Groups[0].Enabled = true;
                barMultiTeach.Groups[0].Expanded = false;
                btnMultiTeach.Text = m_Resource.GetString("BROWSER_MULTITEACH_STEP2_BUTTONTEACHNEW");
                btnMultiTeachDone.Enabled = false;
                btnMultiTeach.Enabled = true;
            }
            catch (System.Exception)
            {
            }

        }
        /// <summary>
        /// With true, reloads the last system SystemSelected stored. That name already comes from
        /// Path.GetFileName, so GetFileName normally returns it unchanged. With false nothing
        /// happens.
        /// </summary>
        public void UpdateGUI(bool update)
        {
            if (update)
                this.SystemSelected(Path.GetFileName(_systemToUpdate));
            return;
        }
        /// <summary>
        /// Applies a role picked in the robot grid to the matching kinematics. SystemSelected adds
        /// grid rows and kinematics in pairs, so a row's index is also its index in
        /// KinematicsCollection.
        /// </summary>
        private void grdRobots_CellListSelect(object sender, CellEventArgs e)
        {
            try
            {
                int row = e.Cell.Row.Index;
                CKT_Kinematics.eKT_KinRole KinRole = CKT_Kinematics.eKT_KinRole.kinRoleTool;
                // Only the exact text "Tool" gives the tool role; any other text, such as
                // "Workpiece", gives the workpiece role.
                if (e.Cell.Text == "Tool")
                    KinRole = CKT_Kinematics.eKT_KinRole.kinRoleTool;
                else
                    KinRole = CKT_Kinematics.eKT_KinRole.kinRoleWorkpice;

                m_qualelia.KinematicsCollection[row].KinRole = KinRole;


                // The role is already stored at this point. With more than one enabled workpiece
                // robot, for example two rows switched to Workpiece, only a warning is logged and
                // the play button, groups and path grid are left as they are.
                if (m_qualelia.KinematicsCollection.CountEnabled_WorkpieceRobots > 1)
                    Logger.AddMessage(new LogMessage(m_Resource.GetString("ERROR_WORKPIECEROBOT_COUNT_ERROR"), LogMessageSeverity.Warning));
                else
                {
                    Logger.AddMessage(new LogMessage(m_Resource.GetString("INFO_WORKPIECEROBOT_COUNT_OK"), LogMessageSeverity.Information));
                    CheckEnablePlayButton();
                    EnableGroups(1, true);
                    EnableGroups(3, true);
                    UpdatePathGrid();
                }
            }
            catch (System.Exception err)
            {
                Logger.AddMessage(new LogMessage(err.Message, LogMessageSeverity.Error));
            }

        }

        /// <summary>
        /// Lists every controller system by the last part of its system path, so two systems whose
        /// paths end in the same name appear twice. Errors are swallowed and can leave the list
        /// empty.
        /// </summary>
        private void AddAllSystemsToComboBox()
        {
            try
            {
                this.cmbSelectedSystem.Text = "";
                this.cmbSelectedSystem.Items.Clear();

                foreach (RsIrc5Controller rc in Systems.GetSystems())
                    cmbSelectedSystem.Items.Add(Path.GetFileName(rc.SystemPath));
            }
            catch { }
        }

        /// <summary>
        /// Rebuilds everything that depends on the chosen system, which is matched by the file name
        /// of each controller's system path. Nothing happens while m_qualelia is null.
        /// </summary>
        private void SystemSelected(String system)
        {
            if (m_qualelia != null)
            {
                // Path events stay off during the rebuild and are switched on again on both the
                // early return and the normal exit.
                ListenToPathEvents(false);
                try
                {
                    // Kept so UpdateGUI can reload the same system later.
                    _systemToUpdate = system;

                    while (grdRobots.Rows.Count > 0)
                        grdRobots.Rows[0].Delete(false);

                    cmbLockMechanism.Items.Clear();

                    cmbJointWeightRobot.Items.Clear();
                    cmbTCPConstrainsRobot.Items.Clear();
                    cmbToolToleranceRobots.Items.Clear();
                    cmbToolOffsetRobots.Items.Clear();

                    while (grdJointFreeze.Rows.Count > 0)
                        grdJointFreeze.Rows[0].Delete(false);

                    while (grdTCPFreeze.Rows.Count > 0)
                        grdTCPFreeze.Rows[0].Delete(false);

                    while (grdToolTolerance.Rows.Count > 0)
                        grdToolTolerance.Rows[0].Delete(false);
                    // Tolerance data is cleared with its grid because it is keyed by kinematics
                    // objects that are about to be replaced.
                    m_Tolerances.Clear();

                    while (grdToolOffset.Rows.Count > 0)
                        grdToolOffset.Rows[0].Delete(false);
	
                    // Clearing the collection makes the Contains check below see only mechanisms
                    // of this system, and lets row indexes start from zero again.
                    this.m_qualelia.KinematicsCollection.Clear();
                   
                    

                    this.lblPathStatus.Appearance.Image = multiTeachImageList.Images[7];
                    // Holds the index returned by the last Add; it stays -1 until a mechanism is
                    // added.
                    int robot = -1;


                    foreach (RsIrc5Controller rc in Systems.GetSystems())
                    {
                        // The loop does not stop at the first match, so if several controllers
                        // share this file name, each is processed and CurrentSystem ends as the
                        // last one.
                        if (Path.GetFileName(rc.SystemPath) == system)
                        {
                            CurrentSystem = rc;

                            this.grdRobots.DisplayLayout.Bands[0].Header.Caption = system;
                            // An unconfigured MultiMove system prompts for the setup wizard. The
                            // dialog is modal, and loading continues whichever answer is given.
                            if (Systems.IsMultiMoveSystem(system) == Systems.SystemType.MultiNotConfigured)
                            {
                                if (MessageBox.Show(string.Format(m_Resource.GetString("START_SYSTEM_CONFIG"), system), m_Resource.GetString("CONFIG_WIZARD_HEADER"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                                {
                                    SetupSystem frmSetup = new SetupSystem(CurrentSystem);
                                    frmSetup.ShowDialog();
                                }
                            }
                            // The flag is reset and becomes true if any unit of this system is a
                            // track motion or track gantry.
                            m_qualelia.WatchDog.EnabledPPHack = false;
                            for (int unitIndex = 0; unitIndex < rc.MechanicalUnits.Count; unitIndex++)
                            {
                                var mu = rc.MechanicalUnits[unitIndex];
                                // A mechanism already in the collection is skipped, so no grid row
                                // or combo entry is duplicated.
                                if (m_qualelia.KinematicsCollection.Contains(mu.Mechanism) == false)
                                {

                                    ExternalAxisExist = false;

                                    if (mu.MechanicalUnitType == MechanicalUnitType.TrackMotion || mu.MechanicalUnitType == MechanicalUnitType.TrackGantry)
                                        m_qualelia.WatchDog.EnabledPPHack = true;

                                    // Only robots, track gantries and track motions become rows
                                    // and kinematics; other unit types appear only through the
                                    // track check above.
                                    if (mu.MechanicalUnitType == MechanicalUnitType.Robot ||
                                        mu.MechanicalUnitType == MechanicalUnitType.TrackGantry ||
                                        mu.MechanicalUnitType == MechanicalUnitType.TrackMotion)
                                    {

                                        cmbLockMechanism.Items.Add(rc.MechanicalUnits[unitIndex].Mechanism.Name);

                                        UltraGridRow newRow = grdRobots.DisplayLayout.Bands[0].AddNew();


                                        // The initial role comes from MechanismTools. The cell
                                        // texts "Tool" and "Workpiece" are the values
                                        // grdRobots_CellListSelect compares when the user changes
                                        // the role.
                                        if (MechanismTools.GetKinematicRole(rc, unitIndex) == CKT_Kinematics.eKT_KinRole.kinRoleTool)
                                        {
                                            robot = m_qualelia.KinematicsCollection.Add(rc.MechanicalUnits[unitIndex].Mechanism, CKT_Kinematics.eKT_KinRole.kinRoleTool);

                                            newRow.Cells[1].Value = "Tool";

                                        }
                                        else
                                        {
                                            robot = m_qualelia.KinematicsCollection.Add(rc.MechanicalUnits[unitIndex].Mechanism, CKT_Kinematics.eKT_KinRole.kinRoleWorkpice);
                                            newRow.Cells[1].Value = "Workpiece";
                                        }

                                        // Column 2 holds the mechanism name that
                                        // grdRobots_CellChange and grdRobots_AfterRowActivate use
                                        // to find the mechanism.
                                        newRow.Cells[2].Value = rc.MechanicalUnits[unitIndex].Mechanism.Name;


                                        // Motion Stuff
                                        cmbJointWeightRobot.Items.Add(m_qualelia.KinematicsCollection[robot].NameAKS);

                                        // is Tool Only
                                        if (m_qualelia.KinematicsCollection[robot].KinRole == CKT_Kinematics.eKT_KinRole.kinRoleTool)
                                        {
                                            // Only tool robots are offered for TCP constraints,
                                            // tolerances and offsets.
                                            cmbTCPConstrainsRobot.Items.Add(m_qualelia.KinematicsCollection[robot].NameAKS);
                                            cmbToolToleranceRobots.Items.Add(m_qualelia.KinematicsCollection[robot].NameAKS);

                                            // One tolerance entry per joint, all disabled and
                                            // zero. A six-joint robot, for example, gets six
                                            // entries, stored in m_Tolerances under its kinematics
                                            // object.
                                            ToolTolerance[] tt = new ToolTolerance[m_qualelia.KinematicsCollection[robot].NumberOfJointsAKS];
                                            for (int i = 0; i < m_qualelia.KinematicsCollection[robot].NumberOfJointsAKS; i++)
                                            {
                                                tt[i].Enabled = false;
                                                tt[i].ToleranceValue = 0.0;
                                                tt[i].ToleranceWeight = 0.0;
                                            }
                                            m_Tolerances.Add(m_qualelia.KinematicsCollection[robot],tt);

                                            cmbToolOffsetRobots.Items.Add(m_qualelia.KinematicsCollection[robot].NameAKS);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (System.Exception err)
                {
                    // A failure here leaves the rebuild partly done, but the checks below still
                    // run.
                    Logger.AddMessage(new LogMessage(err.Message, LogMessageSeverity.Error));
                }

                try
                {
                    if (ExternalAxisExist)
                    {
                        Logger.AddMessage(new LogMessage(m_Resource.GetString("INFO_ROBOT_COUNT"), LogMessageSeverity.Warning));
                    }
                    else
                    {
                        // With fewer than two enabled kinematics the system is treated as
                        // single-robot. The warning is logged, CleanSetup clears the combo and
                        // disables the groups, the explorer bar stays usable, and path events are
                        // restored before returning without enabling play.
                        if (m_qualelia.KinematicsCollection.CountEnabled < 2)
                        {
                            Logger.AddMessage(new LogMessage(m_Resource.GetString("INFO_SINGLE_ROBOT_SYSTEM"), LogMessageSeverity.Warning));
                            this.MultiMove_Explorerbar.Enabled = true;
                            CleanSetup();
                            ListenToPathEvents(true);
                            return;
                        }

                        // Accepted layouts are exactly one workpiece robot or at least one tool
                        // robot. For example, two workpiece robots and no tool robot log the
                        // configuration error, yet the groups below are still enabled.
                        if (m_qualelia.KinematicsCollection.CountEnabled_WorkpieceRobots == 1 || m_qualelia.KinematicsCollection.CountEnabled_ToolRobots >= 1)
                        {

                        }
                        else
                        {
                            Logger.AddMessage(new LogMessage(m_Resource.GetString("ERROR_SYSTEM_CONFIG"), LogMessageSeverity.Error));
                        }
                    }
                    // Runs after both the external-axis warning and the robot-count checks.
                    CheckEnablePlayButton();
                    EnableGroups(1, true);
                    EnableGroups(3, true);
                    UpdatePathGrid();
                }
                catch (System.Exception err)
                {
                    Logger.AddMessage(new LogMessage(err.Message, LogMessageSeverity.Error));
                }
                ListenToPathEvents(true);
            }
        }

        /// <summary>
        /// Refreshing before the list opens also shows systems added since the last refresh.
        /// </summary>
        private void cmbSelectedSystem_BeforeDropDown(object sender, CancelEventArgs e)
        {
            AddAllSystemsToComboBox();
        }

        /// <summary>
        /// Events are switched off around the load and back on afterwards; SystemSelected also
        /// switches them itself and ends with them on.
        /// </summary>
        private void cmbSelectedSystem_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ListenToPathEvents(false);
            // The list is closed before SystemSelected runs, which can open the setup wizard
            // dialog.
            cmbSelectedSystem.CloseUp();
            SystemSelected(cmbSelectedSystem.Text);
            ListenToPathEvents(true);
        }

        private void grdRobots_AfterRowInsert(object sender, RowEventArgs e)
        {
            // New rows start with column 0 set to true, the enabled flag that grdRobots_CellChange
            // reads.
            e.Row.Cells[0].Value = true;
        }

        
        private void grdRobots_CellChange(object sender, CellEventArgs e)
        {


            // Column 1 is the role, which grdRobots_CellListSelect handles. A change in any other
            // column re-applies the enabled state from column 0 to the mechanism named in column
            // 2.
            if (e.Cell.Column.Index != 1)
            {
                // The checkbox is read through its text, so only the exact text "True" enables the
                // mechanism.
                if (e.Cell.Row.Cells[0].Text == "True")
                    MechanismEnable(e.Cell.Row.Cells[2].Text, true);
                else
                    MechanismEnable(e.Cell.Row.Cells[2].Text, false);

                // Enabling or disabling a robot can change whether play is possible and which
                // paths are listed.
                CheckEnablePlayButton();
                UpdatePathGrid();
            }
  

        }
        private void grdRobots_AfterRowActivate(object sender, System.EventArgs e)
        {
            try
            {
                // Highlights the active row's mechanism in the station. Any exception, such as one
                // with no active row, is ignored.
                MechanismTools.HighLightMechanism(grdRobots.ActiveRow.Cells[2].Text);
            }
            catch { }

        }
        #endregion
    }
}
