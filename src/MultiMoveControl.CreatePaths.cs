/*
 * Turns the simulation's per-kinematics move data into RAPID routines, targets and move
 * instructions, and drives the UI around that: explorer-bar groups, the play and status timers,
 * calculation and watch events, and multi-teach instructions. A click on the create button first
 * checks every enabled tool kinematics for a usable active work object. It then detaches the path
 * watchers and runs CreatePaths inside one undo step, so a failure rolls back every routine and
 * target it added. Routines are collected in creation order, and an external axis that shares a
 * task with a robot writes its values into the routine built earlier for that task. The update
 * button's red back colour serves as a pending-refresh flag, and previousTarget with
 * DisplayMessage keeps repeated calculation warnings from being logged twice.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using QualeLia.MultiMove.API;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinDataSource;
using QualeLia.AdditionalTools;

namespace DRAVEVIO.Robotics.RobotStudio.Addins.MultiMove
{
    using DRAVEVIO.Robotics.Math;
    using DRAVEVIO.Robotics.RobotStudio;
    using DRAVEVIO.Robotics.RobotStudio.Environment;
    using DRAVEVIO.Robotics.RobotStudio.Stations;
    
    
    public partial class MultiMoveControl : UserControl
    {
		/// <summary>
		/// Switches one explorer-bar step on or off by number: 1 is the motion group plus play
		/// settings, 2 is the Generate group and 3 is the MultiTeach group; any other number
		/// changes nothing.
		/// </summary>
		private void EnableGroups(int group, bool enable)
		{	
			// Describes the steps that are available (Create, Base setting and Play)
		    switch (group)
			{
				case 1:			// Motion
					MultiMove_Explorerbar.Groups["Motion"].Enabled = enable;
                    grpPlaySettings.Enabled = enable;
					break;

				case 2:			// Create
				    // Before a selected, enabled Generate group is disabled, selection moves to
				    // the Basic group, so the bar is never left with a disabled group selected.
				    if (enable == false &&
				        MultiMove_Explorerbar.Groups["Generate"].Enabled == true &&
				        MultiMove_Explorerbar.Groups["Generate"].Selected == true)
				    {
				        MultiMove_Explorerbar.Groups["Basic"].Selected = true;
				    }
				    MultiMove_Explorerbar.Groups["Generate"].Enabled = enable;
					break;

                case 3:         // Multi teach
                    MultiMove_Explorerbar.Groups["MultiTeach"].Enabled = enable;
			        break;
			}		
		}		

		
		
		/// <summary>
		/// Reads CKT_CreatePathData from the simulation and, for each kinematics in order, may
		/// create a new routine in its task, then turns each move record into targets plus an
		/// instruction, or into external-axis values written into an earlier routine. In multi-task
		/// systems each routine that received instructions is also wrapped by MultiMoveTools with
		/// sync idents and a task list. Nothing at all happens unless the simulation is valid and
		/// allows output.
		/// </summary>
		private void CreatePaths()
		{
            // Resets the progress bar and pumps messages so the reset is drawn before the long
            // generation loop starts.
            pgbCreate.Value = 0;
            System.Windows.Forms.Application.DoEvents();
        
		    // When this check fails, no undo step is opened and the button state is left
		    // unchanged.
		    if (m_qualelia.Simulation.IsValid && m_qualelia.Simulation.IsCreateOutputAllowed)
		    {
                //Starts undo
                Project.UndoContext.BeginUndoStep(m_Resource.GetString("TXT_CREATEPATHS")); //Create RAPID paths
                // All edits below belong to one undo step: an exception rolls the whole step back,
                // and the finally block closes it and re-enables the button on both paths.
                try
                {
                    // Disabled while generating, because the DoEvents calls in the loop below pump
                    // UI messages and a second click could otherwise start another run.
                    btnCreatePaths.Enabled = false;

                    RsMoveInstruction moveInstruction = null;
                    string targetName = "";
                    RsRobTarget targetPoint = null;
                    RsRobTarget targetCircPoint = null;					
                    RsJointTarget targetJointPoint = null;
                    RsWorkObject workObject = null;
                    RsToolData toolData = null;
                    // Holds each created routine that received at least one instruction, in
                    // creation order; external-axis kinematics later search it for the routine of
                    // their own task.
                    ArrayList routines = new ArrayList();
                    string routineName;
                    RsPathProcedure path = null;
                    // found limits the routine search to once per kinematics, whereas taskRoutine
                    // is declared outside the loop and keeps its value across kinematics.
                    bool found = false;
                    RsPathProcedure taskRoutine = null;
                    // 1-based position of the current move within the current kinematics' move
                    // list, reset for every kinematics.
                    int count = 1;
                    string name = "";
                    string nameTo = "";
                    string nameList = "";
                    CKT_CreatePathData[] kinData;

                    // Yields one entry per kinematics, each holding its parent kinematics and its
                    // list of move records.
                    m_qualelia.Simulation.GenerateCreatePathsData(out kinData);
			        int movesSum;

			        //if this is a multimove station (with 2 tasks) 
			        if(CurrentSystem.Tasks.Count > 1 )
			        {
                        // create sync from instructions
                        string localIdent = txtCreateSyncIdent.Text;
                        // The from-sync ident is the text box prefix followed by a free index, and
                        // it is added to the tasks before the second search, so that search runs
                        // against the updated collection.
                        int freeIndex = SearchTools.FindFreeSyncIdentIndex(m_qualelia.KinematicsCollection, txtCreateSyncIdent.Text);
                        name = localIdent + freeIndex;

                        DataTools.AddSyncIdentToTasks( m_qualelia.KinematicsCollection, name);

                        // create sync to instructions
                        localIdent = txtCreateSyncIdent.Text;
                        // The second ident (sync to) is built the same way; in a single-task
                        // system both name and nameTo stay empty, as does nameList, and none of
                        // them is used.
                        freeIndex = SearchTools.FindFreeSyncIdentIndex(m_qualelia.KinematicsCollection, txtCreateSyncIdent.Text);
                        nameTo = localIdent + freeIndex;

                        DataTools.AddSyncIdentToTasks( m_qualelia.KinematicsCollection, nameTo);
			        }
			        // count moves
			        movesSum = 0;
				    // Totals the move records of all kinematics so the bar's maximum matches the
				    // per-move increments below, e.g. lists of 3 and 5 moves give 8 and the bar
				    // ends at 8. Moves that produce no instruction still count.
				    for (int k = 0; k < kinData.Length; k++)
				    {
				        for (int i = 0; i < kinData[k].MoveInstructionList.Length; i++)
				        {
				            movesSum++;
				        }
				    }
                   
				    pgbCreate.Maximum = movesSum;
                    foreach (CKT_CreatePathData kindata in kinData)
                    {
                        // The task that owns this kinematics' mechanism receives every routine,
                        // target and instruction created for it.
                        CKT_Kinematics kinematics = kindata.ParentKinematics;
                        RsTask task = kinematics.ParentMechanismAKS.Task;

                        // Per-kinematics state: path stays null unless the condition below creates
                        // a routine, so a kinematics that matches none of those cases adds nothing
                        // of its own.
                        found = false;
                        count = 1;
                        path = null;

                        //if this is a multimove station (with 2 tasks) separate robot and external axis
                        if (CurrentSystem.Tasks.Count > 1)
                        {
                            //create tasks array data
                            string tasksdata = DataTools.BuildTasksData(m_qualelia.KinematicsCollection);
                            // An existing task-list declaration matching the built tasks data is
                            // reused by name; only when none is found is a new one added under
                            // prefix plus free index.
                            RsGenericDataDeclaration taskList = DataTools.SearchTaskList(task, tasksdata);
                            if (taskList == null)
                            {
                                //generic data declaration -> tasklist name finding
                                string localIdent = txtCreateTaskArray.Text;
                                int freeIndex = SearchTools.FindFreeIndex(CurrentSystem, txtCreateTaskArray.Text);
                                nameList = localIdent + freeIndex;

                                //create new generic data declaration for tasks order
                                DataTools.AddTasksListToTask(m_qualelia.KinematicsCollection, nameList, tasksdata);
                            }
                            else
                            {
                                nameList = taskList.Name;
                            }
                        }

                        // A new routine is created for an external axis alone in its task, a robot
                        // positioning system, or a tool-role kinematics. An external axis sharing
                        // its task with a robot gets none and is merged into that robot's routine
                        // instead.
                        if (MechanismTools.IsExtAxisAloneInTask(kinematics.ParentMechanismAKS)
                            || kinematics.ParentMechanismAKS.MechanismType == MechanismType.RobotPositioningSystem
                            || kinematics.KinRole == CKT_Kinematics.eKT_KinRole.kinRoleTool)
                        {
                            // Program node name finding...
                            string localIdent = txtToolPathPrefix.Text;
                            int freeIndex = SearchTools.FindFreePathIndex(task, txtToolPathPrefix.Text);
                            routineName = localIdent + freeIndex;
                            path = new RsPathProcedure(routineName);
                            task.PathProcedures.Add(path);
                        }

                        // Start point for circular moves: it begins as a default Matrix4 and is
                        // replaced by each tool move's end frame, so the first circle of a
                        // kinematics starts from this default's translation.
                        Matrix4 fromWobjmatrix = new Matrix4();

                        foreach (CKT_CreatePathData.CKT_MoveInstruction moveData in kindata.MoveInstructionList)
                        {
                            if (kinematics.KinRole == CKT_Kinematics.eKT_KinRole.kinRoleTool)
                            {
                                // each tcp target creation
                                if (moveData.IsMTCircular)
                                {
                                    // create circular move
                                    double radius;
                                    Vector3 circlePoint;
                                    Vector3 planeNormal;
                                    // Only translations are used for the circle test: start, via
                                    // point and end point positions.
                                    Vector3 fromWorkobjPosition = new Vector3(fromWobjmatrix.t);
                                    Vector3 throughWorkobjPositionV3 = new Vector3(moveData.Frame_CirPoint.t);
                                    Vector3 toWorkobjPositionV3 = new Vector3(moveData.Frame_ToPoint.t);

                                    // calculate middle point of circle
                                    bool circleFound = MathFunctions.ThreePointCircle(fromWorkobjPosition,
                                                                                 throughWorkobjPositionV3,
                                                                                 toWorkobjPositionV3, out radius,
                                                                                 out circlePoint, out planeNormal);

                                    // seek free calc points
                                    string localIdent = txtTargetPrefix.Text;
                                    // The via target is created first with the circle flag set to
                                    // true. Both targets are created even when no circle is found,
                                    // and only the instruction is then skipped.
                                    int freeIndex = SearchTools.FindFreeDataDeclarationIndex(task, txtTargetPrefix.Text);
                                    targetName = localIdent + freeIndex;

                                    // create circle point
                                    targetCircPoint = TargetTools.CreateRsTarget(kinematics, moveData, targetName, true,
                                                                                 out workObject, out toolData);

                                    // seek free calc points
                                    localIdent = txtTargetPrefix.Text;
                                    // A second free-index search gives the end target its own
                                    // name, distinct from the circle point just created.
                                    freeIndex = SearchTools.FindFreeDataDeclarationIndex(task, txtTargetPrefix.Text);
                                    targetName = localIdent + freeIndex;

                                    // create target point
                                    targetPoint = TargetTools.CreateRsTarget(kinematics, moveData, targetName, false,
                                                                             out workObject, out toolData);

                                    // Three collinear or coincident points give no circle; in that
                                    // case the move is logged as a warning and no instruction is
                                    // added for it.
                                    if (circleFound)
                                    {
                                        // This constructor takes a via target and an end target
                                        // and no motion type, unlike the linear and joint forms
                                        // below.
                                        moveInstruction = new RsMoveInstruction(task, "Move", "Default", // template name
                                                                                workObject.Name,
                                                                                targetCircPoint.Name,
                                                                                targetPoint.Name,
                                                                                toolData.Name);
                                        path.Instructions.Add(moveInstruction);
                                    }
                                    else
                                    {
                                        Logger.AddMessage(new LogMessage(m_Resource.GetString("ERROR_NO_CIRCLE"),
                                                                         LogMessageSeverity.Warning));
                                    }
                                }
                                else
                                {
                                    // seek free calc points
                                    string localIdent = txtTargetPrefix.Text;
                                    int freeIndex = SearchTools.FindFreeDataDeclarationIndex(task, txtTargetPrefix.Text);
                                    targetName = localIdent + freeIndex;

                                    // create target point
                                    targetPoint = TargetTools.CreateRsTarget(kinematics, moveData, targetName, false,
                                                                             out workObject, out toolData);
                                    // create move instruction
                                    if (moveData.IsMTLinear)
                                    {
                                        // Non-circular tool moves become linear when flagged
                                        // linear and joint moves otherwise.
                                        moveInstruction = new RsMoveInstruction(task, "Move", "Default", // template name
                                                                                MotionType.Linear,
                                                                                workObject.Name,
                                                                                targetPoint.Name,
                                                                                toolData.Name);
                                    }
                                    else
                                    {
                                        moveInstruction = new RsMoveInstruction(task, "Move", "Default", // template name
                                                                                MotionType.Joint,
                                                                                workObject.Name,
                                                                                targetPoint.Name,
                                                                                toolData.Name);
                                    }
                                    path.Instructions.Add(moveInstruction);
                                }
                                // The current end frame becomes the start point for the next
                                // circular move of this kinematics.
                                fromWobjmatrix = moveData.Frame_ToPoint;
                            }
                            else if (kinematics.ParentMechanismAKS.MechanismType == MechanismType.RobotPositioningSystem)
                            {
                                //seeking free target name
                                string localIdent = txtTargetPrefix.Text;
                                // Positioning-system moves always produce one target and one
                                // linear instruction each.
                                int freeIndex = SearchTools.FindFreeDataDeclarationIndex(task, txtTargetPrefix.Text);
                                targetName = localIdent + freeIndex;

                                //create target point
                                targetPoint = TargetTools.CreateRsTarget(kinematics, moveData, targetName, false, out workObject, out toolData);

                                //create move 
                                moveInstruction = new RsMoveInstruction(task, "Move", "Default",				// template name
                                                                        MotionType.Linear,
                                                                        workObject.Name,
                                                                        targetPoint.Name,
                                                                       toolData.Name);
                                path.Instructions.Add(moveInstruction);
                            }
                            else if (kinematics.ParentMechanismAKS.MechanismType == MechanismType.ExternalAxis)
                            {

                                // An external axis sharing a task with a robot adds no
                                // instruction; it writes its values into a routine of that task
                                // created earlier in this loop, so the robot's entry must come
                                // before the axis's entry in the data.
                                if (!MechanismTools.IsExtAxisAloneInTask(kinematics.ParentMechanismAKS))
                                {
                                    if (found == false)
                                    {
                                        found = true;

                                        // No break here, so if several collected routines belong
                                        // to the task, the last one in the list is used.
                                        foreach (RsPathProcedure routine in routines)
                                        {
                                            if (routine.Parent as RsTask == kinematics.ParentMechanismAKS.Task)
                                            {
                                                taskRoutine = routine;
                                            }
                                        }
                                    }

                                    // Index of the move inside the routine: for the third move it
                                    // is 3 in a multi-task system and 2 otherwise.
                                    TargetTools.SetRobTargetExtValues(taskRoutine, CurrentSystem.Tasks.Count > 1 ? count : count - 1, kinematics, moveData);
                                }
                                else
                                {
                                    // seek free calc points
                                    string localIdent = txtTargetPrefix.Text;
                                    // An external axis alone in its task gets a joint target and a
                                    // MoveExt instruction per move.
                                    int freeIndex = SearchTools.FindFreeDataDeclarationIndex(task, txtTargetPrefix.Text);
                                    targetName = localIdent + freeIndex;

                                    // create target point
                                    targetJointPoint = TargetTools.CreateJointTarget(kinematics, moveData, targetName);

                                    // create RS MoveExt instruction
                                    moveInstruction = new RsMoveInstruction(task, "MoveExt", "Default",
                                                                            targetJointPoint.Name);
                                    path.Instructions.Add(moveInstruction);
                                }
                            }

                            // Runs for every move record, including merged external-axis moves, so
                            // the bar reaches its maximum; DoEvents lets it redraw.
                            count++;
                            pgbCreate.Value++;
                            System.Windows.Forms.Application.DoEvents();
                        }

                        // A routine left empty stays in the task but is neither wrapped nor added
                        // to routines, so it can never be used for external-axis merging.
                        if (path != null && path.Instructions.Count > 0)
                        {
                            // the instructions to call routines... 
                            if (CurrentSystem.Tasks.Count > 1)
                            {
                                // Start ID and step come from the numeric fields; both sync idents
                                // and the task-list name are passed, along with two flags set to
                                // true.
                                MultiMoveTools.CreateMultiMovePath(task, path, (int)numStartId.Value,
                                                                   (int)numStepID.Value, name, nameTo,
                                                                   nameList, true, true);
                            }


                            // Recorded only after the kinematics is fully processed, so a later
                            // kinematics in the same task can find it.
                            routines.Add(path);
                        }
                    }
                }
                catch (Exception exc)
                {
                    // Any failure logs the exception text and discards everything created so far
                    // in this undo step.
                    Logger.AddMessage(new LogMessage(m_Resource.GetString("ERROR_CREATION_FAILED") + " : " + exc.Message,
                                                     LogMessageSeverity.Error));
                    Project.UndoContext.CancelUndoStep(CancelUndoStepType.Rollback);
                }
                finally
                {
                    // Runs after success or rollback; EndUndoStep closes the step opened before
                    // the try.
                    btnCreatePaths.Enabled = true;
                    Project.UndoContext.EndUndoStep();
                }
            }
        }

        /// <summary>
        /// Detaches the path watchers while paths are generated, so the routines and targets added
        /// here do not trigger the change handlers that mark the grid as stale. Every exit
        /// re-attaches them.
        /// </summary>
        private void btnCreatePaths_Click( object sender, EventArgs e )
        {
            ListenToPathEvents(false);

            // Clear the previous error
            m_ErrorProvider.SetError(btnCreatePaths, "");

            // Each enabled tool kinematics must pass the active work object check; the first
            // failure shows a blinking error icon on the button, logs the same text and stops
            // before anything is created.
            foreach (CKT_Kinematics kin in m_qualelia.KinematicsCollection)
            {
               
                if (kin.Enabled && kin.KinRole == CKT_Kinematics.eKT_KinRole.kinRoleTool)
                {
                    if (!MultiMoveTools.IsActiveWobjMultiMove(kin))
                    {
                        m_ErrorProvider.SetIconAlignment(btnCreatePaths, ErrorIconAlignment.MiddleRight);
                        m_ErrorProvider.BlinkStyle = ErrorBlinkStyle.AlwaysBlink;
                        m_ErrorProvider.BlinkRate = 500;
                        m_ErrorProvider.SetError(btnCreatePaths, string.Format(m_Resource.GetString("ERROR_ACTIVE_WOBJ"), kin.ParentMechanismAKS.Task, kin.ParentMechanismAKS.Task.ActiveWorkObject));

                        Logger.AddMessage(new LogMessage(string.Format(m_Resource.GetString("ERROR_ACTIVE_WOBJ"), kin.ParentMechanismAKS.Task, kin.ParentMechanismAKS.Task.ActiveWorkObject), LogMessageSeverity.Error));
                        
                        // Re-subscribing before the early return matters; otherwise the watchers
                        // would stay detached after a failed check.
                        ListenToPathEvents(true);
                        return;
                    }
                }
            }

            // Now create RAPID paths
            CreatePaths();
        
            ListenToPathEvents(true);

        }

        #region CreateSetting events
        ///////////////////////////
        // Create settings EVENTS
        ///////////////////////////
        private void expCreateSettings_ExpandedStateChanged( object sender, EventArgs e )
        {
            // Gives the create bar's first group a taller container while the settings panel is
            // expanded and the shorter height when it is collapsed.
            if (expCreateSettings.Expanded)
            {
                barCreate.Groups[0].Settings.ContainerHeight = 447;
            }
            else
            {
                barCreate.Groups[0].Settings.ContainerHeight = 339;
            }
        }

        /// <summary>
        /// Refills the work object and tool combos from the data declarations of the workpiece
        /// kinematics' task and preselects the task's active work object and tool. Errors are
        /// logged, not thrown.
        /// </summary>
        private void UpdateCreateSettings()
        {
            // seeking end effector
            try
            {
                // Each workpiece kinematics clears and refills the same two combos, so with
                // several of them the combos show the last one's task.
                foreach (CKT_Kinematics kin in m_qualelia.KinematicsCollection)
                {
                    if (kin.KinRole == CKT_Kinematics.eKT_KinRole.kinRoleWorkpice)
                    {
                        ValueListItem found = null;
                        //filling combo wobj
                        cmbWorpieceWobj.Items.Clear();
                        // Only RsWorkObject declarations are listed; the one named like the task's
                        // active work object is remembered for selection.
                        foreach (RsDataDeclaration dataDeclare in kin.ParentMechanismAKS.Task.DataDeclarations)
                        {
                            if (dataDeclare is RsWorkObject)
                            {
                                ValueListItem current = cmbWorpieceWobj.Items.Add(dataDeclare.Name);

                                if (dataDeclare.Name == kin.ParentMechanismAKS.Task.ActiveWorkObject.Name)
                                {
                                    found = current;
                                }
                            }
                        }
                        // found stays null when no declaration matches the active name, which
                        // leaves the combo with no selection.
                        cmbWorpieceWobj.SelectedItem = found;

                        found = null;
                        //filling combo tooldata
                        cmbWorkpieceTCP.Items.Clear();
                        foreach (RsDataDeclaration dataDeclare in kin.ParentMechanismAKS.Task.DataDeclarations)
                        {
                            if (dataDeclare is RsToolData)
                            {
                                ValueListItem current = cmbWorkpieceTCP.Items.Add(dataDeclare.Name);
                                if (dataDeclare.Name == kin.ParentMechanismAKS.Task.ActiveTool.Name)
                                {
                                    found = current;
                                }
                            }
                        }
                        cmbWorkpieceTCP.SelectedItem = found;
                    }
                }
            }
            catch(Exception xc)
            {
                Logger.AddMessage(new LogMessage(xc.Message, LogMessageSeverity.Error));
            }
            
        }

		/// <summary>
		/// Shared Changed handler for the name text boxes: the create button follows the box that
		/// raised the event, enabled when its text is non-empty.
		/// </summary>
		private void TextCheck(object sender, EventArgs e)
		{
            UltraTextEditor textSender = (UltraTextEditor)sender;
		    if (textSender.Text.Length == 0)
			{
                btnCreatePaths.Enabled = false;
			}
			else
			{
                btnCreatePaths.Enabled = true;
			}
		}
        #endregion
        #region Playgroup events
        //////////////////////////
        // PLAY GROUP EVENTS
        //////////////////////////
        private void m_Play_Tick( object sender, System.EventArgs e )
        {
            // Each tick moves the simulation one step, forward or backward depending on
            // RunForward; DoEvents first lets pending UI input be handled.
            bool status = false;

            System.Windows.Forms.Application.DoEvents();
            try
            {
                bool finished;
                // The step call returns true once the end of the path has been reached in that
                // direction; status is filled but not used here.
                if (this.RunForward == true)
                {
                    finished = m_qualelia.Simulation.JumpToJointValues_Next(out status);
                }
                else
                {
                    finished = m_qualelia.Simulation.JumpToJointValues_Prev(out status);
                }

                // end of playing path... reset button
                if (finished && chkStopAtEnd.CheckState == CheckState.Checked)
                {
                    // Only with stop-at-end checked do both timers stop and the play button and
                    // status return to their idle state; otherwise playing continues past the end.
                    m_Play.Stop();
                    m_Status.Stop();
                    Paused = false;
                    lblPathStatus.Appearance.Image = multiTeachImageList.Images[6];
                    lblPathStatus.Text = m_Resource.GetString("INFO_STATUS_OK");
                    btnPlay.Text = m_Resource.GetString("BROWSER_BASIC_STEP3_PLAY");
                }
            }
			catch( Exception exc)
			{
			    // An error in a step logs the message and stops only the play timer; the status
			    // timer keeps running.
			    Logger.AddMessage(new LogMessage(exc.Message, LogMessageSeverity.Error));
				m_Play.Stop();
			}
        }

		/// <summary>
		/// Blinks the status icon while running by swapping between images 6 and 7 on each tick,
		/// with runningStatus holding which one is shown.
		/// </summary>
		private void m_Status_Tick(object sender, System.EventArgs e)
		{
            
			try
			{
                lblPathStatus.Text = m_Resource.GetString("INFO_STATUS_RUNNING");
                if (this.runningStatus)
                {
                    lblPathStatus.Appearance.Image = multiTeachImageList.Images[6];
                    this.runningStatus = false;
                }
                else
                {
                    lblPathStatus.Appearance.Image = multiTeachImageList.Images[7];
                    this.runningStatus = true;
                }
			}
			catch( Exception exc)
			{
			    Logger.AddMessage(new LogMessage(exc.Message, LogMessageSeverity.Warning));
			}
		}
      
        private void m_Perform_Tick(object sender, System.EventArgs e)
        {
            // Stopped first so this handler works as a one-shot: each Start gives exactly one
            // attempt.
            m_Perform.Stop();

            // Nothing is done while a calculation is already running, and since the timer was
            // stopped above, that attempt is dropped.
            if (!m_qualelia.Calculation.InProgress)
            {
                //Starts undo
                Project.UndoContext.BeginUndoStep(m_Resource.GetString("UNDO_PLAY"));
                try
                {
                    m_Status.Start();
                    m_qualelia.Calculation.Perform();
                }
                catch
                {
                    btnPlay.Text = m_Resource.GetString("BROWSER_BASIC_STEP3_PLAY");
                    // A failure caused by cancelling shows the cancelled status and clears the
                    // flag; any other failure is logged as an error with details.
                    if (CancelButtonPressed == true)
                    {
                        lblPathStatus.Appearance.Image = multiTeachImageList.Images[(int)imageIDs.idIconRed];
                        lblPathStatus.Text = m_Resource.GetString("INFO_STATUS_CANCELED");
                        CancelButtonPressed = false;
                    }
                    else
                    {
                        LogMessage msg = new LogMessage(m_Resource.GetString("INFO_STATUS_ERROR"), LogMessageSeverity.Error);
                        lblPathStatus.Text = m_Resource.GetString("INFO_STATUS_ERROR");
                        try
                        {
                            // When last results exist, the general error text is replaced by the
                            // calculation-failed message; an exception while reading them falls
                            // back to the general text.
                            if (m_qualelia.Calculation.ResultsCollectionLast != null)
                            {
                                msg = new LogMessage(m_Resource.GetString("CALCULATION_FAILED_MESSAGE"), LogMessageSeverity.Error);
                            }
                        }
                        catch
                        {
                            msg = new LogMessage(m_Resource.GetString("INFO_STATUS_ERROR"), LogMessageSeverity.Error);
                        }
                        Logger.AddMessage(msg);
                        try
                        {
                            // The details are attached under the sequence number of the log entry
                            // just added; failures while building them are ignored.
                            this.BuildErrorMessage(msg.SequenceNumber, m_qualelia.Calculation.ResultsCollectionLast);
                        }
                        catch
                        {
                        }
                    }

                    m_Status.Stop();
                    // Rolls back whatever the failed calculation changed in this undo step.
                    Project.UndoContext.CancelUndoStep(CancelUndoStepType.Rollback);
                }
                finally
                {
                    // Runs on success as well, ending the blinking and closing the undo step
                    // opened above.
                    m_Status.Stop();
                    Project.UndoContext.EndUndoStep();
                }
            }
        }

        #endregion
        #region QualeliaEvents
        /////////////////////
        // QUALELIA EVENTS
        /////////////////////

        private bool Calculation_Event_Warn(CKT_Calculation parent_calculation, CKT_Calculation.eKT_EventCaller caller, CKT_Calculation.eKT_EventReason reason, CKT_ResultsCollection results_collection)
        {
            // In order to display a single error on playing paths, the strings on previous tartget and target comparisons are set
            string desc;
            // Builds a "task [routine] [target]" key from the first result, or an empty key if
            // that cannot be read. A warning is logged only when DisplayMessage is set or the key
            // differs from the previous one, so repeated warnings on the same target, e.g. "TaskA
            // [PathB] [TargetC]" twice, give a single log entry.
            try
            {
                desc = results_collection[0].ParentKinematics.ParentMechanismAKS.Task.Name +
                      " [" + results_collection[0].NameRsPathProcedure + "] [" +
                      results_collection[0].NameRsTarget + "]";
            }
            catch
            {
                desc = "";
            }
            switch (reason)
            {
                case CKT_Calculation.eKT_EventReason.Singularity:
                    messageDescription = m_Resource.GetString("ERROR_CALCULATION_SINGULAR");
                    break;

                case CKT_Calculation.eKT_EventReason.OutOfReach:
                    messageDescription = m_Resource.GetString("ERROR_CALCULATION_OUTOFREACH");
                    break;
            }

            // previousTarget and DisplayMessage are shared with the rest of the control; clearing
            // DisplayMessage here means only a change of target logs again until it is set
            // elsewhere.
            if (DisplayMessage || previousTarget != desc)
            {
                LogMessage msg = new LogMessage(m_Resource.GetString("CALCULATION_FAILED_MESSAGE"), LogMessageSeverity.Error);
                Logger.AddMessage(msg);
                BuildErrorMessage(msg.SequenceNumber, results_collection);
                previousTarget = desc;
                DisplayMessage = false;
            }

            lblPathStatus.Appearance.Image = multiTeachImageList.Images[(int)imageIDs.idIconRed];
            lblPathStatus.Text = m_Resource.GetString("INFO_STATUS_ERROR");

			// Any warning stops the blinking, disables the Generate step and the play controls,
			// whether or not the calculation goes on.
			m_Status.Stop();
            EnableGroups(2, false);
			EnablePlayControls(false);

            // Returns the cancel-at-error checkbox state to the calculation that raised the
            // warning.
            if (chkCancelAtError.Checked == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Reacts to simulation rebuild results: a failed construction or path build marks the
        /// status red and disables Generate and play, and a success restores the OK status. All
        /// exceptions are swallowed.
        /// </summary>
        private void Simulation_Event_Status(CKT_Simulation parent_simulation, CKT_Simulation.eKT_EventReason reason, bool b_status_ok)
        {
            try
            {
                // Only a successful simulation construction re-enables Generate and play; a
                // successful path construction just restores the status text and icon.
                if (reason == CKT_Simulation.eKT_EventReason.ConstructedSimulation)
                {
                    if (!b_status_ok)
                    {
                        lblPathStatus.Appearance.Image = multiTeachImageList.Images[(int)imageIDs.idIconRed];
                        lblPathStatus.Text = m_Resource.GetString("INFO_STATUS_SIMULATION_CHANGE");
                        EnableGroups(2, false);
                        EnablePlayControls(false);
                    }
                    else
                    {
                        lblPathStatus.Appearance.Image = multiTeachImageList.Images[6];
                        lblPathStatus.Text = m_Resource.GetString("INFO_STATUS_OK");
                        btnPlay.Text = m_Resource.GetString("BROWSER_BASIC_STEP3_PLAY");
                        EnableGroups(2, true);
                        EnablePlayControls(true);
                    }
                }

                if (reason == CKT_Simulation.eKT_EventReason.ConstructedPath)
                {
                    if (!b_status_ok)
                    {
                        lblPathStatus.Appearance.Image = multiTeachImageList.Images[(int)imageIDs.idIconRed];
                        lblPathStatus.Text = m_Resource.GetString("INFO_STATUS_PATH_CHANGE");
                        EnableGroups(2, false);
                        EnablePlayControls(false);
                    }
                    else
                    {
                        lblPathStatus.Text = m_Resource.GetString("INFO_STATUS_OK");
                        lblPathStatus.Appearance.Image = multiTeachImageList.Images[6];
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Marks data as stale when the watchdog reports changes, but only after the application is
        /// initialized.
        /// </summary>
        private void WatchDog_Event_Changed( CKT_QualeLia parent_qualelia, CKT_WatchDog.eKT_EventReason reason )
        {
            // indicates if path/target/jointvalues/forms data have changed
            // refresh calculation data
            try
            {

                // Kinematics changes always disable Generate; path changes are ignored while a
                // calculation runs, so edits made by the calculation itself do not mark anything
                // stale.
                if (this.ApplicationInitialized)
                {
                    if( reason == CKT_WatchDog.eKT_EventReason.KinematicsChanged )
                    {
                        lblPathStatus.Appearance.Image = multiTeachImageList.Images[(int)imageIDs.idIconRed];
                        lblPathStatus.Text = m_Resource.GetString("INFO_STATUS_KINEMATIC_CHANGE");
                        EnableGroups(2, false);
                    }
                    else if (reason == CKT_WatchDog.eKT_EventReason.PathChanged)
                    {
                        if (!parent_qualelia.Calculation.InProgress)
                        {
                            lblPathStatus.Appearance.Image = multiTeachImageList.Images[(int)imageIDs.idIconRed];
                            lblPathStatus.Text = m_Resource.GetString("INFO_STATUS_PATH_CHANGE");
                            EnableGroups(2, false);

                            // A red update button means a refresh is already pending, so it is not
                            // set again.
                            if (this.btnUpDatePathGrid.BackColor == System.Drawing.Color.Red)
                            {
                                return;
                            }
                            this.btnUpDatePathGrid.BackColor = System.Drawing.Color.Red;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Attaches or detaches the watchdog and path-watch handlers together.
        /// </summary>
        private void ListenToPathEvents(bool on)
        {
            if (on)
            {
                // Removing before adding means repeated calls with true leave a single
                // subscription of each handler rather than stacking duplicates.
                m_qualelia.WatchDog.Event_Changed -= new CKT_WatchDog.EventHandler_Changed(WatchDog_Event_Changed);
                m_WatchPath.Event_WatchPath -= new CKT_WatchPath.EventHandler(m_WatchPath_Event_WatchPath);

                m_qualelia.WatchDog.Event_Changed += new CKT_WatchDog.EventHandler_Changed(WatchDog_Event_Changed);
                m_WatchPath.Event_WatchPath += new CKT_WatchPath.EventHandler(m_WatchPath_Event_WatchPath);
            }
            else
            {
                m_qualelia.WatchDog.Event_Changed -= new CKT_WatchDog.EventHandler_Changed(WatchDog_Event_Changed);
                m_WatchPath.Event_WatchPath -= new CKT_WatchPath.EventHandler(m_WatchPath_Event_WatchPath);
            }
        }

        /// <summary>
        /// Any path-watch event marks the grid update button red as a pending-refresh flag, unless
        /// it is already red.
        /// </summary>
        void m_WatchPath_Event_WatchPath(object userobject, RsPathProcedure pathprocedure, CKT_WatchPath.eKT_EventReason reason)
        {
            if (this.btnUpDatePathGrid.BackColor == System.Drawing.Color.Red)
            {
                return;
            }
            this.btnUpDatePathGrid.BackColor = System.Drawing.Color.Red;
        }
        #endregion

        #region MultiTeach methods

        /// <summary>
        /// Until a SyncMoveOn has been added, a click adds one and also teaches the first motion;
        /// after that, each click adds one more motion.
        /// </summary>
        private void btnMultiTeach_Click(object sender, EventArgs e)
        {
            if (!SyncMoveOnAdded)
            {
                AddInstruction(InstructionType.SyncMoveOn);
                return;
            }
            AddInstruction(InstructionType.Motion);
        }

        private void btnMultiTeachDone_Click(object sender, EventArgs e)
        {
            AddInstruction(InstructionType.SyncMoveOff);
        }

        /// <summary>
        /// Each multi-teach action runs in its own undo step, and an exception logs its message and
        /// rolls that step back.
        /// </summary>
        private void AddInstruction(InstructionType instructiontype)
        {
            Project.UndoContext.BeginUndoStep(m_Resource.GetString("UNDO_MULTITEACH")); //Multiteach
            try
            {
                switch (instructiontype)
                {
                    case InstructionType.SyncMoveOn:

                        // Starting a multi-teach session disables and collapses the first settings
                        // group and subscribes to project object removals before inserting
                        // SyncMoveOn and the first motion.
                        barMultiTeach.Groups[0].Enabled = false;
                        barMultiTeach.Groups[0].Expanded = false;

                        //Subscribe to ProjectObjectRemoved event
                        Project.ActiveProject.ProjectObjectRemoved += new ProjectObjectRemovedEventHandler(ActiveProject_ProjectObjectRemoved);

                        //instruction
                        AddSyncMoveOn();
                        // Then relabels the teach button and enables the done button, which adds
                        // SyncMoveOff and finishes the session.
                        MultiTeach();

                        btnMultiTeach.Text = m_Resource.GetString("TXT_MULTITEACH");
                        btnMultiTeachDone.Enabled = true;
                        break;

                    case InstructionType.SyncMoveOff:

                        //instruction
                        AddSyncMoveOff();
                        MultiTeachFinish();

                    break;

                    case InstructionType.Motion:

                        //instruction
                        MultiTeach();
                    break;
                }
            }
            catch (Exception exc)
            {
                Logger.AddMessage(new LogMessage(exc.Message, LogMessageSeverity.Error));
                // Rollback removes any instructions added in this step before the finally block
                // closes it.
                Project.UndoContext.CancelUndoStep(CancelUndoStepType.Rollback);
            }
            finally
            {
                Project.UndoContext.EndUndoStep();
            }
        }

        #endregion
	}
}
