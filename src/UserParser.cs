/*
 * Adapter that fills a CKT_Path from the move instructions of an RsPathProcedure given at
 * construction. ParseData2Path walks the procedure in order. For each move it looks up the
 * to-point and circular-point rob targets in module scope and adds the first matching RsTarget,
 * tagged by motion type, with the motion data from UserParserData. The interface's query methods
 * give fixed answers: never update the path list, always remove the path.
 */
using System;
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using QualeLia.MultiMove.API;


namespace DRAVEVIO.Robotics.RobotStudio.Addins.MultiMove
{

	public class UserParser : IKT_UserParser
	{
		#region Variables
		private CKT_IPOSetup.SKT_IMotionData _userparserdata;
		private RsPathProcedure m_pathprocedure;
		private System.Collections.ArrayList m_list;
		private string m_name = "";
		#endregion

		/* * * * * * * * * * * * * * * * * * * * * * * * * * * * *
		 * Construction/Destruction
		 * * * * * * * * * * * * * * * * * * * * * * * * * * * * *
		*/
		#region Construction/Destruction
		public UserParser()
		{
		}

		
		/// <summary>
		/// Without a path procedure, ParseData2Path adds nothing.
		/// </summary>
		public UserParser(RsPathProcedure rsPath)
		{
			m_pathprocedure = rsPath;
		}
		#endregion
		#region IKT_UserParser Members

		public bool ShouldPathListBeUpdated(CKT_Path path, RsPathProcedure pp)
		{
			return false;
		}


		public void _DumpData(CKT_Path path)
		{
		
		}


		public bool ShouldPathBeRemoved(CKT_Path path)
		{
			return true;
		}

		
		public string Name
		{
			get
			{
				// Uses the procedure name first, then m_name when a list is set, and otherwise
				// null.
				if (m_pathprocedure != null) 
				{
					return m_pathprocedure.Name;
				}
				else if(m_list != null) 
				{
					return m_name;
				}
				return null;
			}
		}

		public void ParseData2Path(CKT_Path path)
		{
			if ( path == null )
			{
				return;
			}

			CKT_IPOSetup.SKT_IMotionData data = path.UserParserData;
			if(m_pathprocedure != null)
			{
				// Motion data comes from this parser's UserParserData, not from the path's own, so
				// set UserParserData before parsing.
				data = this.UserParserData;
				RsPathProcedure2Path(m_pathprocedure,path,this.UserParserData);
			}
		}

		public CKT_IPOSetup.SKT_IMotionData UserParserData
		{
			get
			{
				return _userparserdata;
			}
			set
			{
				_userparserdata = value;
			}
		}
		#endregion
		#region Private static functions
		private static void RsMoveInstruction2Path(RsTask task, RsMoveInstruction move_inst, string moduleName, CKT_Path path, CKT_IPOSetup.SKT_IMotionData ud)
		{
			RsTarget[] targs = null;
			RsTarget[] cirtargs = null;
			RsRobTarget rt = null;
			RsInstructionArgument arg = move_inst.GetToPointArgument();
			if(arg!=null)
			{
				rt = task.FindDataDeclarationFromModuleScope(arg.Value, moduleName) as RsRobTarget;
				targs = task.FindTargetsByRobTarget(rt);
			}
			arg = move_inst.GetCirPointArgument();
			if(arg!= null)
			{
				rt = task.FindDataDeclarationFromModuleScope(arg.Value,moduleName) as RsRobTarget;
				cirtargs = task.FindTargetsByRobTarget(rt);
			}
			// Motion type comes from the task's instruction description for the instruction name.
			RsMoveInstructionDescription desc = task.InstructionDescriptions[move_inst.Name] as RsMoveInstructionDescription;
			// If the description or a target lookup is null, the exception is caught and that
			// instruction is skipped, so parsing goes on with the next one.
			try
			{
				// A circular move adds the auxiliary point before the main point. Motion types
				// other than circular, joint and linear are not added.
				if (desc.MotionType == MotionType.Circular) 
				{ 
					path.Add(move_inst,cirtargs[0],CKT_IPOSetup.eKT_ITargetType.eKT_ITargetCircAux, ud);
					path.Add(move_inst,targs[0],CKT_IPOSetup.eKT_ITargetType.eKT_ITargetCircMain, ud);
				}
				else if (desc.MotionType == MotionType.Joint) 
				{
					path.Add(move_inst,targs[0],CKT_IPOSetup.eKT_ITargetType.eKT_ITargetJoint, ud);
				}
				else if (desc.MotionType == MotionType.Linear)
				{
					path.Add(move_inst,targs[0],CKT_IPOSetup.eKT_ITargetType.eKT_ITargetLinear, ud);
				}
			}
			catch(NullReferenceException)
			{
			}
	
		}

		private static void RsPathProcedure2Path(RsPathProcedure pp, CKT_Path path, CKT_IPOSetup.SKT_IMotionData ud)
		{
			RsTask task = pp.Parent as RsTask;
			foreach(RsInstruction instr in pp.Instructions)
			{
				// Instructions that are not moves are skipped.
				if(instr as RsMoveInstruction != null)
				{
					RsMoveInstruction move_inst = instr as RsMoveInstruction;
					RsMoveInstruction2Path(task,move_inst,pp.ModuleName,path, ud);
				}
			}
		}
		#endregion
	}
}
