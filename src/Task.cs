using System.Collections;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using QualeLia.MultiMove.API;

namespace DRAVEVIO.Robotics.RobotStudio.Addins.MultiMove
{
	/* * * * * * * * * * * * * * * * * * * * * * * * * * * * *
	 * Extended task class
	 * * * * * * * * * * * * * * * * * * * * * * * * * * * * *
	*/

	/// <summary>
	/// Represents a re-write of RsTask used in RobotStudio providing
	/// extra functions
	/// </summary>
	public class Task
	{
		#region Variables
		private int _pathcount;
		#endregion
		#region Constructors
		/// <summary>
		/// Creates a new instance of Task
		/// </summary>
		public Task()
		{
		}

		/// <summary>
		/// Creates a new instance of Task, and
		/// a reference to the supplied task
		/// </summary>
		/// <param name="task"></param>
		public Task(RsTask task)
		{
			// A null task leaves the count at 0. The count is taken once, so PathCount does not
			// follow later changes to the task.
			if(task!=null)
			{
				_pathcount = task.PathProcedures.Count;
			}
		}
		#endregion
		#region Public methods
		/// <summary>
		/// Counts the number of mechanisms that the task actualy controls
		/// </summary>
		/// <param name="task">The task to count</param>
		/// <returns>Returns an integer value representing the number of mechanisms, ie not devicenet devices but actual mechanical units</returns>
		public static int MechanismCount(RsTask task)
		{
			int mechcount = 0;
			Hashtable uniquenames = new Hashtable();
            RsMechanicalUnit[] munits = RsIrc5Controller.FindMechanicalUnitsByTask(task);

            if (munits.Length == 0)
            {
                return 0;
            }
            
            // Counts distinct mechanism names, so units sharing a mechanism count once: units on
            // M1, M1 and M2 give 2.
            foreach (RsMechanicalUnit munit in munits)
            {
                if(uniquenames.Count == 0 || !uniquenames.ContainsValue(munit.Mechanism.Name))
                {
                    // Keys run 0, 1, 2 and so on. ContainsValue scans all stored names.
                    uniquenames.Add(mechcount,munit.Mechanism.Name);
					mechcount++;
                }
            }

            return mechcount;
		}

		/// <summary>
		/// Returns an ArrayList containing all RsPathProcedures that contain move instructions 
		/// </summary>
		public static ArrayList Paths(RsTask task)
		{
			int icount = 0;
			// A null task gives null, not an empty list.
			if (task == null)
			{
			    return null;
			}
			ArrayList list = new ArrayList();
			foreach(RsPathProcedure path in task.PathProcedures)
			{
				foreach(RsInstruction instr in path.Instructions)
				{
					if(instr as RsMoveInstruction != null)
					{
						icount++;
					}
				}
				// Only paths with at least one move instruction are kept, in the task's order.
				// icount is reset after each path.
				if(icount > 0)
				{
					list.Add(path);
				}
				icount = 0;
			}

			return list;
		}

		/// <summary>
		/// Find RsTask by (its) name in CKT_KinematicsCollection
		/// </summary>
		/// <param name="name">the name of the RsTask</param>
		/// <returns>The Matching RsTask if existant, otherwise returns null</returns>
		public static RsTask FindTaskByName(CKT_KinematicsCollection collection, string name)
		{
			if(collection == null)
			{
				return null;
			}
			// The first match in collection order wins, and the name test is case-sensitive. Every
			// kinematic needs a parent mechanism with a task.
			foreach (CKT_Kinematics ckt in collection)
			{
				if(ckt.ParentMechanismAKS.Task.Name == name)
				{
					return ckt.ParentMechanismAKS.Task;
				}
			}
			return null;
		}

		/// <summary>
		/// Find RsTask by (its) name in RsIrc5Controller
		/// </summary>
		/// <param name="name">The name of the RsTask</param>
		/// <returns>The matching RsTask if existant, otherwise returns null</returns>
		public static RsTask FindTaskByName(RsIrc5Controller controller, string name)
		{
			if(controller == null)
			{
				return null;
			}
			// The first match wins, and names compare case-sensitively.
			foreach (RsTask task in controller.Tasks)
			{
				if(task.Name == name)
				{
					return task;
				}
			}
			return null;

		}
		#endregion
		#region Public properties
		/// <summary>
		/// Returns the number of pathprocedures in the
		/// designated RsTask so far
		/// </summary>
		public int PathCount
		{
			get{return _pathcount;}
		}
		#endregion
	}
}
