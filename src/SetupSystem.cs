/*
 * Runs a four-step wizard form that sets up a MultiMove station. Step 0 picks one workpiece robot,
 * step 1 picks tool robots from the other mechanisms, step 2 picks or names a work object for each
 * tool robot, and step 3 shows a read-only summary. StepChange rebuilds each page, and BeforeNext
 * copies that page's choices into fields (m_ToolRobots, m_Workobject) that later pages and Done
 * read, so the pages are meant to be left through Next in order. Done creates any missing work
 * objects and binds the unattached ones to a mechanical unit of the workpiece robot inside one
 * undo step. StartPosition compares joint values with stored positions and jumps mechanisms to
 * their first path targets.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DRAVEVIOInternal.GUISupport;
using System.Globalization;
using System.Reflection;
using System.Resources;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using System.Collections;
using System.IO;
using QualeLia.MultiMove.API;
using DRAVEVIO.Robotics.Math;
using RobotStudio.API.Internal;

namespace DRAVEVIO.Robotics.RobotStudio.Addins.MultiMove
{
    public class SetupSystem : System.Windows.Forms.Form
    {
        /// <summary>
        /// Result row built by CheckTaskData for one tool robot: its mechanism, the work object it
        /// will use, and whether that work object already existed in the robot's task.
        /// </summary>
        internal struct RobotData
        {
            public Mechanism Robot;
            public RsWorkObject Workobject;
            public bool Exists;

        }

        /// <summary>
        /// One tool robot's choice from step 2. State is the page's check box (Checked means an
        /// existing work object was picked, otherwise a new name was typed), and WorkObject is the
        /// name.
        /// </summary>
        private struct WorkObjectConfig
        {
            public string Robot;
            public string WorkObject;
            public CheckState State;
        };

        public SetupSystem()
        {
            InitializeComponent();
            InitializeGUI();

        }

        /// <summary>
        /// The mechanisms and controller are stored before InitializeGUI runs, because
        /// InitializeGUI builds the window title from m_System's system path.
        /// </summary>
        public SetupSystem(RsIrc5Controller system)
        {
            m_Mechanisms = Systems.GetMechanisms(system);
            m_System = system;
            InitializeComponent();
            InitializeGUI();
        }

        /// <summary>
        /// Looks up all localized texts for headers, step descriptions, errors and the
        /// target-position question.
        /// </summary>
        private ResourceManager m_Resource = new ResourceManager("DRAVEVIO.Robotics.RobotStudio.Addins.MultiMove.MultiMoveStrings", Assembly.GetExecutingAssembly());

        /// <summary>
        /// Name of the mechanism checked in step 0. Step1 leaves it out of the tool list, Step3
        /// shows it, and Done attaches work objects to one of its mechanical units.
        /// </summary>
        private String selectedWorkpieceRobot = "";
        /// <summary>
        /// 999 means no workpiece robot has been checked yet. Once a check is made it holds that
        /// list index, so Step0 can restore the check when the user comes back.
        /// </summary>
        private int _workpieceRobotIndex = 999;

        /// <summary>
        /// Names of the tool robots checked in step 1, refilled by BeforeNext each time step 1 is
        /// left.
        /// </summary>
        private ArrayList m_ToolRobots = new ArrayList();

        private HelpTool helpTool;
        private StatusWizard m_stWizard;
        private RsIrc5Controller m_System;
        /// <summary>
        /// Mechanisms of the controller, used as the source for every list and for the name lookups
        /// through MechanismTools.
        /// </summary>
        private ArrayList m_Mechanisms;
        /// <summary>
        /// Recreated by each Step1 call. BeforeNext reads it when leaving step 1, and
        /// _listTool_ItemCheck reads its checked count.
        /// </summary>
        private CheckedListBox _listTool;
        /// <summary>
        /// Null until step 2 has been left once. After that it holds one boxed WorkObjectConfig per
        /// control on the step 2 page.
        /// </summary>
        private ArrayList m_Workobject;


        private void InitializeGUI()
        {
            // Wizard
            Text = m_Resource.GetString("CONFIG_WIZARD_HEADER") + " - " + Path.GetFileName(m_System.SystemPath);
            
            // Ties the form to the help topic for this wizard.
            helpTool = new HelpTool();
            helpTool.HelpID = HelpContext.ContextHelp.MultiMoveConfigureWizard.ToString();
            helpTool.HelpParent = this;

            // Taskbar list
            TaskbarItemsCollection taskbarItems = new TaskbarItemsCollection();

            // The four task bar items are added in the same order as the step numbers 0 to 3 that
            // m_stWizard_StepChange and m_stWizard_BeforeNext switch on, so adding or reordering
            // items means changing both switches.
            TaskbarItem ti0 = new TaskbarItem();
            ti0.ImageText = m_Resource.GetString("STRING_WIZSTEP_0");
            ti0.Image = new System.Drawing.Bitmap(typeof(MultiMoveControl), "images.robot_clean.png");
            taskbarItems.Add(ti0);

            TaskbarItem ti1 = new TaskbarItem();
            ti1.ImageText = m_Resource.GetString("STRING_WIZSTEP_1");
            ti1.Image = new System.Drawing.Bitmap(typeof(MultiMoveControl), "images.robot_clean.png");
            taskbarItems.Add(ti1);

            TaskbarItem ti2 = new TaskbarItem();
            ti2.ImageText = m_Resource.GetString("STRING_WIZSTEP_2");
            ti2.Image = new System.Drawing.Bitmap(typeof(MultiMoveControl), "images.workobject.png");
            taskbarItems.Add(ti2);

            TaskbarItem ti3 = new TaskbarItem();
            ti3.ImageText = m_Resource.GetString("BUTTON_DONE");
            ti3.Image = new System.Drawing.Bitmap(typeof(MultiMoveControl), "images.done.png");
            taskbarItems.Add(ti3);

            m_stWizard = new StatusWizard();
            m_stWizard.Dock = DockStyle.Fill;

            m_stWizard.EnableCancelButton = true;
            // Next stays off until a workpiece robot is checked in step 0 (see _list_ItemCheck).
            m_stWizard.EnableNextButton = false;
            m_stWizard.EnablePreviousButton = false;
            m_stWizard.ShowMiscButton = false;
            
            Controls.Add(m_stWizard);
            
            // Cancel and Done both close the form. StepChange builds the next page, and BeforeNext
            // saves the current page's choices before the wizard moves on.
            m_stWizard.CancelClick += new EventHandler(m_stWizard_CancelClick);
            m_stWizard.StepChange += new StatusWizard.StepEvent(m_stWizard_StepChange);
            m_stWizard.Done += new EventHandler(m_stWizard_Done);
            m_stWizard.BeforeNext += new StatusWizard.StepEvent(m_stWizard_BeforeNext);

            m_stWizard.PopulateTaskBar(taskbarItems);
        }

        /// <summary>
        /// Every step clears the user area and builds fresh controls, so nothing typed on a page
        /// survives unless BeforeNext stored it.
        /// </summary>
        private void m_stWizard_StepChange(int currentStep)
        {
            switch (currentStep)
            {
                case 0:
                    Step0();
                    break;
                case 1:
                    Step1();
                    break;
                case 2:
                    Step2();
                    break;
                case 3:
                    Step3();
                    break;
                default:
                    break;
            }
        }

        private void m_stWizard_BeforeNext(int currentStep)
        {
            switch (currentStep)
            {
                case 0:
                    break;

                case 1:
                    // The list is rebuilt from scratch, so unchecking a robot and going forward
                    // removes it from the tool robot set.
                    m_ToolRobots.Clear();
                    foreach (string item in _listTool.CheckedItems)
                    {
                        m_ToolRobots.Add(item);
                    }
                    break;

                case 2:
                    // One struct local is reused for every control. Each Add boxes a copy into the
                    // ArrayList, so earlier entries are not changed by later assignments.
                    WorkObjectConfig data = new WorkObjectConfig();
                    m_Workobject = new ArrayList();
                    foreach (ConfigWorkobject ctrl in m_stWizard.UserAreaControls)
                    {
                        data.Robot = ctrl.Robot;
                        data.State = ctrl.CheckStatus;
                        data.WorkObject = ctrl.SelectedWorkobject;
                        m_Workobject.Add(data);
                    }
                    break;

                case 3:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// For each saved step 2 choice, looks for a work object of that name among the robot
        /// task's data declarations. If none is found, a new RsWorkObject with that name is added
        /// to the task. If several declarations share the name, the last one found wins. Returns
        /// one RobotData per config, in the same order as m_Workobject.
        /// </summary>
        private ArrayList CheckTaskData()
        {
            RobotData rdata = new RobotData();
            ArrayList list = new ArrayList();

            foreach (WorkObjectConfig config in m_Workobject)
            {
                Mechanism robot = MechanismTools.GetMechanism(m_Mechanisms, config.Robot);
                rdata.Robot = robot;
                
                // Exists must be reset on each pass because rdata is shared across iterations;
                // Workobject is overwritten in both branches.
                rdata.Exists = false;
                RsDataDeclaration[] wobjs = robot.Task.FindDataDeclarationsByType(typeof(RsWorkObject));
                foreach (RsWorkObject wobj in wobjs)
                {
                    if (wobj.Name == config.WorkObject)
                    {
                        rdata.Exists = true;
                        rdata.Workobject = wobj;
                    }
                }

                if (!rdata.Exists)
                {
                    RsWorkObject wobj = new RsWorkObject();
                    wobj.Name = config.WorkObject;
                    robot.Task.DataDeclarations.Add(wobj);
                    rdata.Workobject = wobj;
                }

                list.Add(rdata);
            }

            return list;
        }

        /// <summary>
        /// All changes below go into one undo step. On an exception the step is rolled back and the
        /// message is logged, and the form closes in both cases.
        /// </summary>
        private void m_stWizard_Done(object sender, EventArgs e)
        {

            ArrayList list = new ArrayList();

            Project.UndoContext.BeginUndoStep(m_Resource.GetString("CONFIG_WIZARD_HEADER"));
            
            try
            {
                list = CheckTaskData();

                Mechanism workpieceRobot = MechanismTools.GetMechanism(m_Mechanisms, selectedWorkpieceRobot);
                RsMechanicalUnit[] units;
                // The controller is taken from the workpiece robot's task parent and asked for the
                // mechanical units that belong to that mechanism.
                RsIrc5Controller system = workpieceRobot.Task.Parent as RsIrc5Controller;
                units = system.FindMechanicalUnitsByMechanism(workpieceRobot);
                
                Flange flange = workpieceRobot.GetFlanges().FirstOrDefault();
                
                // The first unit is the default. The user is asked only when the robot has more
                // than one unit, and the flange is then taken from the chosen unit.
                RsMechanicalUnit mechunit = units[0];
                if (units.Length > 1)
                {
                    WorkobjectAttachDialog dlg = new WorkobjectAttachDialog(units);
                    dlg.ShowDialog();
                    mechunit = dlg.SelectedMechUnit;
                    dlg.Dispose();
                    Flange? f = ApiServices.Controller.GetFirstFlangeForMechUnit(mechunit);
                    if (f != null)
                    {
                        flange = f.Value;
                    }
                }

                foreach (RobotData item in list)
                {
                    // Only work objects that IsAttached reports as free are bound. Because
                    // IsAttached treats UserFrameProgrammed == false as attached, a work object
                    // handled here counts as attached from then on.
                    if (!IsAttached(item.Workobject))
                    {
                        // Check if there are any Robtargets that are stored in respect to the wobject
                        // If so, we need to keep the same as we get after the wobject is attached to
                        // a new base frame.
                        RsTarget[] targets = (item.Workobject.Parent as RsTask).FindTargetsByWorkObject(item.Workobject);
                        // Global matrices of the targets are saved before the user frame changes,
                        // so the user can ask to keep the targets where they are in the world.
                        // Index i in wpos matches targets[i].
                        ArrayList wpos = null;
                        if (targets.Length > 0)
                        {
                            wpos = new ArrayList();
                            for (int i = 0; i != targets.Length; ++i)
                            {
                                wpos.Add(targets[i].Transform.GlobalMatrix);
                            }
                        }
                        
                        // The user frame stops being programmed and follows the selected
                        // mechanical unit, so the work object moves with the workpiece robot.
                        item.Workobject.UserFrameProgrammed = false;
                        item.Workobject.UserFrameMechanicalUnit = mechunit.Name;
                        
                        // If we have any targets we ask the user how he/she wants to have the 
                        // targets placed after the work object is attached to the new base frame
                        if (targets.Length > 0)
                        {
                            string txt = string.Format(m_Resource.GetString("TXT_KEEP_TARGET_POSITION"), item.Workobject.Name);
                            string head = string.Format(m_Resource.GetString("TXT_KEEP_TARGET_POSITION_HEADER"), item.Workobject.Name);
                            DialogResult result = MessageBox.Show(txt, head, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (result == DialogResult.Yes)
                            {
                                // Yes writes the saved world poses back, so the targets keep their
                                // place in space and their positions relative to the work object
                                // change. No leaves them moving with the work object.
                                for (int i = 0; i != targets.Length; ++i)
                                {
                                    targets[i].Transform.GlobalMatrix = (Matrix4)wpos[i];
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Project.UndoContext.CancelUndoStep(CancelUndoStepType.Rollback);
                Logger.AddMessage(new LogMessage(exc.Message, LogMessageSeverity.Error));
            }
            finally
            {
                Project.UndoContext.EndUndoStep();
            }
            // Sets the help context back to the MultiMove tools topic before the form closes.
            HelpContext.ContextHelpID = HelpContext.ContextHelp.MultiMoveTools;
            Close();
        }

        private void m_stWizard_CancelClick(object sender, EventArgs e)
        {
            HelpContext.ContextHelpID = HelpContext.ContextHelp.MultiMoveTools;
            Close();
        }

        private void ClearUserArea()
        {
            m_stWizard.UserAreaClear();
        }

        /// <summary>
        /// Shows every mechanism in a check list where at most one item can be checked. Checking an
        /// item enables Next and records it as the workpiece robot.
        /// </summary>
        private void Step0()
        {
            m_stWizard.UserHeader = m_Resource.GetString("CONFIG_STEP0_DESCRIPTION");
            ClearUserArea();

            CheckedListBox _list = new CheckedListBox();
            _list.Location = new Point(20, 20);
            _list.Size = new Size(200, 100);
            _list.CheckOnClick = true;
            _list.ItemCheck += new ItemCheckEventHandler(_list_ItemCheck);
            _list.SelectedIndexChanged += new EventHandler(_list_SelectedIndexChanged);

            foreach (Mechanism mech in m_Mechanisms)
                _list.Items.Add(mech.Name);

            m_stWizard.UserAreaControlAdd(_list);

            // Restores the earlier choice when the user returns to step 0. Setting the check
            // raises _list_ItemCheck, which enables Next again.
            if (_workpieceRobotIndex != 999)
            {
                _list.SetItemCheckState(_workpieceRobotIndex, CheckState.Checked);
            }
        }

        private void _list_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckedListBox _list = sender as CheckedListBox;
            // Highlights the mechanism under the selection in the station.
            MechanismTools.HighLightMechanism(_list.SelectedItem.ToString());
        }

        /// <summary>
        /// Turns the check list into a single choice. The handler unhooks itself first, because
        /// SetItemCheckState raises ItemCheck again and would recurse. It unchecks every item,
        /// applies the new state to the clicked one, and then hooks itself back. Example: with item
        /// 2 checked, clicking item 0 leaves only item 0 checked.
        /// </summary>
        private void _list_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            CheckedListBox _list = sender as CheckedListBox;
            _list.ItemCheck -= new ItemCheckEventHandler(_list_ItemCheck);
            for (int i = 0; i < _list.Items.Count; i++)
                _list.SetItemCheckState(i, CheckState.Unchecked);
            _list.SetItemCheckState(e.Index, e.NewValue);
            _list.ItemCheck += new ItemCheckEventHandler(_list_ItemCheck);

            // Unchecking the only checked item disables Next but keeps the previous name and index
            // in the fields.
            if (e.NewValue == CheckState.Checked)
            {
                m_stWizard.EnableNextButton = true;
                _workpieceRobotIndex = e.Index;
                selectedWorkpieceRobot = _list.Items[e.Index].ToString();
                MechanismTools.HighLightMechanism(selectedWorkpieceRobot);
            }
            else
                m_stWizard.EnableNextButton = false;
        }

        /// <summary>
        /// Lists every mechanism except the workpiece robot. If exactly one candidate is left it is
        /// checked at once, which raises _listTool_ItemCheck and enables Next. Earlier choices from
        /// m_ToolRobots are checked again when the user returns.
        /// </summary>
        private void Step1()
        {
            m_stWizard.UserHeader = m_Resource.GetString("CONFIG_STEP1_DESCRIPTION");
            ClearUserArea();

            // Disables Next on a first visit. Checking an item enables it again through
            // _listTool_ItemCheck.
            if (m_ToolRobots.Count < 1)
            {
                m_stWizard.EnableNextButton = false;
            }

            _listTool = new CheckedListBox();
            _listTool.Location = new Point(20, 20);
            _listTool.Size = new Size(200, 100);
            _listTool.CheckOnClick = true;
            _listTool.ItemCheck += new ItemCheckEventHandler(_listTool_ItemCheck);
            _listTool.SelectedIndexChanged += new EventHandler(_listTool_SelectedIndexChanged);

            foreach (Mechanism mech in m_Mechanisms)
            {
                if (mech.Name != selectedWorkpieceRobot)
                    _listTool.Items.Add(mech.Name);
            }

            if (_listTool.Items.Count == 1)
                _listTool.SetItemCheckState(0, CheckState.Checked);

            m_stWizard.UserAreaControlAdd(_listTool);

            if (m_ToolRobots.Count > 0)
            {
                for (int i = 0; i < _listTool.Items.Count; i++)
                {
                    if (m_ToolRobots.Contains(_listTool.Items[i].ToString()))
                        _listTool.SetItemChecked(i, true);
                }
            }
        }

        private void _listTool_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckedListBox _list = sender as CheckedListBox;
            MechanismTools.HighLightMechanism(_list.SelectedItem.ToString());
        }

        /// <summary>
        /// ItemCheck fires before the list updates CheckedItems, so while an item is being
        /// unchecked it is still counted. A count below 2 means it was the last checked item.
        /// Example: two checked, uncheck one, count is 2 and Next stays on; one checked, uncheck
        /// it, count is 1 and Next turns off.
        /// </summary>
        private void _listTool_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (e.NewValue == CheckState.Checked)
            {
                m_stWizard.EnableNextButton = true;
            }
            else if (e.NewValue == CheckState.Unchecked)
            {
                if (_listTool.CheckedItems.Count < 2)
                    m_stWizard.EnableNextButton = false;
                else
                    m_stWizard.EnableNextButton = true;
            }
        }

        /// <summary>
        /// Adds one ConfigWorkobject control per tool robot. Next is on only when an earlier visit
        /// saved exactly as many configs as there are tool robots now. Any saved choice for the
        /// same robot name is restored into its control.
        /// </summary>
        private void Step2()
        {
            m_stWizard.UserHeader = m_Resource.GetString("CONFIG_STEP2_DESCRIPTION");
            ClearUserArea();

            m_stWizard.EnableNextButton = false;

            if (m_Workobject != null)
            {
                if (m_ToolRobots.Count != m_Workobject.Count)
                    m_stWizard.EnableNextButton = false;
                else
                    m_stWizard.EnableNextButton = true;
            }

            int i = 0;
            foreach (string robot in m_ToolRobots)
            {
                ConfigWorkobject _wobj = new ConfigWorkobject();
                // Controls are stacked 30 pixels apart, starting one control height down. Example:
                // the third robot (i = 2) is placed at y = 60 + Height.
                _wobj.Location = new Point(20, 30 * i + _wobj.Height);
                _wobj.Robot = robot;
                _wobj.UseExistingText = MultiMoveStrings.UseExistingWorkobject;
                m_stWizard.UserAreaControlAdd(_wobj);

                _wobj.DropDown += new EventHandler(_wobj_DropDown);
                _wobj.DataChanged += new EventHandler(_wobj_DataChanged);

                // On a first visit m_Workobject is null and an empty list stands in, so nothing is
                // restored.
                foreach (WorkObjectConfig data in m_Workobject ?? new ArrayList())
                {
                    if (data.Robot != robot)
                        continue;
                    if (data.State == CheckState.Checked)
                    {
                        _wobj.CheckStatus = CheckState.Checked;
                        _wobj.SelectedWorkobject = data.WorkObject;
                    }
                    else
                    {
                        _wobj.CheckStatus = CheckState.Unchecked;
                        _wobj.SelectedWorkobject = data.WorkObject;
                    }
                }

                i++;
            }
        }

        /// <summary>
        /// Checks the control that changed. An empty name is an error. A typed new name (box not
        /// checked) must pass the task's RAPID name check, and failing it shows the already-exists
        /// error. Next follows the result for this control only, so another control's error does
        /// not keep Next off.
        /// </summary>
        private void _wobj_DataChanged(object sender, EventArgs e)
        {
            bool isvalid = true;
            ConfigWorkobject _ctrl = sender as ConfigWorkobject;
            Mechanism mech = MechanismTools.GetMechanism(m_Mechanisms, _ctrl.Robot);

            // Clears any earlier message before the checks run.
            _ctrl.SetError("");

            if ((_ctrl.SelectedWorkobject == null) || (_ctrl.SelectedWorkobject == ""))
            {
                _ctrl.SetError(m_Resource.GetString("ERROR_NO_WOBJ_SELECTED"));
                isvalid = false;
            }
            else if (_ctrl.CheckStatus != CheckState.Checked)
            {
                if (!mech.Task.IsValidRapidNameInTaskScope(_ctrl.SelectedWorkobject))
                {
                    _ctrl.SetError(m_Resource.GetString("ERROR_WOBJ_EXISTS"));
                    isvalid = false;
                }
            }

            m_stWizard.EnableNextButton = isvalid;
        }

        /// <summary>
        /// Refills the drop-down with the robot task's existing work objects, leaving out wobj0 and
        /// any that IsAttached reports as attached, so only free ones can be picked.
        /// </summary>
        private void _wobj_DropDown(object sender, EventArgs e)
        {
            ConfigWorkobject _ctrl = sender as ConfigWorkobject;
            Mechanism mech = MechanismTools.GetMechanism(m_Mechanisms, _ctrl.Robot);
            RsDataDeclaration[] wobjs = mech.Task.FindDataDeclarationsByType(typeof(RsWorkObject));

            _ctrl.ClearItems();
            foreach (RsWorkObject wobj in wobjs)
            {
                if (wobj.Name != "wobj0")
                {
                    if (!IsAttached(wobj))
                        _ctrl.AddItem(wobj);
                }
            }
        }

        /// <summary>
        /// Shows the workpiece robot and the tool robot choices in a read-only PropertyGrid. Only
        /// the first three saved configs have slots, so any further ones are not shown.
        /// </summary>
        private void Step3()
        {
            m_stWizard.UserHeader = m_Resource.GetString("CONFIG_STEP3_DESCRIPTION");
            ClearUserArea();

            PropertyGrid _info = new PropertyGrid();
            _info.Location = new Point(20, 20);
            _info.Width = m_stWizard.UserAreaWidth - 40;
            _info.ToolbarVisible = false;
            _info.PropertySort = PropertySort.CategorizedAlphabetical;
            _info.HelpVisible = false;

            // Each ToolRobotN property is filled in the order of m_Workobject, which follows the
            // order of the step 2 controls.
            Propertygrid prop = new Propertygrid();
            prop.WorkpieceRobot = selectedWorkpieceRobot;
            int index = 0;
            foreach (WorkObjectConfig data in m_Workobject)
            {
                ToolRobotInfo trinfo = new ToolRobotInfo();
                trinfo.Robot = data.Robot;
                trinfo.WorkObject = data.WorkObject;

                switch (index)
                {
                    case 0:
                        prop.ToolRobot1 = trinfo;
                        break;
                    case 1:
                        prop.ToolRobot2 = trinfo;
                        break;
                    case 2:
                        prop.ToolRobot3 = trinfo;
                        break;
                }
                index++;
            }
            _info.SelectedObject = prop;
            m_stWizard.UserAreaControlAdd(_info);
        }

        /// <summary>
        /// Reports whether an object is bound to something in the active station. It returns true
        /// when the object is a child of any station attachment, and for a work object also when it
        /// is robot-held or its user frame is not programmed. It returns false when there is no
        /// active station or obj is null.
        /// </summary>
        private static bool IsAttached(object obj)
        {
            Station stn = Project.ActiveProject as Station;
            if (stn != null && obj != null)
            {
                foreach (Attachment att in stn.Attachments)
                {
                    if (att.AttachmentChild == obj)
                        return true;
                }

                if (obj is RsWorkObject)
                {
                    RsWorkObject wobj = obj as RsWorkObject;
                    if (wobj.RobotHold)
                        return true;
                    if (wobj.UserFrameProgrammed == false)
                        return true;
                }
            }
            return false;
        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetupSystem));
            this.SuspendLayout();
            // 
            // SetupSystem
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetupSystem";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);

        }

        #endregion

    }

    /// <summary>
    /// Holder shown in the step 3 PropertyGrid. The Category attributes group the workpiece robot
    /// and the up to three tool robots under separate headings.
    /// </summary>
    class Propertygrid
    {
        private string _wprobot;
        [Category("Workpiece Robot")]
        [Browsable(true)]
        public string WorkpieceRobot
        {
            get { return _wprobot; }
            set { _wprobot = value; }
        }

        private ToolRobotInfo _trobot1;
        [Category("Tool Robot(s)")]
        [Browsable(true)]
        [TypeConverter(typeof(ToolRobotConverter))]
        public ToolRobotInfo ToolRobot1
        {
            get { return _trobot1; }
            set { _trobot1 = value; }
        }

        private ToolRobotInfo _trobot2;
        [Category("Tool Robot(s)")]
        [Browsable(true)]
        [TypeConverter(typeof(ToolRobotConverter))]
        public ToolRobotInfo ToolRobot2
        {
            get { return _trobot2; }
            set { _trobot2 = value; }
        }

        private ToolRobotInfo _trobot3;
        [Category("Tool Robot(s)")]
        [Browsable(true)]
        [TypeConverter(typeof(ToolRobotConverter))]
        public ToolRobotInfo ToolRobot3
        {
            get { return _trobot3; }
            set { _trobot3 = value; }
        }
    }

    class ToolRobotConverter : ExpandableObjectConverter
    {
        /// <summary>
        /// Shows a ToolRobotInfo in the grid row as "Robot,WorkObject", for example "ROB_2,wobj1".
        /// Any other value or target type goes to the expandable converter.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                if (value is ToolRobotInfo)
                {
                    ToolRobotInfo info = value as ToolRobotInfo;
                    return info.Robot + "," + info.WorkObject;
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }

    /// <summary>
    /// With the expandable converter, the grid can open each tool robot row to show Robot and
    /// WorkObject separately.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    class ToolRobotInfo
    {
        private string _robot;
        public string Robot
        {
            set { _robot = value; }
            get { return _robot; }
        }

        private string _workobject;
        public string WorkObject
        {
            set { _workobject = value; }
            get { return _workobject; }
        }
    }

    /// <summary>
    /// Static helpers. The private constructor stops instances from being created.
    /// </summary>
    class StartPosition
    {
        private StartPosition()
        {
        }

        /// <summary>
        /// Returns Empty for an empty list. Otherwise every enabled kinematic is compared with each
        /// MechPosition for the same mechanism, joint by joint for NumberOfJointsAKS joints, using
        /// exact equality. The first mismatch returns Different. Otherwise the result is Equal,
        /// which includes the case where no position matches any enabled mechanism.
        /// </summary>
        static public CompareStatus ComparePositions(CKT_KinematicsCollection collection, ArrayList list)
        {
            if (list.Count < 1)
            {
                return CompareStatus.Empty;
            }
            else
            {
                foreach (CKT_Kinematics kin in collection)
                {
                    if (kin.Enabled)
                    {
                        foreach (MechPosition mpos in list)
                        {
                            if (mpos.mech == kin.ParentMechanismAKS)
                            {
                                for (int i = 0; i < kin.NumberOfJointsAKS; i++)
                                {
                                    if (kin.ParentMechanismAKS.GetJointValues()[i] != mpos.joints[i])
                                    {
                                        return CompareStatus.Different;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return CompareStatus.Equal;
        }

        /// <summary>
        /// Moves every enabled tool-role mechanism, except lockedMech, to its first path target.
        /// When lockedMech is not the workpiece robot, the workpiece robot is moved first, so that
        /// the locked mechanism's first target lies on its current tool frame. A failed jump or
        /// inverse kinematics only sets the result to false; the remaining robots are still
        /// processed.
        /// </summary>
        static public bool JumpToLocked(CKT_KinematicsCollection kinCollection, string lockedMech)
        {
            bool success = true;
            ArrayList toolRobots = new ArrayList();
            toolRobots.Clear();
            foreach (CKT_Kinematics kin in kinCollection)
            {
                if ((kin.Enabled) && (kin.ParentMechanismAKS.Name != lockedMech))
                {
                    if (kin.KinRole == CKT_Kinematics.eKT_KinRole.kinRoleTool)
                    {
                        toolRobots.Add(kin);
                    }
                }
            }

            CKT_Kinematics masterKin = MechanismTools.GetKinematic(kinCollection, lockedMech);
            if (masterKin.KinRole != CKT_Kinematics.eKT_KinRole.kinRoleWorkpice)
            {
                CKT_Kinematics wpKinematics = MechanismTools.GetWorkpieceRobot(kinCollection);
                
                // Any leftover temporary robtarget from an earlier call is removed before a new
                // one of the same name is added.
                RsRobTarget robTarget = wpKinematics.ParentMechanismAKS.Task.FindDataDeclarationFromModuleScope("tmpJumpToTarget", string.Empty) as RsRobTarget;
                if (robTarget != null)
                {
                    wpKinematics.ParentMechanismAKS.Task.DataDeclarations.Remove(robTarget);
                }
                robTarget = new RsRobTarget();
                robTarget.Name = "tmpJumpToTarget";
                wpKinematics.ParentMechanismAKS.Task.DataDeclarations.Add(robTarget);

                RsWorkObject tempWobj = wpKinematics.ParentMechanismAKS.Task.ActiveWorkObject;
                RsTarget target = new RsTarget(tempWobj, robTarget);
                target.Name = "tmpJumpToTarget";

                // The active tool of the locked mechanism becomes the first tool data used in its
                // first path procedure, so its tool frame is the one the path was taught with.
                masterKin.ParentMechanismAKS.Task.ActiveTool = DataTools.FindFirstToolData(masterKin.PathCollection[0].RsPathProcedureList[0]);

                Matrix4 wmasterMatrix = masterKin.ParentMechanismAKS.Task.ActiveTool.Frame.GlobalMatrix;
                Matrix4 wmasterTarget = masterKin.PathCollection.FirstRsTarget.Transform.GlobalMatrix;
                
                Matrix4 twslave = wpKinematics.ParentMechanismAKS.Task.ActiveTool.Frame.GlobalMatrix;

                // relativeTwSlave is the locked robot's first target expressed in the workpiece
                // robot's tool frame. newTW puts the workpiece tool frame where that target would
                // coincide with the locked robot's current tool frame: newTW * relativeTwSlave
                // equals wmasterMatrix.
                Matrix4 relativeTwSlave = twslave.Inverse() * wmasterTarget;
                Matrix4 newTW = (wmasterMatrix * relativeTwSlave.Inverse());

                target.Transform.GlobalMatrix = newTW;
                wpKinematics.ParentMechanismAKS.Task.Targets.Add(target);

                if (!target.JumpTo(wpKinematics.ParentMechanismAKS.Task.ActiveTool))
                {
                    success = false;
                }

                // The temporary target and robtarget are removed whether or not the jump
                // succeeded.
                wpKinematics.ParentMechanismAKS.Task.Targets.Remove(target);
                wpKinematics.ParentMechanismAKS.Task.DataDeclarations.Remove(robTarget);
            }
            foreach (CKT_Kinematics kin in toolRobots)
            {
                kin.ParentMechanismAKS.Task.ActiveTool = DataTools.FindFirstToolData(kin.PathCollection[0].RsPathProcedureList[0]);
                double[] toolJoints;
                // The joints are applied only when inverse kinematics finds a solution for the
                // first target with the first tool data of the path.
                if (kin.ParentMechanismAKS.CalculateInverseKinematics(kin.PathCollection.FirstRsTarget, kin.ParentMechanismAKS.Task.ActiveTool, false, out toolJoints))
                {
                    kin.ParentMechanismAKS.SetJointValues(toolJoints, true);
                }
                else
                {
                    success = false;
                }
            }
            return success;
        }
    }
}
