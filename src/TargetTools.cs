/*
 * Static helpers that write a computed move result from the kinematics into station data. They can
 * create a joint target, set external axis values on the rob targets of an existing move
 * instruction, or create a new rob target with an RsTarget placed relative to the task's active
 * work object. The first two helpers choose the mechanical unit the same way: the last unit of the
 * mechanism that has an active joint with a non-zero kinematic weight. They then copy that unit's
 * joint values into external axis slots by logical axis. The joint values always come from the
 * first row of the result's joint arrays.
 */
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using QualeLia.MultiMove.API;

namespace DRAVEVIO.Robotics.RobotStudio.Addins.MultiMove
{
	internal class TargetTools
	{
		#region Constructors
		/// <summary>
		/// The constructor is private, so only the static members are used.
		/// </summary>
		private TargetTools()
		{

		}
		#endregion
		#region Public methods

		/// <summary>
		/// Returns null when either argument is null. The declaration is added to the task only
		/// when no module-scope declaration of that name exists. A new, unregistered target is
		/// returned even when the name is already taken.
		/// </summary>
		public static RsJointTarget CreateJointTarget(CKT_Kinematics kinematic, CKT_CreatePathData.CKT_MoveInstruction result, string targetName)
		{

			if(kinematic == null || result == null)
			{
				return null;
			}
			RsDataDeclaration decl;
			RsJointTarget jointtarget = new RsJointTarget();
			jointtarget.Name = targetName;
			decl = jointtarget as RsDataDeclaration;
			
			RsMechanicalUnit[] munits = (kinematic.ParentMechanismAKS.Task.Parent as RsIrc5Controller).FindMechanicalUnitsByMechanism(kinematic.ParentMechanismAKS);
			int[] activejoints = munits[0].GetActiveJoints();
			int i,j = 0;
			
			// With several units, j ends as the last unit that has a non-zero-weight joint.
			// Example: unit 0 has joints 7 and 8 with weight 0, and unit 1 has joint 9 with weight
			// 1, so j = 1. With one unit, j stays 0.
			if(munits.Length > 1)
			{
				for(i=0;i<munits.Length;i++)
				{
					foreach(int joint in munits[i].GetActiveJoints())
					{
						// The weight array is indexed by joint number minus one, so joint numbers
						// start at 1.
						if(kinematic.GetWeightsAKS()[joint-1] != 0)
						{
							j=i;
						}
					}
				}
			}

			activejoints = munits[j].GetActiveJoints();
			int[] activeaxis = munits[j].GetLogicalAxis();

			if(kinematic.ParentMechanismAKS.Task.FindDataDeclarationFromModuleScope(decl.Name,string.Empty) == null)
			{
				kinematic.ParentMechanismAKS.Task.DataDeclarations.Add(decl);
			}

			ExternalAxisValues extax = new ExternalAxisValues();
			double[] joints = extax.GetAxisValues();

			for(i=0;i<activejoints.Length;i++)
			{
				// Logical axis 7 maps to slot 0. Example: activeaxis[i] = 8 and activejoints[i] =
				// 3 give joints[1] = JointValues_ToPoint[0][2].
				joints[activeaxis[i]-7] = result.JointValues_ToPoint[0][activejoints[i]-1];
			}
			// extax is passed by ref so that the edited values are stored back into it.
			ExternalAxisValues.SetAxisValues(ref extax,joints);

			jointtarget.SetExternalAxes(extax, true);
			
			return jointtarget;
		}

		/// <summary>
		/// Set the external axis values for a RsRobTarget.
		/// </summary>
		/// <param name="pathToUpdate">The selected path</param>
		/// <param name="position">The position of the selected RsRobtarget in the path</param>
		public static void SetRobTargetExtValues(RsPathProcedure pathToUpdate, int position, CKT_Kinematics kinematic, CKT_CreatePathData.CKT_MoveInstruction data)
		{
			// Returns without changes when the path, kinematic or data is null. position must
			// index a move instruction in the path.
			if(pathToUpdate == null || kinematic == null || data == null)
			{
				return;
			}
			RsMoveInstruction mi = pathToUpdate.Instructions[position] as RsMoveInstruction;
			RsTask task = (pathToUpdate.Parent) as RsTask;

			RsMechanicalUnit[] munits = (task.Parent as RsIrc5Controller).FindMechanicalUnitsByMechanism(kinematic.ParentMechanismAKS);
			int[] activejoints = munits[0].GetActiveJoints();
			int i,j = 0;
			int[] activeaxis;
			// Here the selection loop also runs for a single unit. The check below then sets j
			// back to 0.
			for(i=0;i<munits.Length;i++)
			{
				foreach(int joint in munits[i].GetActiveJoints())
				{
					if(kinematic.GetWeightsAKS()[joint-1] != 0)
					{
						j=i;
					}
				}
			}
			if(munits.Length == 1)
			{
				j=0;
			}
			activejoints = munits[j].GetActiveJoints();
			activeaxis = munits[j].GetLogicalAxis();
			
			// A plain move updates only the first RsTarget that refers to the to-point rob target,
			// and also sets its configuration status to Store.
			if(mi.GetCirPointArgument() == null)
			{
				RsRobTarget rt = task.FindDataDeclarationFromModuleScope(mi.GetToPointArgument().Value, pathToUpdate.ModuleName) as RsRobTarget;
				RsTarget[] t = task.FindTargetsByRobTarget(rt);
				ExternalAxisValues extax = new DRAVEVIO.Robotics.RobotStudio.Stations.ExternalAxisValues();
				double[] joints = extax.GetAxisValues();
				for(i=0;i<activejoints.Length;i++)
				{
					joints[activeaxis[i]-7] = data.JointValues_ToPoint[0][activejoints[i]-1];
				}
				DRAVEVIO.Robotics.RobotStudio.Stations.ExternalAxisValues.SetAxisValues(ref extax, joints);
				t[0].RobTarget.SetExternalAxes(extax, true);
				t[0].RobTarget.ConfigurationStatus = ConfigurationStatus.Store;
			}
			else
			{
				RsRobTarget rt = task.FindDataDeclarationFromModuleScope(mi.GetToPointArgument().Value, pathToUpdate.ModuleName) as RsRobTarget;
				RsTarget[] t = task.FindTargetsByRobTarget(rt);
				rt = task.FindDataDeclarationFromModuleScope(mi.GetCirPointArgument().Value,pathToUpdate.ModuleName) as RsRobTarget;
				RsTarget[] tc = task.FindTargetsByRobTarget(rt);
				// One extax is used for both points. The circular point's values are set and
				// applied first, then overwritten with the to-point values for the main target, so
				// this order decides which target gets which values.
				ExternalAxisValues extax;
				extax = new DRAVEVIO.Robotics.RobotStudio.Stations.ExternalAxisValues();
				double[] ajoints = extax.GetAxisValues();
				double[] cjoints = extax.GetAxisValues();
				for(i=0;i<activejoints.Length;i++)
				{
					ajoints[activeaxis[i]-7] = data.JointValues_ToPoint[0][activejoints[i]-1];
					cjoints[activeaxis[i]-7] = data.JointValues_CirPoint[0][activejoints[i]-1];
				}
				DRAVEVIO.Robotics.RobotStudio.Stations.ExternalAxisValues.SetAxisValues(ref extax, cjoints);
				tc[0].RobTarget.SetExternalAxes(extax, true);
				DRAVEVIO.Robotics.RobotStudio.Stations.ExternalAxisValues.SetAxisValues(ref extax, ajoints);
				t[0].RobTarget.SetExternalAxes(extax, true);
			}
		}


		/// <summary>
		/// The rob target is always added to the task's declarations, with no name check. The tool
		/// is looked up by name, and both the work object and the tool are returned through the out
		/// parameters.
		/// </summary>
		public static RsRobTarget CreateRsTarget(CKT_Kinematics kinematic, CKT_CreatePathData.CKT_MoveInstruction data, string name, bool cirpoint, out RsWorkObject wobj, out RsToolData tool)
		{
			RsRobTarget target = null;
			RsTask task = kinematic.ParentMechanismAKS.Task;
			Matrix4 invWobj;
			RsWorkObject toolwobj = null;
			RsToolData tooldata = null;
			
			target = new RsRobTarget();
			target.Name = name;
			
			task.DataDeclarations.Add(target);

			toolwobj = task.ActiveWorkObject;
		 	
			tooldata = SearchTools.FindRsToolData(task, data.ToolName);

			
			RsTarget rsTarget = new RsTarget(toolwobj, target);
			
			if(kinematic.KinRole == CKT_Kinematics.eKT_KinRole.kinRoleTool)
			{
				// For a tool-role kinematic, only the inverted object frame is applied, and the
				// result is set as the local Transform.Matrix.
				invWobj = toolwobj.ObjectFrame.Matrix;
				invWobj.InvertRigid();
				if(cirpoint)
				{
					rsTarget.Transform.Matrix = invWobj * data.Frame_CirPoint;
				}
				else
				{
					rsTarget.Transform.Matrix = invWobj * data.Frame_ToPoint;
				}
				
				task.Targets.Add(rsTarget);
			}
			else
			{
				// Other roles invert object frame times user frame and set the result as the
				// global matrix. Example: with identity user frame, this is the same inverse as
				// the tool case.
				invWobj = toolwobj.ObjectFrame.Matrix * toolwobj.UserFrame.Matrix;
				invWobj.InvertRigid();
				rsTarget.Transform.GlobalMatrix = invWobj * (cirpoint ? data.Frame_CirPoint : data.Frame_ToPoint);
			
				task.Targets.Add(rsTarget);
			}
			// Makes the reference frame match the target's global placement.
			rsTarget.ReferenceFrame.GlobalMatrix = rsTarget.Transform.GlobalMatrix;

			// The configuration is taken from the same point, circular or to-point, that gave the
			// frame.
			if(cirpoint)
			{
				target.ConfigurationData = task.Mechanism.GetConfiguration(data.JointValues_CirPoint[0]);
			}
			else
			{
				target.ConfigurationData = task.Mechanism.GetConfiguration(data.JointValues_ToPoint[0]);
			}

			wobj = toolwobj;
			tool = tooldata;

			return target; 
		}
		#endregion
	}
}
