/*
 * Shared enums and small structs for the add-in: cleanup scopes, grouped error messages, analysis
 * and comparison results, mechanism joint snapshots, multi-teach settings and tool tolerance.
 */
using System.Windows.Forms;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Environment;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using DRAVEVIO.Robotics.Math;
using DRAVEVIOInternal.GUISupport;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using IPOS = QualeLia.MultiMove.API;
using Infragistics.Win;

namespace DRAVEVIO.Robotics.RobotStudio.Addins.MultiMove
{
	enum SystemCleanUp
	{
		Complete=0,
		Program=1,
		Motion=2,
		Setup=3,
		MultiTeach=4
	}

	/// <summary>
	/// Pairs a message text with whether it belongs to a group entry or an item entry.
	/// </summary>
	struct ErrorMessage
	{
		public GroupType Group;
		public string Text;
	}

	enum GroupType
	{
		Group = 0, 
		Item = 1
	}

	enum imageIDs
	{
		idIconRed = 8
	}

	public enum AnalyzeStatus
	{
		Analyzing=0,
		Ok=1,
		Error=2,
		Information=3
	}

	public enum CompareStatus	
	{
		Equal = 0, 
		Different = 1, 
		Empty = 2
	}
	/// <summary>
	/// Holds a mechanism together with one set of its joint values.
	/// </summary>
	struct MechPosition
	{
		public Mechanism mech;
		public double[] joints;
	}

	/// <summary>
	/// Names the task and path procedure that one multi-teach entry works on.
	/// </summary>
	internal struct MultiTeachInfo
	{
		public RsTask task;
		public RsPathProcedure path;
	}

	internal struct MultiTeachInst
	{
		public string onInstruction;	// option=moveL/moveAbsJ/none
		public string offInstruction;	// option=moveL/moveAbsJ/none
		public bool addID;				// addID instruction
	}

	/// <summary>
	/// Analysis result codes, split into inconsistencies, errors and path-analysis outcomes.
	/// </summary>
	public enum AnalyzeMessage
	{
		// Inconsistency
		IdOutsideSyncMove,		// id outside move syncmove operation
		
		// Errors
		IdMissing,				// id missing
		IdMissmatch,			
		NoSyncMoveOn,			
		NoSyncMoveOff,			
		SyncMoveOnOffMissmatch,	
		Ok,
		SyncedInstructionCountDiffer,
		
		// ---> analyze path
		NotAMoveInstruction,
		Undefined,
		TaskListCountDiffer,
		TaskListNameDiffer,
		SyncIdentCountDiffer,
		SyncIdentNameDiffer,
		ZoneDataMissing,
		ZoneDataDiffer
	}

	/// <summary>
	/// Tolerance settings, with a weight, that can be switched on or off.
	/// </summary>
	struct ToolTolerance			
	{
		public bool Enabled;
		public double ToleranceValue;
		public double ToleranceWeight;
	}
}
