namespace DRAVEVIO.Robotics.RobotStudio.Addins.MultiMove {
    using System;
    using System.Collections;
    using System.Windows.Forms;
    using System.Resources;
    using Robotics.RobotStudio;
    using Robotics.RobotStudio.Environment;
    using Robotics.RobotStudio.Stations;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinExplorerBar;
    using DRAVEVIO.Robotics.Math;
    using Forms = System.Windows.Forms;
	
    public partial class MultiMoveControl : UserControl {
        /// <summary>
        /// Passed to AddInstruction; the only use in this file is SyncMoveOn, when a teach call
        /// finds no usable session path.
        /// </summary>
        enum InstructionType {
			SyncMoveOn,
			SyncMoveOff,
			Motion,
		};

        /// <summary>
        /// Appends one taught step to every session path. For each qualifying mechanism it reads
        /// the task's active process definition to choose the instruction name, template, motion
        /// type and point type. It then creates a joint or Cartesian target from the mechanism's
        /// current pose, builds a move instruction for it, and adds that instruction to the path at
        /// the same index.
        /// </summary>
        private void MultiTeach() {
            RsMoveInstruction Instruction = null;

            // Try to add target and instruction for each path
            int pathIndex = 0;
            // Reading Instructions.Count on the first path only serves to raise an exception when
            // no session path is usable. Any exception ends tracking of the current session and
            // starts again with a SyncMoveOn through AddInstruction, so nothing is taught on that
            // call.
            try {
                RsPathProcedure p = MultiTeachPaths[pathIndex];
                int dummy = p.Instructions.Count;
            }
            catch (Exception) {
                MultiTeachFinish();
                AddInstruction(InstructionType.SyncMoveOn);
                return;
            }

            // Mechanisms are filtered exactly as in AddSyncMoveOn, and pathIndex moves forward
            // only for mechanisms that pass, which keeps each mechanism paired with the path
            // created for it.
            foreach (QualeLia.MultiMove.API.CKT_Kinematics mech in m_qualelia.KinematicsCollection )
            {
                if (!mech.Enabled)
                {
                    continue;
                }

                if ((mech.ParentMechanismAKS.MechanismType != MechanismType.RobotArm) &&
                    (mech.ParentMechanismAKS.MechanismType != MechanismType.RobotPositioningSystem))
                {
                    continue;
                }

                string moveInstruction;
                string templateInstruction;
                MotionType motionType;
                // Cartesian is the default when the instruction description lists neither point
                // kind.
                RsPointType pointType = RsPointType.CartesianPoint;
                try {
                    moveInstruction = mech.ParentMechanismAKS.Task.ActiveProcessDefinition.Name;
                    templateInstruction = mech.ParentMechanismAKS.Task.ActiveProcessDefinition.ActiveProcessTemplate.Name;
                    motionType = mech.ParentMechanismAKS.Task.ActiveProcessDefinition.ActiveProcessTemplate.ActiveMotionType;
                    RsProcessTemplate processTemplate = mech.ParentMechanismAKS.Task.ActiveProcessDefinition.ActiveProcessTemplate;
                    // The template for the active motion type names the instruction description
                    // whose parameters decide the point type.
                    string templateName = processTemplate.GetTemplate(processTemplate.ActiveMotionType).Name;
                    RsInstructionDescription instructionDescription = mech.ParentMechanismAKS.Task.InstructionDescriptions[templateName];
                    // Every parameter group is scanned, and the last Cartesian or tuple-point
                    // parameter found wins, so a description holding both ends with whichever
                    // comes later.
                    foreach (RsInstructionParameterGroup pg in instructionDescription.InstructionParameterGroups)
                    {
                        foreach (RsInstructionParameter ip in pg.InstructionParameters)
                        {
                            if ((ip.PointType == RsPointType.CartesianPoint) ||
                                (ip.PointType == RsPointType.TuppelPoint))
                            {
                                pointType = ip.PointType;
                            }
                        }
                    }
                }
                catch (System.NullReferenceException) // Task have no instruction.
                {
                    // These fallback values replace all four results, including a point type
                    // already set inside the try block, so the step becomes a Cartesian
                    // joint-motion Move with the Default template. Only NullReferenceException is
                    // handled; any other exception leaves the method.
                    moveInstruction = "Move";
                    templateInstruction = "Default";
                    motionType = MotionType.Joint;
                    pointType = RsPointType.CartesianPoint;
                }

                // Tuple-point instructions get a joint target built from axis values instead of a
                // robtarget placed in space.
                if (pointType == RsPointType.TuppelPoint)
                {
                    // Add a joint target
                    string targetName = txtMultiTeachTargetName.Text + SearchTools.FindFreeDataDeclarationIndex(mech.ParentMechanismAKS.Task, txtMultiTeachTargetName.Text);

                    // The name is the text box value followed by a free index from this task's
                    // data declarations, so it does not clash with existing data in that task.
                    RsJointTarget t = new RsJointTarget();
                    t.Name = targetName;
                    // The joint target is declared in the task and also recorded in
                    // multiTeachData, so MultiTeachClean can remove the declaration later.
                    mech.ParentMechanismAKS.Task.DataDeclarations.Add(t);
                    multiTeachData.Add(t,t);
            
                    RsTask task = mech.ParentMechanismAKS.Task;
                    RobotAxisValues rAxisValues = new RobotAxisValues();
				    // Robot axes come from the mechanism's current joint values restricted to its
				    // active joints, so the target reproduces the pose shown in the station.
				    RobotAxisValues.SetAxisValues(ref rAxisValues, mech.ParentMechanismAKS.GetJointValues(), mech.ParentMechanismAKS.GetActiveJoints());
                    t.SetRobotAxes(rAxisValues, true);

                    // If there is an external axis, create axis value object
                    ExternalAxisValues externalAxisJointValues = new ExternalAxisValues();
                    // External axis values are read from the task as a whole rather than from this
                    // mechanism.
                    ExternalAxisValues.SetAxisValues(ref externalAxisJointValues, task.GetExternalAxisJointValues());
                    t.SetExternalAxes(externalAxisJointValues, true);

                    // This constructor takes only the target name, with no motion type, work
                    // object or tool.
                    Instruction = new RsMoveInstruction(task,moveInstruction, templateInstruction, t.Name);
                    multiTeachData.Add(Instruction,Instruction);
                }
                else // We use cartesian move_instruction
                {
                    // Add the target
                    string targetName = txtMultiTeachTargetName.Text + SearchTools.FindFreeDataDeclarationIndex(mech.ParentMechanismAKS.Task, txtMultiTeachTargetName.Text);

                    // The robtarget declaration is created first; the RsTarget then wraps it in
                    // the task's active work object.
                    RsRobTarget rTarget = new RsRobTarget();
                    rTarget.Name = targetName;
                    mech.ParentMechanismAKS.Task.DataDeclarations.Add(rTarget);

                    RsTarget t = new RsTarget(mech.ParentMechanismAKS.Task.ActiveWorkObject, rTarget);
                    // Copying the global matrix of the active tool frame places the target exactly
                    // at the current tool position.
                    t.Transform.GlobalMatrix = mech.ParentMechanismAKS.Task.ActiveTool.Frame.GlobalMatrix;
                    t.Name = targetName;
                    mech.ParentMechanismAKS.Task.Targets.Add(t);

                    // Set the configuration data for the target
                    t.RobTarget.ConfigurationData = mech.ParentMechanismAKS.GetConfiguration();
                    // Only the RsTarget is recorded; MultiTeachClean reaches the robtarget
                    // declaration through its RobTarget property.
                    multiTeachData.Add(t,t);

                    // Add a new move instruction
                    RsTask task = mech.ParentMechanismAKS.Task;
                    // The station's active task is switched to this mechanism's task before the
                    // instruction is built. It is not switched back, so after a step the active
                    // task is that of the last qualifying mechanism.
                    Station station=(Station) Project.ActiveProject;
                    station.ActiveTask=task;
                    string workObjName = mech.ParentMechanismAKS.Task.ActiveWorkObject.Name;
                    string toolName = mech.ParentMechanismAKS.Task.ActiveTool.Name;

                    // The Cartesian instruction names the work object and tool that are active at
                    // teach time, next to the new target.
                    Instruction = new RsMoveInstruction(task, moveInstruction, templateInstruction, motionType, workObjName, t.Name, toolName);
                    multiTeachData.Add(Instruction,Instruction);
                }

                // The sync entry chosen in the combo box decides whether the move instructions
                // carry an ID argument.
                MultiTeachInst inst = (MultiTeachInst)multiTeachInstructions[cmbSyncInstruction.Text];

                if (inst.addID) {
                    // Set the ID argument
                    Instruction.InstructionArguments["ID"].Value = (currentID + (int)numMultiTeachIDStepRate.Value).ToString();
                    Instruction.InstructionArguments["ID"].Enabled = true;
                }

                // The first move instruction always have CONC = false.
                Instruction.InstructionArguments["CONC"].Enabled = false;

                // Add the instruction
                MultiTeachPaths[pathIndex].Instructions.Add(Instruction);

                // Get the next path in the correct object tree
                pathIndex++;
            }

			// Prepare for the next ID
            currentID +=  (int)numMultiTeachIDStepRate.Value;
        }

        /// <summary>
        /// Asks the user whether to delete everything created in the session. On Yes it first
        /// unsubscribes the removal handler, so its own deletions do not reenter
        /// ActiveProject_ProjectObjectRemoved, then removes each recorded object from its parent
        /// according to its type. MultiTeachFinish runs whatever the answer, so on No the objects
        /// stay in the station but are no longer tracked.
        /// </summary>
        private void MultiTeachClean() {
            DialogResult dr = MessageBox.Show(m_Resource.GetString("MULTITEACH_MESSAGE_REMOVE"),
                                                m_Resource.GetString("MULTITEACH_MESSAGE_REMOVE_HEADER"),
                                                MessageBoxButtons.YesNo);
            if (dr == DialogResult.Yes) {
                Project.ActiveProject.ProjectObjectRemoved -= new ProjectObjectRemovedEventHandler(ActiveProject_ProjectObjectRemoved);
                // Each type branch works on its own; a failure on one object is swallowed and the
                // loop goes on with the next.
                foreach (object o in multiTeachData.Values) {
                    if ( o is RsPathProcedure ) {                
                        try {
                            RsPathProcedure p = o as RsPathProcedure;
                            RsTask t = p.Parent as RsTask;
                            t.PathProcedures.Remove(p);
                        } catch {
                            // Fail silently, we don't want the user to recieve a 100 error mesages here :-)
                        }
                        continue;
                    }

                    if ( o is RsJointTarget ) {
                        try {
                            RsJointTarget jt = o as RsJointTarget;
                            RsTask t = jt.Parent as RsTask;
                            t.DataDeclarations.Remove(jt);
                        } catch {
                            // Fail silently, we don't want the user to recieve a 100 error mesages here :-)
                        }
                        continue;
                    }
        
                    // A Cartesian target involves two objects, the robtarget declaration and the
                    // target itself, and both are removed.
                    if ( o is RsTarget ) {
                        try {
                            RsTarget rt = o as RsTarget;
                            RsTask t = rt.Parent as RsTask;
                            t.DataDeclarations.Remove(rt.RobTarget);
                            t.Targets.Remove(rt);
                        } catch {
                            // Fail silently, we don't want the user to recieve a 100 error mesages here :-)
                        }
                        continue;
                    }
                
                    if ( o is RsMoveInstruction ) {
                        try {
                            RsMoveInstruction instruction = o as RsMoveInstruction;
                            RsPathProcedure path = instruction.Parent as RsPathProcedure;
                            path.Instructions.Remove(instruction);
                        } catch {
                            // Fail silently, we don't want the user to recieve a 100 error mesages here :-)
                        }
                        continue;
                    }

                    if ( o is RsActionInstruction ) {
                        try {
                            RsActionInstruction instruction = o as RsActionInstruction;
                            RsPathProcedure path = instruction.Parent as RsPathProcedure;
                            path.Instructions.Remove(instruction);
                        } catch {
                            // Fail silently, we don't want the user to recieve a 100 error mesages here :-)
                        }
                    }
                }
            }

            MultiTeachFinish();
        }

        /// <summary>
        /// Ends tracking of the session without deleting anything. It clears the selection made in
        /// AddSyncMoveOn, stops listening for project removals, forgets the recorded objects, and
        /// returns the buttons, the SyncMoveOnAdded flag and the first bar group to their start
        /// state.
        /// </summary>
        private void MultiTeachFinish() {
            Selection.SelectedObjects.Clear();
            Project.ActiveProject.ProjectObjectRemoved -= new ProjectObjectRemovedEventHandler(ActiveProject_ProjectObjectRemoved);

            // Clear the internal memory structures
            multiTeachData.Clear();

            // Restore the button text
            btnMultiTeach.Text = m_Resource.GetString("BROWSER_MULTITEACH_STEP2_BUTTONTEACHNEW");
            btnMultiTeachDone.Enabled = false;
            SyncMoveOnAdded = false;
            barMultiTeach.Groups[0].Enabled = true;
        }
        
		/// <summary>
		/// Closes each session path. The last instruction's Zone is set to fine, so the final
		/// taught point is a stop point, then a SyncMoveOff instruction that uses a new SyncIdent
		/// constant is appended.
		/// </summary>
		private void AddSyncMoveOff() {
            RsActionInstruction Instruction = null;
            int pathIndex = 0;
            // One name is chosen for the whole system, so each task gets its own constant
            // declaration with the same identifier, which is what pairs the tasks' SyncMoveOff
            // calls.
            string syncName = txtSyncIdent.Text + SearchTools.FindFreeDataDeclarationIndex(CurrentSystem,txtSyncIdent.Text);
            MultiTeachInst inst = (MultiTeachInst)multiTeachInstructions[cmbSyncInstruction.Text];

            // Add SyncMoveOff instruction
            foreach (QualeLia.MultiMove.API.CKT_Kinematics mech in m_qualelia.KinematicsCollection)
			{
                if (!mech.Enabled)
                {
                    continue;
                }

                // This is the same type filter as in MultiTeach, plus a skip when the chosen sync
                // entry has an empty off instruction. That test does not depend on the mechanism,
                // so either every path gets a SyncMoveOff or none does.
                if (((mech.ParentMechanismAKS.MechanismType != MechanismType.RobotArm) &&
                    (mech.ParentMechanismAKS.MechanismType != MechanismType.RobotPositioningSystem)) ||
                    (inst.offInstruction.Length == 0))
                {
                    continue;
                }

                RsGenericDataDeclaration syncIdent = new RsGenericDataDeclaration(syncName,"SyncIdent");
                syncIdent.StorageType = RapidStorageType.Constant;
                mech.ParentMechanismAKS.Task.DataDeclarations.Add(syncIdent);

                // Requires the path's last instruction to have a Zone argument, as the move
                // instructions added by MultiTeach do.
                MultiTeachPaths[pathIndex].Instructions[MultiTeachPaths[pathIndex].Instructions.Count - 1].InstructionArguments["Zone"].Value = "fine";

                // Add instruction and populate it!
                Instruction = new RsActionInstruction(mech.ParentMechanismAKS.Task,"SyncMoveOff", "Default");
                Instruction.InstructionArguments[0].Value = syncIdent.Name;

                MultiTeachPaths[pathIndex].Instructions.Add(Instruction);
                // Recorded so that MultiTeachClean and the removal handler also cover the closing
                // instruction.
                multiTeachData.Add(Instruction,Instruction);

                // Get the next path in the correct object tree
                pathIndex++;
            }
        }

        /// <summary>
        /// Starts a session in two passes after resetting the record of created objects. The first
        /// pass collects the names of all qualifying tasks. The second gives each of those tasks a
        /// new path holding a SyncIdent constant, a shared task list and the chosen sync-on
        /// instruction as its first entry.
        /// </summary>
        private void AddSyncMoveOn()
        {
            RsActionInstruction Instruction = null;

            // Clear the multiTeachData hashtable!
            multiTeachData.Clear();
			// MultiTeachFinish clears this flag again. Below, currentID is set one step under the
			// start ID, because MultiTeach adds the step rate before writing each ID.
			SyncMoveOnAdded = true;

		    // Prepare the first ID
            currentID = (int)numMultiTeachStartID.Value - (int)numMultiTeachIDStepRate.Value;

			// Get a free data name
            string syncName=txtSyncIdent.Text + SearchTools.FindFreeDataDeclarationIndex(CurrentSystem,txtSyncIdent.Text);
            // Both names are picked once from the whole system, so every task shares the same
            // SyncIdent and task-list identifiers.
            string taskArrayName = txtTaskArray.Text + SearchTools.FindFreeDataDeclarationIndex(CurrentSystem,txtTaskArray.Text);

            ArrayList activeTasks = new ArrayList();

            // This pass only gathers task names, so the task-list string is complete before any
            // task's declaration is written.
            foreach(QualeLia.MultiMove.API.CKT_Kinematics mech in m_qualelia.KinematicsCollection)
            {
                if (!mech.Enabled)
                {
                    continue;                
                }

                if ((mech.ParentMechanismAKS.MechanismType == MechanismType.RobotArm) ||
                    (mech.ParentMechanismAKS.MechanismType == MechanismType.RobotPositioningSystem)) 
                {
                    activeTasks.Add(mech.ParentMechanismAKS.Task.Name);
                }
            }

			// Build the Tasks-data
            string TasksData = DataTools.BuildTasksData(activeTasks);

            int pathIndex = 0;
            foreach (QualeLia.MultiMove.API.CKT_Kinematics mech in m_qualelia.KinematicsCollection)
            {
                if (!mech.Enabled)
                {
                    continue;
                }

                if ((mech.ParentMechanismAKS.MechanismType != MechanismType.RobotArm) &&
                    (mech.ParentMechanismAKS.MechanismType != MechanismType.RobotPositioningSystem))
                {
                    continue;
                }

                // Add the path
                string pathName = txtMultiTeachPathName.Text + SearchTools.FindFreePathIndex(mech.ParentMechanismAKS.Task,txtMultiTeachPathName.Text);
                RsPathProcedure p = new RsPathProcedure(pathName);
                // The path is stored at pathIndex in MultiTeachPaths, and together with its task
                // in multiTeachInfo, for the later teach and close calls.
                MultiTeachPaths[pathIndex] = p;
                multiTeachInfo[pathIndex].task = mech.ParentMechanismAKS.Task;
                multiTeachInfo[pathIndex].path = p;
                mech.ParentMechanismAKS.Task.PathProcedures.Add(p);

                // Select the path to give the user a chance to look at it, later
                Selection.SelectedObjects.Add(p);
                // The new path is selected and also recorded, so it is removed by MultiTeachClean
                // and watched by the removal handler.
                multiTeachData.Add(p,p);

                // Add the SyncIdent Data
                RsGenericDataDeclaration syncIdent = new RsGenericDataDeclaration(syncName, "SyncIdent");
                syncIdent.StorageType = RapidStorageType.Constant;
                mech.ParentMechanismAKS.Task.DataDeclarations.Add(syncIdent);

                // Add the taskList as Persistent (if not already added for other tasks)
                RsGenericDataDeclaration taskNamesData = DataTools.SearchTaskList(mech.ParentMechanismAKS.Task, TasksData);

                // An existing task list whose content matches TasksData is reused. Otherwise a
                // persistent Tasks array is declared, sized to the number of active tasks, for
                // example three entries for three qualifying mechanisms.
                if (taskNamesData == null) {
                    taskNamesData = new RsGenericDataDeclaration(taskArrayName,"Tasks", new int[]{activeTasks.Count});
                    taskNamesData.StorageType = RapidStorageType.Persistent;
                    taskNamesData.InitialExpression = TasksData;
                    mech.ParentMechanismAKS.Task.DataDeclarations.Add(taskNamesData);
                }

                // Get the instruction
                MultiTeachInst inst = (MultiTeachInst)multiTeachInstructions[cmbSyncInstruction.Text];
                // The on instruction comes from the chosen sync entry; argument 0 receives the
                // SyncIdent name and argument 1 the task-list name.
                Instruction = new RsActionInstruction(mech.ParentMechanismAKS.Task, inst.onInstruction, "Default");
                Instruction.InstructionArguments[0].Value = syncIdent.Name;
                Instruction.InstructionArguments[1].Value = taskNamesData.Name;
                p.Instructions.Add(Instruction);
      
                // Add the instruction to the list managed by this add-in
                multiTeachData.Add(Instruction,Instruction);

                // Get the next path in the correct object tree
                pathIndex++;
            }
        }

        /// <summary>
        /// Reacts when the user deletes, during a session, a recorded path, action instruction,
        /// move instruction or target. The object is first dropped from the record, so
        /// MultiTeachClean does not try to delete it again, and then the rest of the session is
        /// offered for removal. Other removed objects, joint targets among them, are ignored.
        /// </summary>
        private void ActiveProject_ProjectObjectRemoved(object sender, ProjectObjectRemovedEventArgs e)
		{
			// Inside MultiTeach, the user deletes something from the project.
			if ((e.RemovedObject is RsPathProcedure) && (multiTeachData.Contains(e.RemovedObject as RsPathProcedure))) {
				multiTeachData.Remove(e.RemovedObject as RsPathProcedure);
				MultiTeachClean();
				return;
			}
		
			if ((e.RemovedObject is RsActionInstruction) && (multiTeachData.Contains(e.RemovedObject as RsActionInstruction))) {
				multiTeachData.Remove(e.RemovedObject as RsActionInstruction);
				MultiTeachClean();
				return;
			}
		
			if ((e.RemovedObject is RsMoveInstruction) && (multiTeachData.Contains(e.RemovedObject as RsMoveInstruction))) {
				multiTeachData.Remove(e.RemovedObject as RsMoveInstruction);
				MultiTeachClean();
				return;
			}

			if ((e.RemovedObject is RsTarget) && (multiTeachData.ContainsKey(e.RemovedObject as RsTarget))) {
				multiTeachData.Remove(e.RemovedObject as RsTarget);
				MultiTeachClean();
				return;
			}
		}

		/// <summary>
		/// Each tool entry other than Config and Compare disposes the panels currently in uebTools
		/// and docks a new one at the bottom, sized to the container's width.
		/// </summary>
		private void ultraExplorerBar2_ItemClick(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e) {
			// Determine what item was clicked and act accordingly
			
			switch (e.Item.Key) 
			{
                //Sets up the system
				case "Config":
					SetupSystem setup = new SetupSystem(CurrentSystem);
                    setup.ShowDialog(UIEnvironment.MainWindow);
                    // After the setup dialog closes, the system is selected again by the file name
                    // of its path, and the first bar group is selected.
                    SystemSelected(System.IO.Path.GetFileName(CurrentSystem.SystemPath));
                    MultiMove_Explorerbar.Groups[0].Selected = true;
					break;
                //Analyzes the system
				case "Compare":
					AnalyzeDialog analyzeDialog = new AnalyzeDialog(CurrentSystem);
                    
					analyzeDialog.ShowDialog(UIEnvironment.MainWindow);
					break;
                //Recalculates the ID's of robots paths according to a chosen stepping
                case "Recalculate":
					foreach (UserControl cc in uebTools.Controls){
						cc.Dispose();
					}
					RecalculateID recID = new RecalculateID();
					recID.Dock = DockStyle.Bottom;
					uebTools.Controls.Add(recID);
					recID.Width=uebTools.Width;
					break;
                //Converts paths
				case "MakeMulti":
					foreach (UserControl cc in uebTools.Controls){
						cc.Dispose();
					}
					ConvertPath convertPath = new ConvertPath();
					convertPath.Dock = DockStyle.Bottom;
					uebTools.Controls.Add(convertPath);
					convertPath.Width=uebTools.Width;
					break;
                //Creates a new taskList RAPID declaration
                case "CreateTaskList":
                    foreach (UserControl cc in uebTools.Controls)
                    {
                        cc.Dispose();
                    }
                    CreateTaskList createTaskList = new CreateTaskList(CurrentSystem);
                    createTaskList.Dock = DockStyle.Bottom;
                    uebTools.Controls.Add(createTaskList);
                    createTaskList.Width = uebTools.Width;
                    break;
                //Creates a new syncident variable
                case "CreateSyncIdent":
                    foreach (UserControl cc in uebTools.Controls)
                    {
                        cc.Dispose();
                    }
                    CreateSyncIdent csyncIdent = new CreateSyncIdent(CurrentSystem);
                    csyncIdent.Dock = DockStyle.Bottom;
                    uebTools.Controls.Add(csyncIdent);
                    csyncIdent.Width = uebTools.Width;
                    break;
			}
		}
		
		/// <summary>
		/// Moves the mechanisms to the start position, with the chosen one locked, inside one undo
		/// step. A false result shows a red status and logs an error. Any exception, including one
		/// raised when nothing is selected, is logged and rolls the step back, and EndUndoStep runs
		/// in every case.
		/// </summary>
		private void btnSetStartPosition_Click(object sender, System.EventArgs e)
		{
			Project.UndoContext.BeginUndoStep(m_Resource.GetString("TXT_HEADER_STARTPOSITION"));
			try {

				if (cmbLockMechanism.SelectedItem.ToString().Length != 0)
				{
					if (!StartPosition.JumpToLocked(m_qualelia.KinematicsCollection,cmbLockMechanism.SelectedItem.ToString()))
						// Update the status text
					{
						lblPathStatus.Appearance.Image = multiTeachImageList.Images[(int)imageIDs.idIconRed];
						lblPathStatus.Text = m_Resource.GetString("ERROR_JUMPTO_TARGET");
						Logger.AddMessage( new LogMessage(m_Resource.GetString("ERROR_JUMPTO_TARGET"), LogMessageSeverity.Error));
					}
				}
			}
			catch {
				Logger.AddMessage( new LogMessage(m_Resource.GetString("ERROR_JUMPTO_TARGET"), LogMessageSeverity.Error));
				Project.UndoContext.CancelUndoStep(CancelUndoStepType.Rollback);
			}
			finally {
				Project.UndoContext.EndUndoStep();
			}
		}

		/// <summary>
		/// The list is rebuilt each time it opens, using the same enabled-and-type filter as the
		/// teach methods, so it reflects which mechanisms are enabled at that moment.
		/// </summary>
		private void cmbLockMechanism_BeforeDropDown(object sender, System.ComponentModel.CancelEventArgs e)
		{
			cmbLockMechanism.Items.Clear();
			foreach (QualeLia.MultiMove.API.CKT_Kinematics mech in m_qualelia.KinematicsCollection)
			{
				if (!mech.Enabled)
				{
					continue;
				}

				if ((mech.ParentMechanismAKS.MechanismType == MechanismType.RobotArm) ||
					(mech.ParentMechanismAKS.MechanismType == MechanismType.RobotPositioningSystem))
				{
					cmbLockMechanism.Items.Add(mech.ParentMechanismAKS.Name);
				} 
			} // Mechanisms
		}

		/// <summary>
		/// A non-empty choice enables the start-position button and highlights the mechanism, and
		/// any exception from these steps is swallowed. An empty choice leaves the button as it
		/// was.
		/// </summary>
		private void cmbLockMechanism_SelectionChanged(object sender, System.EventArgs e)
		{
			try 
			{
				if (cmbLockMechanism.Text.Length != 0)
				{
					btnSetStartPosition.Enabled = true;
					//higlight selected Mechanism in 3D view				
					MechanismTools.HighLightMechanism(cmbLockMechanism.Text);
				}
			}
			catch{}
		}

        /// <summary>
        /// Builds a flat list of group and item entries describing a failed calculation and stores
        /// it under errNo. It starts with a failing-target group whose task, path and target come
        /// from result[0], then adds one group per result naming its mechanism, with one item per
        /// joint outside its limits. The result collection must hold at least one entry.
        /// </summary>
        private void BuildErrorMessage(int errNo, QualeLia.MultiMove.API.CKT_ResultsCollection result)
        {
            ErrorMessage error;
            ArrayList errorMessages = new ArrayList();

            errorMessages.Clear();
			
            // ErrorMessage is a value type here, so each Add boxes a copy, and reusing the same
            // local for every entry does not change entries already added.
            error.Group = GroupType.Group;
            error.Text = m_Resource.GetString("ERROR_FAILING_TARGET");
            errorMessages.Add(error);
            
            error.Group = GroupType.Item;
            error.Text = m_Resource.GetString("STRING_TASK") + result[0].ParentKinematics.ParentMechanismAKS.Task.Name;
            errorMessages.Add(error);
            error.Group = GroupType.Item;
            error.Text = m_Resource.GetString("STRING_PATH") + result[0].NameRsPathProcedure;
            errorMessages.Add(error);
            error.Group = GroupType.Item;
            error.Text = m_Resource.GetString("STRING_TARGET") + result[0].NameRsTarget;
            errorMessages.Add(error);
            
            for (int  n = 0;  n < result.Count; n++) {
                double[] jointMax;
                double[] jointMin;

                // Only the first joint solution of each result is checked.
                double[] jointValues = result[n].JointValues[0];

                result[n].ParentKinematics.ParentMechanismAKS.GetJointLimits(out jointMin, out jointMax);
                
                error.Group = GroupType.Group;
                error.Text = result[n].ParentKinematics.ParentMechanismAKS.Name;
                errorMessages.Add(error);

                for (int k = 0; k < jointValues.Length; k++) {
                    // The limit tests are strict, so a value equal to a limit passes. Joint
                    // numbers are shown one-based, so index 2 is reported as joint 3.
                    if ((jointValues[k] > jointMax[k]) || (jointValues[k] < jointMin[k])) {                        
                        error.Group = GroupType.Item;
                        error.Text = m_Resource.GetString("STRING_JOINT") + (k + 1).ToString();
                        errorMessages.Add(error);
                    }
                } //for all joints
            } //for all targets
            // errNo is the key that Logger_LogMessageActivated matches against a log message's
            // SequenceNumber.
            this.errorMessages.Add(errNo, errorMessages);
        }

        /// <summary>
        /// Opens a dialog only when the activated log message has a stored report. Group entries go
        /// to AddGroup and all others to AddGroupItem, in the order BuildErrorMessage added them.
        /// </summary>
        private void Logger_LogMessageActivated(object sender, EventArgs e)
        {
            LogMessage msg = sender as LogMessage;

            if (errorMessages.ContainsKey(msg.SequenceNumber)) {
                ArrayList eList =(ArrayList)errorMessages[msg.SequenceNumber];

                MessageWindow msgWindow = new MessageWindow();

                msgWindow.Text = m_Resource.GetString("CALCUALTION_FAILED_HEADER");
                msgWindow.Header = m_Resource.GetString("CALCUALTION_FAILED_HEADER");
                msgWindow.DescriptionHeader = messageDescription;

                foreach (ErrorMessage eMessage in eList) { 
                    if (eMessage.Group == GroupType.Group) {
                        msgWindow.AddGroup(eMessage.Text);
                    } else {
                        msgWindow.AddGroupItem(eMessage.Text);
                    }
                }
                msgWindow.ShowDialog(UIEnvironment.MainWindow);
            }
        }

		private void dockWindowsManager_PaneActivate(object sender, Infragistics.Win.UltraWinDock.ControlPaneEventArgs e)
		{
			// Activating any pane of the dock manager sets the context help to the MultiMove test
			// topic.
			HelpContext.ContextHelpID = HelpContext.ContextHelp.MultiMoveTest;
		}
    }
}
