/*
 * Creates RAPID data declarations in controller tasks and reads task programs. The add and build
 * methods each come in two forms. One takes a kinematics collection and works on the task of each
 * enabled entry's parent mechanism. The other takes an ArrayList of RsTask or task names. The
 * lookup helpers scan declarations or path instructions and return the first match or null.
 */
using System.Collections;
using System.Text;
using QualeLia.MultiMove.API;
using DRAVEVIO.Robotics.RobotStudio.Stations;

namespace DRAVEVIO.Robotics.RobotStudio.Addins.MultiMove
{
	internal static class DataTools
	{
		/// <summary>
		/// Returns the first generic declaration whose InitialExpression equals value by exact,
		/// case-sensitive comparison, or null when none matches.
		/// </summary>
		public static RsGenericDataDeclaration SearchTaskList(RsTask task, string value)
		{
          RsDataDeclaration[] dataDec = task.FindDataDeclarationsByType(typeof(RsGenericDataDeclaration));
          foreach (RsGenericDataDeclaration decl in dataDec)
          {
            if (decl.InitialExpression == value)
              return decl;
          }
          return null;
	    }

        /// <summary>
        /// Adds a new task-scoped SyncIdent declaration to the task of every enabled entry,
        /// whatever its mechanism type. It returns true whenever it returns at all, and exceptions
        /// from the add reach the caller.
        /// </summary>
        public static bool AddSyncIdentToTasks(CKT_KinematicsCollection kinCollection, string syncident)
        {
          foreach (CKT_Kinematics kinematics in kinCollection)
          {
            if (kinematics.Enabled)
            {
              RsGenericDataDeclaration dec = new RsGenericDataDeclaration(syncident, "SyncIdent");
            dec.StorageType = RapidStorageType.Task;
            kinematics.ParentMechanismAKS.Task.DataDeclarations.Add(dec);
            }
          }
          return true;
        }
        /// <summary>
        /// Does the same for a plain list, whose every element must be an RsTask or the foreach
        /// cast throws.
        /// </summary>
        public static bool AddSyncIdentToTasks(ArrayList tasks, string syncident)
		{
          foreach(RsTask task in tasks)
          {
            RsGenericDataDeclaration dec = new RsGenericDataDeclaration(syncident, "SyncIdent");
            dec.StorageType = RapidStorageType.Task;
            task.DataDeclarations.Add(dec);
          }                  
          return true;
		}
        /// <summary>
        /// Adds a constant Tasks array holding expression to the task of each enabled robot arm,
        /// external axis or positioning system. Any exception gives false, and declarations added
        /// before the failure stay in their tasks.
        /// </summary>
        public static bool AddTasksListToTask(CKT_KinematicsCollection kinCollection, string name, string expression)
        {
          // The length counts enabled entries of every mechanism type, and this one dim array
          // instance is passed to every declaration below.
          int[] dim = { kinCollection.CountEnabled };
          try
          {
            foreach (CKT_Kinematics kinematics in kinCollection)
            {
              if (kinematics.Enabled)
              {
                if (kinematics.ParentMechanismAKS.MechanismType == DRAVEVIO.Robotics.RobotStudio.Stations.MechanismType.RobotArm || kinematics.ParentMechanismAKS.MechanismType == DRAVEVIO.Robotics.RobotStudio.Stations.MechanismType.ExternalAxis || kinematics.ParentMechanismAKS.MechanismType == DRAVEVIO.Robotics.RobotStudio.Stations.MechanismType.RobotPositioningSystem)
                {                  
                  RsGenericDataDeclaration dec = new RsGenericDataDeclaration(name, "Tasks", dim);
                  dec.StorageType = RapidStorageType.Constant;
                  dec.InitialExpression = expression;
                  kinematics.ParentMechanismAKS.Task.DataDeclarations.Add(dec);
                }
              }
            }
          }
          catch
          {
            return false;
          }
          return true;
        }
        /// <summary>
        /// The list version uses the list count as the length and adds the declaration to every
        /// task, returning false at the first exception.
        /// </summary>
        public static bool AddTasksListToTask(ArrayList tasks, string name, string expression)
        {
          int[] dim = { tasks.Count };
          try
          {
            foreach (RsTask task in tasks)
            {
              RsGenericDataDeclaration dec = new RsGenericDataDeclaration(name, "Tasks", dim);
              dec.StorageType = RapidStorageType.Constant;
              dec.InitialExpression = expression;
              task.DataDeclarations.Add(dec);
            }
          }
          catch
          {
            return false;
          }                    
          return true;
        }
        /// <summary>
        /// Puts each element's ToString in quotes and brackets, separated by commas, inside outer
        /// brackets. For example, tasks A and B give [["A"],["B"]], and an empty list gives [].
        /// </summary>
        public static string BuildTasksData(ArrayList tasks)
        {
          StringBuilder taskstr = new StringBuilder();
          taskstr.Append("[");
          // The loop runs one step past the last index so that step i == Count writes the closing
          // bracket, while index Count - 1 drops the trailing comma.
          for (int i = 0; i <= tasks.Count; i++)
          {
            if (i == tasks.Count) taskstr.Append("]");
            else if (i == tasks.Count-1)
            {
              taskstr.Append("[\"");
              taskstr.Append(tasks[i].ToString());
              taskstr.Append("\"]");
            }
            else
            {
              taskstr.Append("[\"");
              taskstr.Append(tasks[i].ToString());
              taskstr.Append("\"],");
            }
          }
          return taskstr.ToString();
        }
        /// <summary>
        /// Collects the task names of enabled robot arms, external axes and positioning systems in
        /// collection order, then formats them as the list version does.
        /// </summary>
        public static string BuildTasksData(CKT_KinematicsCollection kinCollection)
        {
          ArrayList tasks = new ArrayList();
          foreach (CKT_Kinematics kinematics in kinCollection)
          {
            if (kinematics.Enabled)
            {
              if(kinematics.ParentMechanismAKS.MechanismType == DRAVEVIO.Robotics.RobotStudio.Stations.MechanismType.RobotArm
                || kinematics.ParentMechanismAKS.MechanismType == DRAVEVIO.Robotics.RobotStudio.Stations.MechanismType.ExternalAxis || kinematics.ParentMechanismAKS.MechanismType == DRAVEVIO.Robotics.RobotStudio.Stations.MechanismType.RobotPositioningSystem)
                tasks.Add(kinematics.ParentMechanismAKS.Task.Name);
            }
          }

          StringBuilder taskstr = new StringBuilder();
          taskstr.Append("[");
          for (int i = 0; i <= tasks.Count; i++)
          {
            if (i == tasks.Count) taskstr.Append("]");
            else if (i == tasks.Count - 1)
            {
              taskstr.Append("[\"");
              taskstr.Append(tasks[i].ToString());
              taskstr.Append("\"]");
            }
            else
            {
              taskstr.Append("[\"");
              taskstr.Append(tasks[i].ToString());
              taskstr.Append("\"],");
            }
          }
          return taskstr.ToString();
        }
        /// <summary>
        /// Counts RsMoveInstruction instances, subtypes included, so an empty path gives 0.
        /// </summary>
        public static int NoOfMoveInst(RsPathProcedure path)
        {
          int NoOfMove = 0;
          foreach (RsInstruction inst in path.Instructions)
          {
            if (inst is RsMoveInstruction)
              NoOfMove++;
          }
          return NoOfMove;
        }
        /// <summary>
        /// At each move instruction, searches the parent task's tool declarations (path.Parent must
        /// be an RsTask) for one named like the move's tool argument. If none matches, the next
        /// move is tried, and null is returned when no move matches.
        /// </summary>
        public static RsToolData FindFirstToolData(RsPathProcedure path)
        {
          foreach (RsInstruction inst in path.Instructions)
          {
            if (inst is RsMoveInstruction)
            {
              RsMoveInstruction moInst = inst as RsMoveInstruction;
              RsDataDeclaration[] toolData = (path.Parent as RsTask).FindDataDeclarationsByType(typeof(RsToolData));
              foreach (RsDataDeclaration tool in toolData)
              {
                if (tool.Name == moInst.GetToolArgument().Value)
                  return tool as RsToolData;
              }
            }
          }
          return null;
        }
	}
}
