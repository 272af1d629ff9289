/*
 * Drives the MultiMove control's tool tolerance and tool offset grids, the play, step and
 * fast-wind buttons, the toolbar commands for start positions, loop closing and calculation, the
 * multi-teach instruction loading, and the enabling of mechanisms and paths. Grid rebuilds set
 * GridsUnderUpdate so the cell-edit handlers ignore rows written by code, while user edits write
 * straight back into the selected kinematic's tolerances or ToolOffset. Playback and calculation
 * run through the m_Play, m_Status and m_Perform timers, with Paused, RunForward and
 * ReCalculationNeeded recording the state between clicks. Before a calculation, CheckPosition
 * compares the current joints with closeLoopPosition, and the user can restore the positions saved
 * in mechPositionList.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using QualeLia.MultiMove.API;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinExplorerBar;
using DRAVEVIOInternal.GUISupport;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace DRAVEVIO.Robotics.RobotStudio.Addins.MultiMove
{
	public partial class MultiMoveControl : System.Windows.Forms.UserControl
	{

		/// <summary>
		/// Rebuilds the tolerance grid for the robot picked in the combo, with one row per pose
		/// string, taken from the ToolTolerance array stored for that kinematic in m_Tolerances.
		/// </summary>
		private void cmbToolToleranceRobots_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			string[] pose_strings = GetPoseStrings(false);
			// Set before the rows are cleared and added so the grid's edit handlers skip these
			// programmatic changes.
			GridsUnderUpdate = true;
			// Deletes the first row until none are left; Delete(false) removes each row without a
			// confirmation prompt.
			while(grdToolTolerance.Rows.Count >0)
				grdToolTolerance.Rows[0].Delete(false);
			CKT_Kinematics kinematic = MechanismTools.GetKinematic(m_qualelia.KinematicsCollection, cmbToolToleranceRobots.SelectedItem.ToString());
			MechanismTools.HighLightMechanism(cmbToolToleranceRobots.SelectedItem.ToString());
			grdToolTolerance.DisplayLayout.Bands[0].Header.Caption = kinematic.NameAKS;
			Infragistics.Win.UltraWinGrid.UltraGridRow NewRow;
			ToolTolerance[] ToolToleranceArray;
			ToolToleranceArray = (ToolTolerance[])m_Tolerances[kinematic];
			// Grid row i shows array element i+3, so the first three array entries never appear
			// here; the array must hold at least pose_strings.Length + 3 entries.
			for(int i=0; i <pose_strings.Length;i++)
			{						
				NewRow = grdToolTolerance.DisplayLayout.Bands[0].AddNew();
				// A nonzero weight marks the row as active: ticked and highlighted yellow. A zero
				// weight gives an unticked white row.
				if(ToolToleranceArray[i+3].ToleranceWeight !=0)
				{
					NewRow.Cells[0].Value = true;
					NewRow.Cells[1].Appearance.BackColor = Color.Yellow;
					NewRow.Cells[2].Appearance.BackColor = Color.Yellow;
					NewRow.Cells[3].Appearance.BackColor = Color.Yellow;
				}
				else
				{
					NewRow.Cells[0].Value = false;
					NewRow.Cells[1].Appearance.BackColor = Color.White;
					NewRow.Cells[2].Appearance.BackColor = Color.White;
					NewRow.Cells[3].Appearance.BackColor = Color.White;
				}
				NewRow.Cells[1].Value = pose_strings[i];
				// The tolerance is stored in SI and shown in the active angle unit.
				NewRow.Cells[2].Value = Quantity.Angle.ActiveMeasuringUnit.ConvertFromSI(ToolToleranceArray[i+3].ToleranceValue);
				// Weight times ValueToPercentage gives the percentage column; for example, a
				// weight of 0.5 with a factor of 100 would show 50.
				NewRow.Cells[3].Value = ToolToleranceArray[i+3].ToleranceWeight * ValueToPercentage;
			}
			GridsUnderUpdate = false;	
		}

		/// <summary>
		/// Fills the tool offset grid with six fixed rows for the chosen robot: rows 0 to 2 are the
		/// x, y and z translation of ToolOffset, and rows 3 to 5 are its ZYX Euler angles.
		/// grdToolOffset_AfterCellUpdate relies on exactly this row order.
		/// </summary>
		private void cmbToolOffsetRobots_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			GridsUnderUpdate = true;
			string[] pose_strings = GetPoseStrings(true);
			while(grdToolOffset.Rows.Count >0)
				grdToolOffset.Rows[0].Delete(false);
			Infragistics.Win.UltraWinGrid.UltraGridRow NewRow;
			CKT_Kinematics kinematic = MechanismTools.GetKinematic(m_qualelia.KinematicsCollection, cmbToolOffsetRobots.SelectedItem.ToString());
			MechanismTools.HighLightMechanism(cmbToolOffsetRobots.SelectedItem.ToString());
			grdToolOffset.DisplayLayout.Bands[0].Header.Caption = kinematic.NameAKS;
			Matrix4 ToolFrame = kinematic.ToolOffset;
			Vector3 euler = ToolFrame.EulerZYX;
			NewRow = grdToolOffset.DisplayLayout.Bands[0].AddNew();
			// Each row is ticked and yellow when its component is nonzero, and unticked and white
			// when it is exactly zero.
			if(ToolFrame.t.x!=0)
			{
				NewRow.Cells[0].Value = true;
				NewRow.Cells[1].Appearance.BackColor = Color.Yellow;
				NewRow.Cells[2].Appearance.BackColor = Color.Yellow;
			}
			else
			{
				NewRow.Cells[0].Value = false;
				NewRow.Cells[1].Appearance.BackColor = Color.White;
				NewRow.Cells[2].Appearance.BackColor = Color.White;
			}
			NewRow.Cells[1].Value = pose_strings[0];
			// The translation is shown negated in the active length unit; for example, with
			// millimetres active, t.x = 0.1 m appears as -100. grdToolOffset_AfterCellUpdate
			// negates again, so a value survives a round trip.
			NewRow.Cells[2].Value = Quantity.Length.ActiveMeasuringUnit.ConvertFromSI(-ToolFrame.t.x); 
			NewRow = grdToolOffset.DisplayLayout.Bands[0].AddNew();
			if(ToolFrame.t.y!=0)
			{
				NewRow.Cells[0].Value = true;
				NewRow.Cells[1].Appearance.BackColor = Color.Yellow;
				NewRow.Cells[2].Appearance.BackColor = Color.Yellow;
			}
			else
			{
				NewRow.Cells[0].Value = false;
				NewRow.Cells[1].Appearance.BackColor = Color.White;
				NewRow.Cells[2].Appearance.BackColor = Color.White;
			}
			NewRow.Cells[1].Value = pose_strings[1];
			NewRow.Cells[2].Value = Quantity.Length.ActiveMeasuringUnit.ConvertFromSI(-ToolFrame.t.y);
			NewRow = grdToolOffset.DisplayLayout.Bands[0].AddNew();
			if(ToolFrame.t.z!=0)
			{
				NewRow.Cells[0].Value = true;
				NewRow.Cells[1].Appearance.BackColor = Color.Yellow;
				NewRow.Cells[2].Appearance.BackColor = Color.Yellow;
			}	
			else
			{
				NewRow.Cells[0].Value = false;
				NewRow.Cells[1].Appearance.BackColor = Color.White;
				NewRow.Cells[2].Appearance.BackColor = Color.White;
			}
			NewRow.Cells[1].Value = pose_strings[2];
			NewRow.Cells[2].Value = Quantity.Length.ActiveMeasuringUnit.ConvertFromSI(-ToolFrame.t.z);
			NewRow = grdToolOffset.DisplayLayout.Bands[0].AddNew();
			if(euler.x!=0)
			{
				NewRow.Cells[0].Value = true;
				NewRow.Cells[1].Appearance.BackColor = Color.Yellow;
				NewRow.Cells[2].Appearance.BackColor = Color.Yellow;
			}
			else
			{
				NewRow.Cells[0].Value = false;
				NewRow.Cells[1].Appearance.BackColor = Color.White;
				NewRow.Cells[2].Appearance.BackColor = Color.White;
			}
			NewRow.Cells[1].Value = pose_strings[3];
			// Angles are shown without negation, only converted from SI radians to the active
			// angle unit.
			NewRow.Cells[2].Value = Quantity.Angle.ActiveMeasuringUnit.ConvertFromSI(euler.x);
			NewRow = grdToolOffset.DisplayLayout.Bands[0].AddNew();
			if(euler.y!=0)
			{
				NewRow.Cells[0].Value = true;
				NewRow.Cells[1].Appearance.BackColor = Color.Yellow;
				NewRow.Cells[2].Appearance.BackColor = Color.Yellow;
			}	
			else
			{
				NewRow.Cells[0].Value = false;
				NewRow.Cells[1].Appearance.BackColor = Color.White;
				NewRow.Cells[2].Appearance.BackColor = Color.White;
			}
			NewRow.Cells[1].Value = pose_strings[4];
			NewRow.Cells[2].Value = Quantity.Angle.ActiveMeasuringUnit.ConvertFromSI(euler.y);
			NewRow = grdToolOffset.DisplayLayout.Bands[0].AddNew();
			if(euler.z!=0)
			{
				NewRow.Cells[0].Value = true;
				NewRow.Cells[1].Appearance.BackColor = Color.Yellow;
				NewRow.Cells[2].Appearance.BackColor = Color.Yellow;
			}	
			else
			{
				NewRow.Cells[0].Value = false;
				NewRow.Cells[1].Appearance.BackColor = Color.White;
				NewRow.Cells[2].Appearance.BackColor = Color.White;
			}
			NewRow.Cells[1].Value = pose_strings[5];
			NewRow.Cells[2].Value = Quantity.Angle.ActiveMeasuringUnit.ConvertFromSI(euler.z);
			GridsUnderUpdate = false;
		}

		/// <summary>
		/// Writes a user edit of the offset grid back into the selected kinematic's ToolOffset. The
		/// row index picks the component, using the same order that
		/// cmbToolOffsetRobots_SelectionChangeCommitted fills.
		/// </summary>
		private void grdToolOffset_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			try
			{
				// Skipped while the grid is being rebuilt; otherwise each filled cell would
				// rewrite the frame.
				if(!GridsUnderUpdate)
				{
					CKT_Kinematics kinematic = MechanismTools.GetKinematic(m_qualelia.KinematicsCollection, cmbToolOffsetRobots.SelectedItem.ToString());
					Matrix4 ToolFrame = kinematic.ToolOffset;
					Vector3 euler = ToolFrame.EulerZYX;
					// The value column must hold a double. Any other content makes the cast throw,
					// which the catch below logs.
					double value = (double)e.Cell.Row.Cells[2].Value;
					switch(e.Cell.Row.Index)
					{
					case 0:
						// The translation rows negate back before converting to SI, the reverse of
						// the display: -100 with millimetres active becomes 0.1 m.
						ToolFrame.t.x= Quantity.Length.ActiveMeasuringUnit.ConvertToSI(-value);
						break;
					case 1:
						ToolFrame.t.y= Quantity.Length.ActiveMeasuringUnit.ConvertToSI(-value);
						break;
					case 2:
						ToolFrame.t.z= Quantity.Length.ActiveMeasuringUnit.ConvertToSI(-value);
						break;
					case 3:
						euler.x = Quantity.Angle.ActiveMeasuringUnit.ConvertToSI(value);
						break;
					case 4:
						euler.y = Quantity.Angle.ActiveMeasuringUnit.ConvertToSI(value);
						break;
					case 5:
						euler.z = Quantity.Angle.ActiveMeasuringUnit.ConvertToSI(value);
						break;
					}
					// The Euler angles are written back even when only a translation row changed.
					// The whole frame is then assigned to ToolOffset so the edit reaches the
					// kinematic. A row index above 5 changes no component but still reassigns the
					// frame.
					ToolFrame.EulerZYX = euler;
					kinematic.ToolOffset = ToolFrame;
				}
			}
			catch(Exception exc)
			{
				Logger.AddMessage(new LogMessage(exc.Message, LogMessageSeverity.Error));
			}
		}

		/// <summary>
		/// Handles clicks on the tick column of the offset grid. Ticking highlights the row;
		/// unticking clears it to white and zeroes its value.
		/// </summary>
		private void grdToolOffset_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			CKT_Kinematics kinematic = MechanismTools.GetKinematic(m_qualelia.KinematicsCollection, cmbToolOffsetRobots.SelectedItem.ToString());
			try
			{
				if(!GridsUnderUpdate)
				{			
					// Only the first column, the checkbox, is handled here; other cells are left
					// to grdToolOffset_AfterCellUpdate.
					if (e.Cell.Column.Index == 0)
					{
						// The checkbox state is read from the cell text, so this branch runs only
						// when the text is exactly "True".
						if (e.Cell.Text == "True")
						{						
							e.Cell.Row.Cells[1].Appearance.BackColor = Color.Yellow;
							e.Cell.Row.Cells[2].Appearance.BackColor = Color.Yellow;
							kinematic.EnabledTolerance = true;
						}
						else
						{
							// EnabledTolerance is a single flag on the kinematic, so ticking or
							// unticking any row sets it for the whole kinematic.
							kinematic.EnabledTolerance=false;
							// Setting the value cell to 0.0 while GridsUnderUpdate is false lets
							// the update handler write zero into that frame component when the
							// grid raises AfterCellUpdate.
							e.Cell.Row.Cells[2].Value=0.0;
							e.Cell.Row.Cells[1].Appearance.BackColor = Color.White;
							e.Cell.Row.Cells[2].Appearance.BackColor = Color.White;
						}
					}
					
				}
			}
			catch(Exception exc)
			{
				Logger.AddMessage(new LogMessage(exc.Message, LogMessageSeverity.Error));
			}
		}

		/// <summary>
		/// Turns loop-closure watching on or off to match the checkbox. When it is turned on,
		/// DelayScale is reset to 10; turning it off leaves DelayScale as it was.
		/// </summary>
		private void chkWatchLoopCloser_CheckedChanged(object sender, System.EventArgs e)
		{
			UltraCheckEditor ce = sender as UltraCheckEditor;
			m_qualelia.Calculation.WatchLoopClosure.Enabled = ce.Checked;		
			if(ce.Checked)
			{
				m_qualelia.Calculation.WatchLoopClosure.DelayScale = 10;
			}
		}

		/// <summary>
		/// Covers only the four wind and step buttons; btnPlay is not touched here, unlike
		/// DisablePlayControls.
		/// </summary>
		private void EnablePlayControls(bool enable)
		{
			btnFastfwd.Enabled = enable;
			btnFastbwd.Enabled = enable;
			btnfwd.Enabled = enable;
			btnbwd.Enabled = enable;
		}	

		/// <summary>
		/// Has two modes. With online simulation off, it recalculates when needed and then toggles
		/// the m_Play and m_Status timers. With online simulation on, it starts the m_Perform
		/// timer, or cancels a calculation that is already running.
		/// </summary>
		private void btnPlay_Click(object sender, System.EventArgs e)
		{			
			m_qualelia.WatchDog.Enabled = true;
			m_qualelia.WatchDog.EnabledWobjHack = true;
			// Path events are ignored while the calculation runs and turned back on at the end,
			// including on the cancel path that returns early.
			ListenToPathEvents(false);

			try
			{
				if(m_qualelia.Calculation.EnabledSimOnline == false)
				{			
					// A calculation is needed when the stored simulation is invalid or an earlier
					// change set ReCalculationNeeded. The start position is checked first, because
					// the calculation starts from the current joints.
					if(m_qualelia.Simulation.IsValid == false || ReCalculationNeeded == true)
					{
						DisplayMessage = true;						
						CheckPosition();
						m_qualelia.Calculation.Perform();
						ReCalculationNeeded = false;
						EnablePlayControls(true);
						UpdateCreateSettings();
					}
					// Paused is true while the timers are running, so the first click starts
					// playback, shows the pause label and sets Paused; the next click stops both
					// timers and shows the play label again.
					if(Paused == false && m_qualelia.Calculation.EnabledSimOnline == false)
					{	
						btnPlay.Text = m_Resource.GetString("BROWSER_BASIC_STEP3_PAUSE");
						RunForward = true;
						m_Status.Start();
						m_Play.Start();
						Paused = true;			
					}
					else if(Paused == true && m_qualelia.Calculation.EnabledSimOnline == false)
					{	
						btnPlay.Text = m_Resource.GetString("BROWSER_BASIC_STEP3_PLAY");
						RunForward = true;
						m_Play.Stop();
						m_Status.Stop();
						Paused = false;			
					}				
				}
				else
				{
					// A click during an online calculation acts as cancel: CancelButtonPressed is
					// recorded, the calculation and the m_Perform timer stop, and the button
					// reverts to the play label.
					if(m_qualelia.Calculation.InProgress == true)
					{
						CancelButtonPressed = true;
						m_qualelia.Calculation.Cancel();
						btnPlay.Text = m_Resource.GetString("BROWSER_BASIC_STEP3_PLAY");
						m_Perform.Stop();
						ListenToPathEvents(true);
						return;
					}
					else
					{						
						DisplayMessage = true;
						CheckPosition();
						// The online calculation is driven by the m_Perform timer rather than
						// called here, and the button turns into a cancel button until the next
						// click.
						m_Perform.Start();
						ReCalculationNeeded = false;
						btnPlay.Text = m_Resource.GetString("BUTTON_CANCEL");
						EnablePlayControls(true);
						UpdateCreateSettings();
					}
				}
			}
			catch
			{
				// Any failure is logged with a generic calculation error; path events are still
				// restored afterwards.
				Logger.AddMessage(new LogMessage(m_Resource.GetString("ERROR_CALCULATION"), LogMessageSeverity.Error));
			}
			ListenToPathEvents(true);		
		}

		/// <summary>
		/// Runs the toolbar commands by key. Commands that change the station run inside one undo
		/// step, which is always ended in finally; on failure, CancelUndoStep with KeepOperations
		/// is called first. Unknown keys are ignored.
		/// </summary>
		private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			switch(e.Tool.Key)
			{
				case "SetStartPosition":	
					// Replaces the saved start position with the current joints of every enabled
					// kinematic's mechanism. CheckPosition offers this list as the manual option.
					mechPositionList.Clear();
					foreach (CKT_Kinematics kin in m_qualelia.KinematicsCollection)
					{					
						//Save the joint values
						if(kin.Enabled == true)
						{
							MechPosition position;
							position.joints = kin.ParentMechanismAKS.GetJointValues();
							position.mech = kin.ParentMechanismAKS;
							mechPositionList.Add(position);
						}
					}					
					break;
				case "ResetStartPosition":
					Project.UndoContext.BeginUndoStep(m_Resource.GetString("UNDO_RESTORE_POSITION"));
					try
					{
						// Restores the saved joints mechanism by mechanism; a failure stops the
						// loop, and mechanisms already set keep their new joints.
						foreach(MechPosition position in mechPositionList)
						{
							position.mech.SetJointValues(position.joints, false);
						}
					}
					catch
					{
						Logger.AddMessage(new LogMessage(m_Resource.GetString("ERROR_JUMPTO_TARGET"), LogMessageSeverity.Error));
						Project.UndoContext.CancelUndoStep(CancelUndoStepType.KeepOperations);
					}
					finally
					{
						Project.UndoContext.EndUndoStep();
					}
					break;
				case "RestoreCloseLoop":
					Project.UndoContext.BeginUndoStep(m_Resource.GetString("TXT_RESTORE_CLOSELOOP_POSITON"));
					try
					{
						m_qualelia.KinematicsCollection.StartValues_Reset();
					}
					catch
					{
						Project.UndoContext.CancelUndoStep(CancelUndoStepType.KeepOperations);
					}
					finally
					{
						Project.UndoContext.EndUndoStep();
					}
					break;
				case "Calculate":
					Project.UndoContext.BeginUndoStep(m_Resource.GetString("UNDO_CALCULATION"));
					try
					{
						// A running calculation is cancelled before the start position is checked
						// and m_Perform is started again.
						if(m_qualelia.Calculation.InProgress == true)
						{
							m_qualelia.Calculation.Cancel();
						}
						DisplayMessage = true;
						CheckPosition();
						m_Perform.Start();
						EnablePlayControls(true);
						UpdateCreateSettings();
					}
					catch
					{
						LogMessage message = new LogMessage(m_Resource.GetString("CALCULATION_FAILED_MESSAGE"), LogMessageSeverity.Error);
						Logger.AddMessage(message);
						// The new log message's sequence number is passed to BuildErrorMessage
						// together with the last results.
						BuildErrorMessage(message.SequenceNumber, m_qualelia.Calculation.ResultsCollectionLast);
						Project.UndoContext.CancelUndoStep(CancelUndoStepType.KeepOperations);
					}
					finally
					{
						Project.UndoContext.EndUndoStep();
					}
					break;
				case "ClooseLoop":
					Project.UndoContext.BeginUndoStep(m_Resource.GetString("TXT_CLOOSELOOP"));
					try
					{
						if(m_qualelia.Calculation.InProgress == true)
						{
							m_qualelia.Calculation.Cancel();
						}
						// After the loop is closed, closeLoopPosition is rebuilt from scratch, so
						// the next CheckPosition compares against these joints.
						m_qualelia.Calculation.CloseLoop(true);
						UpdatePositionList(true);
					}
					catch
					{
						Project.UndoContext.CancelUndoStep(CancelUndoStepType.KeepOperations);
						DisplayErrorMessage();
					}
					finally
					{
						Project.UndoContext.EndUndoStep();
					}
					break;

			}						
		}

		/// <summary>
		/// Logs a calculation-failed error and builds the details from the last results; if that
		/// fails too, it falls back to a plain calculation error.
		/// </summary>
		private void DisplayErrorMessage()
		{
			try
			{
				CKT_ResultsCollection Results = m_qualelia.Calculation.ResultsCollectionLast;
				LogMessage message = new LogMessage(m_Resource.GetString("CALCULATION_FAILED_MESSAGE"), LogMessageSeverity.Error);				
				Logger.AddMessage(message);
				BuildErrorMessage(message.SequenceNumber, Results); 
			}
			catch
			{
				Logger.AddMessage(new LogMessage(m_Resource.GetString("ERROR_CALCULATION"), LogMessageSeverity.Error));
			}

		}

		/// <summary>
		/// Steps the simulation one set of joint values forward. A failed jump and reaching the end
		/// are reported separately, so both can be logged for one click.
		/// </summary>
		private void btnfwd_Click(object sender, System.EventArgs e)
		{			
			bool Failed=false;
			try
			{
				bool EndReached = m_qualelia.Simulation.JumpToJointValues_Next(out Failed);
				if(Failed)
					Logger.AddMessage(new LogMessage(m_Resource.GetString("ERROR_JUMPTO_FAILED"), LogMessageSeverity.Error));
				if(EndReached)
					Logger.AddMessage(new LogMessage(m_Resource.GetString("INFO_END_REACHED"), LogMessageSeverity.Information));
			}
			catch(Exception exc)
			{
				Logger.AddMessage(new LogMessage(exc.Message, LogMessageSeverity.Error));
			}						
		}

		/// <summary>
		/// Mirrors btnfwd_Click but steps backward with JumpToJointValues_Prev.
		/// </summary>
		private void btnbwd_Click(object sender, System.EventArgs e)
		{
			bool Failed=false;
			try
			{
				bool EndReached = m_qualelia.Simulation.JumpToJointValues_Prev(out Failed);
				if(Failed)
					Logger.AddMessage(new LogMessage(m_Resource.GetString("ERROR_JUMPTO_FAILED"), LogMessageSeverity.Error));
				if(EndReached)
					Logger.AddMessage(new LogMessage(m_Resource.GetString("INFO_END_REACHED"), LogMessageSeverity.Information));
			}
			catch(Exception exc)
			{
				Logger.AddMessage(new LogMessage(exc.Message, LogMessageSeverity.Error));
			}						
		}

		/// <summary>
		/// Fast forward runs only while the button is held: pressing sets the direction and starts
		/// m_Play, and releasing stops it.
		/// </summary>
		private void btnFastfwd_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			RunForward = true;
			m_Play.Start();
		}

		private void btnFastfwd_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			m_Play.Stop();
		}

		private void btnFastbwd_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			m_Play.Stop();
		}

		/// <summary>
		/// Sets the direction to backward before starting the same m_Play timer that fast forward
		/// uses.
		/// </summary>
		private void btnFastbwd_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			RunForward = false;
			m_Play.Start();
		}

		/// <summary>
		/// Maps the slider inversely to a delay, as 101 minus the value: a slider value of 100
		/// gives 1 and a value of 1 gives 100. The delay goes to the playback timer offline, or to
		/// the online simulation delay when online simulation is on.
		/// </summary>
		private void sldSimulationSpeed_ValueChanged(object sender, System.EventArgs e)
		{
			SliderEx sld = (SliderEx)sender;
			try
			{
				if(chkSimOnline.Checked == false)
					m_Play.Interval = 101 - (int)sld.Value;
				else
					m_qualelia.Calculation.DelaySimOnline = 101-(int)sld.Value;
			}
			catch(Exception exc)
			{
				Logger.AddMessage(new LogMessage(exc.Message, LogMessageSeverity.Error));
			}
		}

		/// <summary>
		/// Switches online simulation, which changes what btnPlay_Click does. Cancel-at-error can
		/// only be chosen while it is on. Exceptions are swallowed without logging.
		/// </summary>
		private void chkSimOnline_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				UltraCheckEditor ce = (UltraCheckEditor)sender;
				m_qualelia.Calculation.EnabledSimOnline = ce.Checked;
				chkCancelAtError.Enabled = ce.Checked;
			}
			catch
			{}
		}

		/// <summary>
		/// Refills a combo's list on every drop-down from the current kinematics, so new or removed
		/// mechanisms show up without any other refresh.
		/// </summary>
		private void BeforeDropDown(object sender, System.ComponentModel.CancelEventArgs e)
		{
			UltraComboEditor cmb = sender as UltraComboEditor;
			cmb.Items.Clear();

			switch(cmb.Name)
			{
				// The joint weight combo lists the mechanism of every kinematic.
				case "cmbJointWeightRobot":										
					foreach (CKT_Kinematics kin in m_qualelia.KinematicsCollection)
					{
						cmb.Items.Add(kin.ParentMechanismAKS.Name);
					}
					break;
				default:					
					// Every other combo that shares this handler lists only kinematics whose role
					// is tool.
					foreach (CKT_Kinematics kin in m_qualelia.KinematicsCollection)
					{						
						if(kin.KinRole == CKT_Kinematics.eKT_KinRole.kinRoleTool)
						{							
							cmb.Items.Add(kin.ParentMechanismAKS.Name);							
						}
					}
					break;
			}
		}

		/// <summary>
		/// Clicking group 3 reloads the multi-teach instructions from the XML file in the Bin32
		/// directory; every group click then sets the matching context help.
		/// </summary>
		private void MultiMove_Explorerbar_GroupClick(object sender, Infragistics.Win.UltraWinExplorerBar.GroupEventArgs e)
		{
			try
			{
				int index = e.Group.Index;
				if(index == 3)
				{
					string fileName = System.IO.Path.Combine(AppConfiguration.Bin32Directory, multiTeachXMLFile);
					if(System.IO.File.Exists(fileName) == true)
					{
						multiTeachInstructions.Clear();
						cmbSyncInstruction.Items.Clear();
						MultiTeachInst inst;
						System.Xml.XmlDocument xmlMultiTeach = new System.Xml.XmlDocument();
						xmlMultiTeach.Load(fileName);
						System.Xml.XmlNodeList instructionList = xmlMultiTeach.SelectNodes("//Instruction");
						// Each Instruction element needs name, on, off and addID attributes. A
						// missing attribute throws, the catch logs it, and the instructions read
						// before it are kept.
						foreach(System.Xml.XmlNode instructionNode in instructionList)
						{							
							cmbSyncInstruction.Items.Add(instructionNode.Attributes["name"].Value);
							inst.onInstruction = instructionNode.Attributes["on"].Value;
							inst.offInstruction = instructionNode.Attributes["off"].Value;
							inst.addID = false;
							// addID becomes true only for the exact text "true"; any other value,
							// including "True", leaves it false.
							if(instructionNode.Attributes["addID"].Value == "true")
							{																
								inst.addID= true;
							}
							// inst is a struct reused across iterations, so each Add stores its
							// own copy of the current field values.
							multiTeachInstructions.Add(instructionNode.Attributes["name"].Value, inst);
						}
						cmbSyncInstruction.SelectedIndex = 0;
					}
					else
						Logger.AddMessage(new LogMessage(m_Resource.GetString("ERROR_FILE_NOT_FOUND") + fileName, LogMessageSeverity.Error));
				}
			}
			catch(Exception exc)
			{
				Logger.AddMessage(new LogMessage(exc.Message, LogMessageSeverity.Error));
			}			
			// Runs whether or not the file loaded, because the help context depends only on the
			// group index.
			switch(e.Group.Index)
			{
				case 0://Setup	
					HelpContext.ContextHelpID = HelpContext.ContextHelp.MultiMoveSetup;
					break;
				case 1: //Motion Behavior					
					HelpContext.ContextHelpID = HelpContext.ContextHelp.MultiMoveMotionBehavior;
					break;
				case 2: //Create Paths					
					HelpContext.ContextHelpID = HelpContext.ContextHelp.MultiMoveCreatePaths;
					break;
				case 3://Multi Teach					
					HelpContext.ContextHelpID = HelpContext.ContextHelp.MultiMoveMultiTeach;
					break;
				case 4://Tools					
					HelpContext.ContextHelpID = HelpContext.ContextHelp.MultiMoveTools;
					break;
			}
		}		

		/// <summary>
		/// Runs before each calculation, inside one undo step. It compares the current joints of
		/// the kinematics with closeLoopPosition and decides whether the loop must be closed again
		/// first.
		/// </summary>
		private void CheckPosition()
		{
			Project.UndoContext.BeginUndoStep(m_Resource.GetString("TXT_HEADER_STARTPOSITION"));
			try
			{
				CompareStatus compareStatus = StartPosition.ComparePositions(m_qualelia.KinematicsCollection, closeLoopPosition);
				switch(compareStatus)
				{
					// No stored close-loop position exists yet, so the loop is closed and its
					// positions are recorded; the list is already empty, so it is not cleared.
					case CompareStatus.Empty:					
						m_qualelia.Calculation.CloseLoop(true);
						UpdatePositionList(false);
						break;
					case CompareStatus.Different:						
						StartPositionWindow spw = new StartPositionWindow();
						spw.Text = m_Resource.GetString("START_POSITION_HEADER");
						spw.OptionButton1Text = m_Resource.GetString("START_POSITON_CALCULATE");
						spw.OptionButton2Text = m_Resource.GetString("START_POSITON_MANUAL");
						spw.OptionButton3Text = m_Resource.GetString("START_POSITON_CURRENT");					
						spw.Message = m_Resource.GetString("START_POSITION_DESCRIPTION");						
						spw.ButtonText = m_Resource.GetString("BUTTON_OK");
						// The manual option is offered only when SetStartPosition has saved at
						// least one mechanism position.
						spw.EnableOption2 = false;
						if(mechPositionList.Count != 0)
							spw.EnableOption2 = true;
						spw.ShowDialog();
						// Option 1 resets the start values without closing the loop or updating
						// closeLoopPosition.
						if(spw.Option1Checked == true)
						{
							m_qualelia.KinematicsCollection.StartValues_Reset();
						}
						else if(spw.Option2Checked == true)
						{					
							// A failure while restoring the saved joints is only logged; the loop
							// is still closed from whatever joints were reached.
							try
							{
								foreach(MechPosition setpos in mechPositionList)
								{
									setpos.mech.SetJointValues(setpos.joints, false);
								}
							}
							catch
							{
								Logger.AddMessage(new LogMessage(m_Resource.GetString("ERROR_JUMPTO_TARGET"), LogMessageSeverity.Error));
							}
							
							m_qualelia.Calculation.CloseLoop(true);
							UpdatePositionList(true);										
						}
						else if(spw.Option3Checked == true)
						{	
							m_qualelia.Calculation.CloseLoop(true);
							UpdatePositionList(true);
						}
						spw.Dispose();
						break;
					// The current joints match the stored close-loop position, so nothing needs to
					// change.
					case CompareStatus.Equal:						
						break;
				}
					
			}
			catch(Exception exc)
			{
				Logger.AddMessage(new LogMessage(exc.Message, LogMessageSeverity.Error));
				Project.UndoContext.CancelUndoStep(CancelUndoStepType.KeepOperations);
			}
			finally
			{
				Project.UndoContext.EndUndoStep();
			}
		}

		/// <summary>
		/// Records the joints of every enabled kinematic's mechanism into closeLoopPosition; with
		/// ClearList false, the entries are appended to the existing ones.
		/// </summary>
		private void UpdatePositionList(bool ClearList)
		{
			if(ClearList)
				closeLoopPosition.Clear();
			foreach (CKT_Kinematics kin in m_qualelia.KinematicsCollection)
			{					
				//Save the joint values
				if(kin.Enabled == true)
				{
					MechPosition position;
					position.joints = kin.ParentMechanismAKS.GetJointValues();
					position.mech = kin.ParentMechanismAKS;
					closeLoopPosition.Add(position);
				}
			}
		}

		/// <summary>
		/// Loads embedded resources named relative to MultiMoveControl's namespace. The nine images
		/// get indices 0 to 8 in this order, so anything that picks an image by index depends on
		/// it.
		/// </summary>
		private void LoadImageList()
		{
			multiTeachImageList.Images.Add(new Icon(typeof(MultiMoveControl), "images.Irc5Controller.ico"));
			multiTeachImageList.Images.Add(new Icon(typeof(MultiMoveControl), "images.RapidTask.ico"));
			multiTeachImageList.Images.Add(new Bitmap(typeof(MultiMoveControl), "images.NodePath.png"));
			multiTeachImageList.Images.Add(new Bitmap(typeof(MultiMoveControl), "images.InstructionLinear.png"));
			multiTeachImageList.Images.Add(new Bitmap(typeof(MultiMoveControl), "images.InstructionJoint.png"));
			multiTeachImageList.Images.Add(new Bitmap(typeof(MultiMoveControl), "images.InstructionAction.png"));			
			multiTeachImageList.Images.Add(new Bitmap(typeof(MultiMoveControl), "images.bullet_square_green.png"));
			multiTeachImageList.Images.Add(new Bitmap(typeof(MultiMoveControl), "images.bullet_square_yellow.png"));
			multiTeachImageList.Images.Add(new Bitmap(typeof(MultiMoveControl), "images.bullet_square_red.png"));			
		}	

		/// <summary>
		/// Enables or disables every path of each kinematic whose name matches, then sets the tick
		/// cell of every row in the clicked row's child band, chosen by that row's index, to the
		/// same state.
		/// </summary>
		private void RobotPathEnable(Infragistics.Win.UltraWinGrid.CellEventArgs e, string mechanism, bool enable)
		{
			try
			{
				foreach (CKT_Kinematics kin in m_qualelia.KinematicsCollection)
				{
					if(kin.NameAKS == mechanism)
					{
						foreach (CKT_Path path in kin.PathCollection)
						{
							path.Enabled = enable;
						}
					}
				}
				for(int i = 0; i < e.Cell.Row.ChildBands[e.Cell.Row.Index].Rows.Count; i++)
				{
					e.Cell.Row.ChildBands[e.Cell.Row.Index].Rows[i].Cells[0].Value = enable;
				}
			}
			catch(Exception exc)
			{
				Logger.AddMessage(new LogMessage(exc.Message, LogMessageSeverity.Error));
			}
		}

		/// <summary>
		/// Changes only the paths whose name matches, and only on kinematics with the given name.
		/// </summary>
		private void PathEnable(string mechanism, bool enable, string path)
		{
			try
			{
				foreach (CKT_Kinematics kin in m_qualelia.KinematicsCollection)
				{
					if(kin.NameAKS == mechanism)
					{
						foreach (CKT_Path pk in kin.PathCollection)
						{
							if(pk.Name == path)
							{
								pk.Enabled = enable;
							}
						}
					}
				}
			}
			catch(Exception exc)
			{
				Logger.AddMessage(new LogMessage(exc.Message, LogMessageSeverity.Error));
			}
		}

		/// <summary>
		/// Unlike the path methods, this has no try block, so an exception reaches the caller.
		/// </summary>
		private void MechanismEnable(string mechanism, bool enable)
		{
			foreach (CKT_Kinematics kin in m_qualelia.KinematicsCollection)
			{
				if(kin.NameAKS == mechanism)
				{
					kin.Enabled = enable;
				}				
			}
		}

		/// <summary>
		/// Also disables btnPlay, which EnablePlayControls does not turn back on.
		/// </summary>
		private void DisablePlayControls()
		{
			btnPlay.Enabled = false;
			btnFastfwd.Enabled = false;
			btnfwd.Enabled = false;
			btnFastbwd.Enabled = false;
			btnbwd.Enabled = false;		
		}			
	}
}
