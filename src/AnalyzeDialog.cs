/*
 * Runs a three-step wizard over the tasks of one controller: pick paths, run the checks, then show
 * a report. The StatusWizard raises StepChange to build each step's user area and raises
 * BeforeNext when leaving a step. The chosen paths reach the checks only through m_Paths, which is
 * filled when step one is left. The check results go into m_AnalyzeStatus under fixed string keys
 * that Step3 reads back. Step3 therefore relies on the analyze button having been clicked in step
 * two, and the Next button stays off until then.
 */
using System;
using System.Collections;
using System.Resources;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;

using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;

using DRAVEVIOInternal.GUISupport;

namespace DRAVEVIO.Robotics.RobotStudio.Addins.MultiMove
{
	/// <summary>
	/// Wizard dialog that analyzes the selected paths of the controller tasks.
	/// </summary>
	public class AnalyzeDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Resource strings come from the MultiMoveStrings table embedded in this assembly, and
		/// every caption, header and step label in the wizard is looked up from it by key.
		/// </summary>
		private ResourceManager m_Resource = new ResourceManager("DRAVEVIO.Robotics.RobotStudio.Addins.MultiMove.MultiMoveStrings", Assembly.GetExecutingAssembly());

		/// <summary>
		/// The controller whose tasks are listed in step one, and which is searched by task name
		/// when a path drop-down opens.
		/// </summary>
		private RsIrc5Controller m_Controller;
		private StatusWizard m_stWizard;
		/// <summary>
		/// Paths picked in step one, filled by BeforeNext when leaving step 0 and passed to every
		/// check in analyzeButton_Click.
		/// </summary>
		private ArrayList m_Paths;
		/// <summary>
		/// Results of the five checks, keyed by "MotionCount", "IDMatch", "TaskList", "SyncIdent"
		/// and "ZoneData". Step3 reads these exact keys, so renaming a key here means renaming it
		/// there too.
		/// </summary>
		private Hashtable m_AnalyzeStatus;
		HelpTool helpTool;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public AnalyzeDialog(RsIrc5Controller controller)
		{
			this.m_Controller = controller;
			this.m_AnalyzeStatus = new Hashtable();
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// InitializeGUI runs after InitializeComponent because it adds the wizard control to
			// the form and populates its task bar.
			InitializeGUI();
		}

		/// <summary>
		/// Initialize GUI components.
		/// </summary>
		private void InitializeGUI()
		{
			//
			// Help tool
			//
			helpTool = new HelpTool();
			// Ties context help on this form to the path-analysis topic; Done and Cancel reset the
			// global help context when the form closes.
			helpTool.HelpID = HelpContext.ContextHelp.MultiMoveAnalyzePath.ToString();
			helpTool.HelpParent = this;

			//
			// Get all resource strings
			//
			this.Text = m_Resource.GetString("ANALYZE_HEADER");
				
			// The three task bar items are added in order, so positions 0, 1 and 2 match the step
			// numbers handled in m_stWizard_StepChange.
			TaskbarItemsCollection taskbaritems = new TaskbarItemsCollection();
			TaskbarItem item1 = new TaskbarItem();
			item1.ImageText = m_Resource.GetString("ANALYZE_STEP_1");
			item1.Image = new Bitmap(typeof(MultiMoveControl), "images.robot_clean.png");
				
			TaskbarItem item2 = new TaskbarItem();
			item2.ImageText = m_Resource.GetString("ANALYZE_STEP_2");
			item2.Image = new Bitmap(typeof(MultiMoveControl), "images.analyze.png");
				
			TaskbarItem item3 = new TaskbarItem();
			item3.ImageText = m_Resource.GetString("ANALYZE_STEP_3");
			item3.Image = new Bitmap(typeof(MultiMoveControl), "images.report.png");
				
			taskbaritems.Add(item1);
			taskbaritems.Add(item2);
			taskbaritems.Add(item3);
				
			// At first only Cancel can be used. Next is turned on by ValidateDataSelection in step
			// one and by the analyze button in step two. Previous stays off, so the wizard only
			// moves forward.
			this.m_stWizard = new StatusWizard();
			this.m_stWizard.Dock = DockStyle.Fill;
			this.m_stWizard.EnableCancelButton = true;
			this.m_stWizard.EnablePreviousButton = false;
			this.m_stWizard.EnableNextButton = false;
			this.m_stWizard.ShowMiscButton = false;
				
			this.Controls.Add(m_stWizard);
				
			// Nothing here calls Step1 directly, so each step's content is built only from the
			// StepChange handler.
			this.m_stWizard.CancelClick += new EventHandler(m_stWizard_CancelClick);
			this.m_stWizard.BeforeNext += new StatusWizard.StepEvent(m_stWizard_BeforeNext);
			this.m_stWizard.StepChange += new StatusWizard.StepEvent(m_stWizard_StepChange);
			this.m_stWizard.Done += new EventHandler(m_stWizard_Done);
				
			this.m_stWizard.PopulateTaskBar(taskbaritems);

			//Analyze
			m_Paths = new ArrayList();
		}

		/// <summary>
		/// Builds the user area for the step being entered; a step outside 0 to 2 leaves the user
		/// area unchanged.
		/// </summary>
		private void m_stWizard_StepChange(int currentStep)
		{
			switch (currentStep)
			{
				case 0:
					Step1();
					break;
				case 1:
					Step2();
					break;
				case 2:
					Step3();
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Runs before the wizard leaves a step. Only step 0 does any work, and it rebuilds m_Paths
		/// from scratch so paths from an earlier pass are not kept.
		/// </summary>
		private void m_stWizard_BeforeNext(int currentStep)
		{
			switch (currentStep)
			{
				case 0: //Step 1
					this.m_Paths.Clear();
					// Treats every control in the user area as a SelectPathInTask, which holds
					// while step one is showing because Step1 adds only those.
					foreach(SelectPathInTask ctrl in m_stWizard.UserAreaControls)
					{
						// A task counts only if its box is checked and a path is chosen. This is
						// the same test ValidateDataSelection uses to turn on Next, so at least
						// two paths reach the checks.
						if (ctrl.EnableCheckStatus && ctrl.SelectedPath != null)
						{
							m_Paths.Add(ctrl.SelectedPath);
						}
					}
					break;

				case 1: //Step 2
					break;

				case 2: //Step 3
					break;

				default:
					break;
			}
		}

		/// <summary>
		/// Restores the general MultiMove tools help topic before closing, so later help no longer
		/// points at this dialog.
		/// </summary>
		private void m_stWizard_Done(object sender, EventArgs e)
		{
			HelpContext.ContextHelpID = HelpContext.ContextHelp.MultiMoveTools;
			this.Close();
		}
			
		/// <summary>
		/// Cancel resets the help topic the same way Done does.
		/// </summary>
		private void m_stWizard_CancelClick(object sender, EventArgs e)
		{
			HelpContext.ContextHelpID = HelpContext.ContextHelp.MultiMoveTools;
			this.Close();
		}

		/// <summary>
		/// Adds one picker per controller task, stacked from 20 pixels down; with a control height
		/// of 30 the rows start at 20, 50 and 80.
		/// </summary>
		private void Step1()
		{
			m_stWizard.UserAreaClear();
			m_stWizard.UserHeader = m_Resource.GetString("STRING_ANALYZE_STEP1");

			int counter = 0;
			foreach (RsTask theTask in m_Controller.Tasks)
			{
				SelectPathInTask _ctrl = new SelectPathInTask();
				_ctrl.Location = new System.Drawing.Point(20, counter * _ctrl.Height + 20);
				_ctrl.TaskText = m_Resource.GetString("STRING_TASK");
				_ctrl.PathText = m_Resource.GetString("STRING_PATH");
				_ctrl.SelectedTask = theTask.Name;
				// Each task starts checked, but Next stays off until at least two tasks also have
				// a path selected.
				_ctrl.EnableCheckStatus = true;

				_ctrl.CheckChanged +=new EventHandler(_ctrl_CheckChanged);
				_ctrl.DropDown +=new EventHandler(_ctrl_DropDown);
				_ctrl.SelectionChanged +=new EventHandler(_ctrl_SelectionChanged);

				m_stWizard.UserAreaControlAdd(_ctrl);
				counter++;
			}
		}

		private void _ctrl_SelectionChanged(object sender, EventArgs e)
		{
			ValidateDataSelection();
		}

		/// <summary>
		/// Refills the path list each time it opens, looking up the task by the name shown in the
		/// picker. The list is cleared first so that repeated openings do not duplicate entries.
		/// </summary>
		private void _ctrl_DropDown(object sender, EventArgs e)
		{
			SelectPathInTask _ctrl = sender as SelectPathInTask;

			RsTask _task = Task.FindTaskByName(m_Controller,_ctrl.SelectedTask);

			_ctrl.PathItemsClear();
			foreach(RsPathProcedure path in _task.PathProcedures)
			{
				// Path procedures with no instructions are left out, so only paths with something
				// to analyze can be chosen.
				if (path.Instructions.Count > 0)
				{
					_ctrl.PathItemAdd(path);
				}
			}
		}

		private void _ctrl_CheckChanged(object sender, EventArgs e)
		{
			ValidateDataSelection();
		}

		/// <summary>
		/// Counts the pickers that are checked and have a path, and turns on Next only for two or
		/// more. For example, one chosen path keeps Next off and two turn it on.
		/// </summary>
		private void ValidateDataSelection()
		{
			int counter = 0;

			foreach(SelectPathInTask ctrl in m_stWizard.UserAreaControls)
			{
				if (ctrl.EnableCheckStatus && ctrl.SelectedPath != null)
				{
					counter ++;
				}
			}

			if ( counter > 1)
			{
				m_stWizard.EnableNextButton = true;
			}
			else
			{
				m_stWizard.EnableNextButton = false;
			}
		}

		/// <summary>
		/// Places one analyze button in the centre of the user area and keeps Next off until the
		/// analysis has run.
		/// </summary>
		private void Step2()
		{
			m_stWizard.UserAreaClear();
			m_stWizard.UserHeader = m_Resource.GetString("STRING_ANALYZE_STEP2");

			Button _ctrl = new Button();
			_ctrl.Size = new System.Drawing.Size(100,25);
			_ctrl.Text = m_Resource.GetString("ANALYZE_STEP_2");

			// With a user area 400 wide and 300 high, the 100 by 25 button lands at left 150 and
			// top 138, because integer division gives 300/2 - 25/2 = 150 - 12.
			int left = m_stWizard.UserAreaWidth/2 - _ctrl.Width/2;
			int top = m_stWizard.UserAreaHeight/2 - _ctrl.Height/2;
			_ctrl.Location = new System.Drawing.Point(left,top);

			m_stWizard.UserAreaControlAdd(_ctrl);

			_ctrl.Click += new EventHandler(analyzeButton_Click);

			m_stWizard.EnableNextButton = false;
		}

		/// <summary>
		/// Runs all five checks one after another on the UI thread over m_Paths, then turns on Next
		/// so Step3 can show the stored results.
		/// </summary>
		private void analyzeButton_Click(object sender, EventArgs e)
		{
			Button b = sender as Button;

			// DoEvents pushes the temporary caption and the disabled state to the screen before
			// the checks block the UI thread. Disabling the button also stops a second click from
			// starting another run while messages are pumped.
			b.Text = m_Resource.GetString("STRING_ANALYZE_STEP2");
			b.Enabled = false;
			System.Windows.Forms.Application.DoEvents();

			// Hashtable.Add throws on an existing key, so the table is cleared first to let the
			// button be clicked again.
			this.m_AnalyzeStatus.Clear();

			this.m_AnalyzeStatus.Add("MotionCount", AnalyzeTools.AnalyzeMotionInstructionCount(m_Paths));
			this.m_AnalyzeStatus.Add("IDMatch", AnalyzeTools.AnalyzeIDMatch(m_Paths));
			this.m_AnalyzeStatus.Add("TaskList", AnalyzeTools.AnalyzeTaskList(m_Paths));
			this.m_AnalyzeStatus.Add("SyncIdent", AnalyzeTools.AnalyzeSyncIdent(m_Paths));
			this.m_AnalyzeStatus.Add("ZoneData", AnalyzeTools.AnalyzeZoneData(m_Paths));

			b.Text = m_Resource.GetString("ANALYZE_STEP_2");
			b.Enabled = true;
			System.Windows.Forms.Application.DoEvents();
			
			m_stWizard.EnableNextButton = true;
		}

		/// <summary>
		/// Shows one AnalyzeItem row per check, in the order the checks ran. Each row sits at 20 +
		/// (height + 2) × index, so with a height of 40 the rows start at 20, 62, 104, 146 and 188.
		/// </summary>
		private void Step3()
		{
			m_stWizard.UserAreaClear();
			m_stWizard.UserHeader = m_Resource.GetString("STRING_ANALYZE_STEP3");

			int itemCounter = 0;
			int margin = 2;

			AnalyzeItem _ctrl = new AnalyzeItem();
			_ctrl.Location = new System.Drawing.Point(20, 20 + (_ctrl.Height + margin) * itemCounter );
			_ctrl.ActivityDescription = m_Resource.GetString("ANALYZE_MOTION_COUNT");

			// Only AnalyzeMessage.Ok shows as OK; any other message shows as an error.
			if ((AnalyzeMessage)this.m_AnalyzeStatus["MotionCount"] == AnalyzeMessage.Ok)
			{
				_ctrl.ChangeState = AnalyzeStatus.Ok;
			}
			else
			{
				_ctrl.ChangeState = AnalyzeStatus.Error;
			}

			m_stWizard.UserAreaControlAdd(_ctrl);
			itemCounter ++;

			AnalyzeItem _ctrl2 = new AnalyzeItem();
			_ctrl2.Location = new System.Drawing.Point(20, 20 + (_ctrl.Height + margin) * itemCounter );
			_ctrl2.ActivityDescription = m_Resource.GetString("ANALYZE_ID");

			if ((AnalyzeMessage)this.m_AnalyzeStatus["IDMatch"] == AnalyzeMessage.Ok)
			{
				_ctrl2.ChangeState = AnalyzeStatus.Ok;
			}
			else
			{
				_ctrl2.ChangeState = AnalyzeStatus.Error;
			}
			
			m_stWizard.UserAreaControlAdd(_ctrl2);
			itemCounter ++;

			AnalyzeItem _ctrl3 = new AnalyzeItem();
			_ctrl3.Location = new System.Drawing.Point(20, 20 + (_ctrl.Height + margin) * itemCounter );
			_ctrl3.ActivityDescription = m_Resource.GetString("ANALYZE_TASKLIST");

			if ((AnalyzeMessage)this.m_AnalyzeStatus["TaskList"] == AnalyzeMessage.Ok)
			{
				_ctrl3.ChangeState = AnalyzeStatus.Ok;
			}
			else
			{
				_ctrl3.ChangeState = AnalyzeStatus.Error;
			}
			
			m_stWizard.UserAreaControlAdd(_ctrl3);
			itemCounter ++;

			AnalyzeItem _ctrl4 = new AnalyzeItem();
			_ctrl4.Location = new System.Drawing.Point(20, 20 + (_ctrl.Height + margin) * itemCounter );
			_ctrl4.ActivityDescription = m_Resource.GetString("ANALYZE_SYNCIDENT");

			if ((AnalyzeMessage)this.m_AnalyzeStatus["SyncIdent"] == AnalyzeMessage.Ok)
			{
				_ctrl4.ChangeState = AnalyzeStatus.Ok;
			}
			else
			{
				_ctrl4.ChangeState = AnalyzeStatus.Error;
			}
			
			m_stWizard.UserAreaControlAdd(_ctrl4);
			itemCounter ++;

			AnalyzeItem _ctrl5 = new AnalyzeItem();
			_ctrl5.Location = new System.Drawing.Point(20, 20 + (_ctrl.Height + margin) * itemCounter );
			_ctrl5.ActivityDescription = m_Resource.GetString("ANALYZE_ZONEDATA");

			// Unlike the other checks, a zone data result other than Ok is shown as information
			// rather than as an error.
			if ((AnalyzeMessage)this.m_AnalyzeStatus["ZoneData"] == AnalyzeMessage.Ok)
			{
				_ctrl5.ChangeState = AnalyzeStatus.Ok;
			}
			else
			{
				_ctrl5.ChangeState = AnalyzeStatus.Information;
			}
			
			m_stWizard.UserAreaControlAdd(_ctrl5);
			itemCounter ++;
		}





		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer-held components are disposed only on an explicit Dispose, not from the
			// finalizer path.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnalyzeDialog));
			this.SuspendLayout();
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AnalyzeDialog";
			this.ResumeLayout(false);

		}
		#endregion

	}
}
