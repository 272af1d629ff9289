/*
 * A Windows Forms user control that hosts the MultiMove add-in's panels: explorer bars, data
 * grids, combo editors, playback buttons and a status label. The constructor builds the designer
 * controls, creates three UI timers, subscribes to static project and logger events, and registers
 * three value lists on the paths grid. It then sets header and item images from embedded resources
 * and calls InitializeMultiMove last. The private fields below hold the state that the timer and
 * event handlers share, including two static fields common to every instance. Dispose reverses the
 * setup by releasing the timers and m_qualelia and removing the static event handlers.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using QualeLia.AdditionalTools;
using QualeLia.MultiMove.API;

using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Environment;
using DRAVEVIO.Robotics.Math;

using DRAVEVIO.Robotics.RobotStudio.Stations;

namespace DRAVEVIO.Robotics.RobotStudio.Addins.MultiMove
{
	public partial class MultiMoveControl : System.Windows.Forms.UserControl
	{

		/// <summary>
		/// Designer component container; Dispose does its managed cleanup only when disposing is
		/// true and this container is not null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Main explorer bar; the constructor indexes its groups 0 through 4 to set header images,
		/// so it must keep at least five groups or that indexing fails.
		/// </summary>
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar MultiMove_Explorerbar;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl1;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl2;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar barBasicConfig;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl5;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl6;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbSelectedSystem;
		private Infragistics.Win.Misc.UltraLabel lblSelectSystem;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl10;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl13;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar barMotion;
		/// <summary>
		/// Paths grid; the constructor adds three value lists keyed Order1, Order2 and Order3 to
		/// its display layout and keeps them in pathlist.
		/// </summary>
		private Infragistics.Win.UltraWinGrid.UltraGrid grdPaths;
		private Infragistics.Win.UltraWinDataSource.UltraDataSource dsPaths;
		private Infragistics.Win.UltraWinDataSource.UltraDataSource dsRobots;
		private Infragistics.Win.UltraWinGrid.UltraGrid grdRobots;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager menuPlayButton;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MultiMoveControl_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MultiMoveControl_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MultiMoveControl_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MultiMoveControl_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ultraExplorerBar1;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl15;
		private Infragistics.Win.Misc.UltraButton btnCreatePaths;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar barCreate;
		private Infragistics.Win.UltraWinProgressBar.UltraProgressBar pgbCreate;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl16;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbJointWeightRobot;
		private Infragistics.Win.UltraWinDataSource.UltraDataSource dsJointFreeze;
		private Infragistics.Win.Misc.UltraLabel lblJointWeightRobot;
		private Infragistics.Win.UltraWinGrid.UltraGrid grdJointFreeze;
		private Infragistics.Win.UltraWinDataSource.UltraDataSource dsToolConstrains;
		private Infragistics.Win.UltraWinGrid.UltraGrid grdTCPFreeze;
		private Infragistics.Win.Misc.UltraButton btnPickTCP;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl18;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl19;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl11;
		private Infragistics.Win.UltraWinDataSource.UltraDataSource dsToolTolerance;
		private Infragistics.Win.UltraWinGrid.UltraGrid grdToolTolerance;
		private Infragistics.Win.UltraWinGrid.UltraGrid grdToolOffset;
		private Infragistics.Win.UltraWinDataSource.UltraDataSource dsToolOffset;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tbpExecute;
		private Infragistics.Win.Misc.UltraButton btnbwd;
		private Infragistics.Win.Misc.UltraButton btnFastbwd;
		private Infragistics.Win.Misc.UltraLabel lblSimulationSpeed;
		private Infragistics.Win.Misc.UltraDropDownButton btnPlay;
		private Infragistics.Win.Misc.UltraButton btnFastfwd;
		private Infragistics.Win.Misc.UltraButton btnfwd;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl4;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl7;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl12;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMultiTeachTargetName;
		private Infragistics.Win.Misc.UltraLabel lblMultiTeachTargetName;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMultiTeachPathName;
		private Infragistics.Win.Misc.UltraLabel lblMultiTeachPathName;
		private Infragistics.Win.Misc.UltraLabel lblMultiTeachStartID;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor numMultiTeachStartID;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor numMultiTeachIDStepRate;
		private Infragistics.Win.Misc.UltraLabel lblMultiTeachIDStepRate;
		private Infragistics.Win.Misc.UltraButton btnMultiTeach;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTaskArray;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSyncIdent;
		private Infragistics.Win.Misc.UltraLabel lblSyncIdent;
		private Infragistics.Win.Misc.UltraButton btnMultiTeachDone;
		private System.Windows.Forms.ImageList multiTeachImageList;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar barMultiTeach;
		private Infragistics.Win.Misc.UltraLabel lblMultiTeachTask;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor numStepID;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor numStartId;
		private Infragistics.Win.Misc.UltraLabel lblStepIDHeader;
		private Infragistics.Win.Misc.UltraLabel lblStartIDHeader;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbWorkpieceTCP;
		private Infragistics.Win.Misc.UltraLabel lblWorkpieceTCP;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbWorpieceWobj;
		private Infragistics.Win.Misc.UltraLabel lblWorkpieceWobj;
		private Infragistics.Win.Misc.UltraExpandableGroupBox expCreateSettings;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCreateTaskArray;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCreateSyncIdent;
		private Infragistics.Win.Misc.UltraLabel lblCreateTasks;
		private Infragistics.Win.Misc.UltraLabel lblCreateSyncident;
		private DRAVEVIOInternal.GUISupport.SliderEx sldSimulationSpeed;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkStopAtEnd;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkSimOnline;
		private Infragistics.Win.Misc.UltraGroupBox grpPlaySettings;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkCancelAtError;
		private Infragistics.Win.Misc.UltraGroupBox grpStatus;
		private Infragistics.Win.Misc.UltraLabel lblPathStatus;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl8;
		private Infragistics.Win.UltraWinDock.UltraDockManager dockWindowsManager;
		private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
		private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _MultiMoveControlUnpinnedTabAreaLeft;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _MultiMoveControlUnpinnedTabAreaTop;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _MultiMoveControlUnpinnedTabAreaBottom;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _MultiMoveControlUnpinnedTabAreaRight;
		private Infragistics.Win.UltraWinDock.AutoHideControl _MultiMoveControlAutoHideControl;
		/// <summary>
		/// Tools explorer bar; the constructor finds its groups and items by key ("Setup"/"Config"
		/// and "Analyze" with four items), so renaming a key in the designer breaks the
		/// constructor.
		/// </summary>
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar uebTools;
		private Infragistics.Win.Misc.UltraLabel lblSyncInstruction;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbSyncInstruction;
		private Infragistics.Win.Misc.UltraLabel lblTCPConstrainsRobot;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbTCPConstrainsRobot;
		private Infragistics.Win.Misc.UltraLabel lblToolToleranceRobots;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbToolToleranceRobots;
		private Infragistics.Win.Misc.UltraLabel lblToolOffsetRobots;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbToolOffsetRobots;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtToolPathPrefix;
		private Infragistics.Win.Misc.UltraLabel lblToolPathPrefix;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTargetPrefix;
		private Infragistics.Win.Misc.UltraLabel lblTargetPrefix;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkWatchLoopCloser;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl9;
		private Infragistics.Win.Misc.UltraButton btnSetStartPosition;
		private Infragistics.Win.UltraWinDataSource.UltraDataSource dsStartPosition;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbLockMechanism;
		private Infragistics.Win.Misc.UltraLabel lblHeaderLockMechanism;
		private System.Windows.Forms.Button btnUpDatePathGrid;

		/// <summary>
		/// Disposed in Dispose only when not null, so the control can be torn down before this is
		/// ever assigned.
		/// </summary>
		private CKT_QualeLia m_qualelia;
		/// <summary>
		/// Static, so the selected controller is shared by every instance of this control, not held
		/// per instance.
		/// </summary>
		private static RsIrc5Controller CurrentSystem;
		private bool ExternalAxisExist;
		/// <summary>
		/// Also static and shared across all instances, like CurrentSystem.
		/// </summary>
		private static string _systemToUpdate;
		private bool ApplicationInitialized;
		private bool ReCalculationNeeded;
		/// <summary>
		/// m_Play and m_Perform tick every 25 ms, about 40 times a second, and m_Status every 500
		/// ms; Windows Forms timers raise Tick on the UI thread, so their handlers may touch
		/// controls directly.
		/// </summary>
		private System.Windows.Forms.Timer m_Play;
		private System.Windows.Forms.Timer m_Perform;
		private bool Paused;
		private System.Windows.Forms.Timer m_Status;
		private bool runningStatus;
		private bool CancelButtonPressed;
		private bool SyncMoveOnAdded;
		private int currentID;
		/// <summary>
		/// Relative path, "addins" joined with the XML file name, so any file access with it
		/// resolves against the process's current directory.
		/// </summary>
		private static readonly string multiTeachXMLFile = System.IO.Path.Combine("addins", "MultiMoveInstructions.xml");
		/// <summary>
		/// Factors for converting between a percentage and a fraction: 50 * PercentageToValue gives
		/// 0.5, and 0.5 * ValueToPercentage gives 50.
		/// </summary>
		private const double PercentageToValue = 0.01;
		private const double ValueToPercentage = 100d;
		private CKT_WatchPath m_WatchPath;

		/// <summary>
		/// Looks up strings from the MultiMoveStrings resources embedded in this assembly, choosing
		/// the current UI culture when a localized set exists.
		/// </summary>
		private System.Resources.ResourceManager m_Resource =
			new System.Resources.ResourceManager("DRAVEVIO.Robotics.RobotStudio.Addins.MultiMove.MultiMoveStrings", System.Reflection.Assembly.GetExecutingAssembly());

		/// <summary>
		/// Starts from the Defaults motion data rather than an empty value.
		/// </summary>
		private CKT_IPOSetup.SKT_IMotionData motiondata = CKT_IPOSetup.SKT_IMotionData.Defaults;
		/// <summary>
		/// This array and the two below have six elements, all starting at 0.0 or false.
		/// </summary>
		private double[] tcpConstrainValues = new double[6];
		private bool[] tcpConstrainsEnable = new bool[6];
		private bool[] toolToleranceEnable = new bool[6];
		/// <summary>
		/// Untyped Hashtable, so every read needs a cast to the stored type.
		/// </summary>
		private Hashtable m_Tolerances = new Hashtable();
		/// <summary>
		/// These three flags start true and the string below starts empty, so code that tests them
		/// sees those values until they are changed.
		/// </summary>
		private bool GridsUnderUpdate = true;
		private bool RunForward = true;
		private bool DisplayMessage = true;
		private string previousTarget = "";
		/// <summary>
		/// Three slots for the value lists created on grdPaths; index 0, 1 and 2 match the keys
		/// Order1, Order2 and Order3.
		/// </summary>
		private Infragistics.Win.ValueList[] pathlist = new Infragistics.Win.ValueList[3];
		/// <summary>
		/// MultiTeachPaths and multiTeachInfo have four slots each, all null until assigned.
		/// </summary>
		private RsPathProcedure[] MultiTeachPaths = new RsPathProcedure[4];
		private Hashtable multiTeachData = new Hashtable();
		private MultiTeachInfo[] multiTeachInfo = new MultiTeachInfo[4];
		private Hashtable multiTeachInstructions = new Hashtable();
		private ArrayList mechPositionList = new ArrayList();
		private ArrayList closeLoopPosition = new ArrayList();
		private string messageDescription = "";
		private Hashtable errorMessages = new Hashtable();
		/// <summary>
		/// Created here instead of in InitializeComponent, so it is not part of the components
		/// container.
		/// </summary>
		private System.Windows.Forms.ErrorProvider m_ErrorProvider = new System.Windows.Forms.ErrorProvider();


        #region Constructor & Init

        /// <summary>
        /// The order matters: controls first, then timers and events, then grid value lists and
        /// images, and InitializeMultiMove last.
        /// </summary>
        public MultiMoveControl()
		{
			// Must run first, because every control, explorer-bar group and image list used below
			// is created here.
			InitializeComponent();
            uebTools.Groups[0].Visible = true;

            // Windows Forms timers start disabled, so none of the three runs until Start is called
            // or Enabled is set; the Stop calls below only state that.
            m_Play = new System.Windows.Forms.Timer();
            m_Play.Tick +=new EventHandler(m_Play_Tick);
            m_Play.Interval = 25;

            m_Status = new System.Windows.Forms.Timer();
            m_Status.Interval = 500;
            m_Status.Tick += new EventHandler(m_Status_Tick);
            m_Status.Stop();
            
            m_Perform = new System.Windows.Forms.Timer();
            m_Perform.Tick += new EventHandler(m_Perform_Tick);
            m_Perform.Interval = 25;
            m_Perform.Stop();

            // These events are static and keep a reference to this control until Dispose removes
            // the handlers; without the removal a closed control would keep receiving callbacks
            // and could not be collected.
            ProjectObject.ProjectObjectChanged += new ProjectObjectChangedEventHandler(Project_ProjectObjectChanged);
            Project.ActiveProjectChanged += new EventHandler(Project_ActiveProjectChanged);
			Logger.LogMessageActivated += new EventHandler(Logger_LogMessageActivated);


            // Adding a value list to the display layout makes it selectable for grid columns; the
            // returned objects are kept so they can be filled later without a lookup by key.
            pathlist[0] = this.grdPaths.DisplayLayout.ValueLists.Add("Order1");
            pathlist[1] = this.grdPaths.DisplayLayout.ValueLists.Add("Order2");
            pathlist[2] = this.grdPaths.DisplayLayout.ValueLists.Add("Order3");

            LoadImageList();

            // Bitmap(Type, string) looks for an embedded resource named after the type's namespace
            // plus this name, for example
            // DRAVEVIO.Robotics.RobotStudio.Addins.MultiMove.images.Setup.png; a wrong name throws
            // ArgumentException here.
            MultiMove_Explorerbar.Groups[0].Settings.AppearancesSmall.HeaderAppearance.Image = new System.Drawing.Bitmap(typeof(MultiMoveControl), "images.Setup.png");
            MultiMove_Explorerbar.Groups[1].Settings.AppearancesSmall.HeaderAppearance.Image = new System.Drawing.Bitmap(typeof(MultiMoveControl), "images.Motion.png");
            MultiMove_Explorerbar.Groups[2].Settings.AppearancesSmall.HeaderAppearance.Image = new System.Drawing.Bitmap(typeof(MultiMoveControl), "images.Create.png");
            MultiMove_Explorerbar.Groups[3].Settings.AppearancesSmall.HeaderAppearance.Image = new System.Drawing.Bitmap(typeof(MultiMoveControl), "images.MultiTeach.png");
            MultiMove_Explorerbar.Groups[4].Settings.AppearancesSmall.HeaderAppearance.Image = new System.Drawing.Bitmap(typeof(MultiMoveControl), "images.tools.png");

            // Keyed lookups; a missing group or item key makes this fail at construction time.
            uebTools.Groups["Setup"].Items["Config"].Settings.AppearancesSmall.Appearance.Image = new System.Drawing.Bitmap(typeof(MultiMoveControl), "images.Settings.png");

            uebTools.Groups["Analyze"].Items["Compare"].Settings.AppearancesSmall.Appearance.Image = new System.Drawing.Bitmap(typeof(MultiMoveControl), "images.analyze.png");
            uebTools.Groups["Analyze"].Items["Recalculate"].Settings.AppearancesSmall.Appearance.Image = new System.Drawing.Bitmap(typeof(MultiMoveControl), "images.recalculate.png");
            uebTools.Groups["Analyze"].Items["MakeMulti"].Settings.AppearancesSmall.Appearance.Image = new System.Drawing.Bitmap(typeof(MultiMoveControl), "images.ConvertPath.png");
            uebTools.Groups["Analyze"].Items["CreateTaskList"].Settings.AppearancesSmall.Appearance.Image = new System.Drawing.Bitmap(typeof(MultiMoveControl), "images.CreateTaskList.png");
            uebTools.Groups["Analyze"].Items["CreateSyncIdent"].Settings.AppearancesSmall.Appearance.Image = new System.Drawing.Bitmap(typeof(MultiMoveControl), "images.SyncIdent.png");


            // The status label starts with the image at the idIconRed index of
            // multiTeachImageList.
            lblPathStatus.Appearance.Image = multiTeachImageList.Images[(int)imageIDs.idIconRed];

            // Runs after the timers, event handlers, value lists and images are all in place.
            InitializeMultiMove();
        }
        #endregion
 
        #region Component Designer generated code

        /// <summary>
        /// When disposing is false only base.Dispose runs, and no managed objects are touched.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
				m_Play.Dispose();
				m_Perform.Dispose();
				m_Status.Dispose();

                if (m_qualelia != null)
                {
                    m_qualelia.Dispose();
                }

                // Removing a new delegate instance works because delegate equality compares target
                // and method, so this removes the handler added in the constructor.
                ProjectObject.ProjectObjectChanged -= new ProjectObjectChangedEventHandler(Project_ProjectObjectChanged);
				Project.ActiveProjectChanged -= new EventHandler(Project_ActiveProjectChanged);
				Logger.LogMessageActivated -= new EventHandler(Logger_LogMessageActivated);
			}
			// Runs on every path, so the base control always gets to release its own handle and
			// resources.
			base.Dispose( disposing );
		}
        #endregion
    }

}
