using System;
using System.Collections;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using DRAVEVIO.Robotics.RobotStudio;

namespace DRAVEVIO.Robotics.RobotStudio.Addins.MultiMove
{
	/// <summary>
	/// Analyze tool which takes all paths and the parameters we
	/// are most interrested in comparing for the synchronized move instructions.
	/// </summary>
	internal class AnalyzeTools
	{
		/// <summary>
		/// Private method to avoid uncomplete initialization
		/// </summary>
		private AnalyzeTools()
		{
		}

        /// <summary>
        /// Checks that move instructions at the same position in every path's synced sections carry
        /// the same ID argument. Only two to four paths are compared; any other count returns
        /// Undefined.
        /// </summary>
        public static AnalyzeMessage AnalyzeIDMatch(ArrayList paths)
		{
			// ArrayList to keep all paths of synced move instructions
			ArrayList s1,s2,s3,s4;

			AnalyzeMessage msg = AnalyzeMessage.Undefined;

			switch (paths.Count)
			{
				case 2:
					s1 = ParsePathBetweenSyncMove(paths[0] as RsPathProcedure);
					s2 = ParsePathBetweenSyncMove(paths[1] as RsPathProcedure);
                    msg = ComparePathID(s1, s2);
					break;

				case 3:
					s1 = ParsePathBetweenSyncMove(paths[0] as RsPathProcedure);
					s2 = ParsePathBetweenSyncMove(paths[1] as RsPathProcedure);
					s3 = ParsePathBetweenSyncMove(paths[2] as RsPathProcedure);
                    msg = ComparePathID(s1, s2, s3);
					break;

				case 4:
					s1 = ParsePathBetweenSyncMove(paths[0] as RsPathProcedure);
					s2 = ParsePathBetweenSyncMove(paths[1] as RsPathProcedure);
					s3 = ParsePathBetweenSyncMove(paths[2] as RsPathProcedure);
					s4 = ParsePathBetweenSyncMove(paths[3] as RsPathProcedure);
                    msg = ComparePathID(s1, s2, s3, s4);
					break;

			}

			return msg;
		}

		/// <summary>
        /// Method to analyze if each path in the synchronized move instructions contains the same
		/// amount of instructions
		/// </summary>
		/// <param name="paths">All paths contained in task</param>
		/// <returns>Sync instruction count differ or OK</returns>
        public static AnalyzeMessage AnalyzeMotionInstructionCount(ArrayList paths)
		{
			// Starts false, so a path count outside two to four reports
			// SyncedInstructionCountDiffer.
			bool sameCount;

			ArrayList s1, s2, s3, s4;

			sameCount = false;

			switch (paths.Count)
			{
				case 2:
					s1 = ParsePathBetweenSyncMove(paths[0] as RsPathProcedure);
					s2 = ParsePathBetweenSyncMove(paths[1] as RsPathProcedure);
                    // The counted lists hold the SyncMoveOn and SyncMoveOff markers as well as the
                    // moves between them.
                    sameCount = CompareInt(s1.Count, s2.Count);
					break;

				case 3:
					s1 = ParsePathBetweenSyncMove(paths[0] as RsPathProcedure);
					s2 = ParsePathBetweenSyncMove(paths[1] as RsPathProcedure);
					s3 = ParsePathBetweenSyncMove(paths[2] as RsPathProcedure);
					sameCount = CompareInt(s1.Count,s2.Count,s3.Count);
					break;

				case 4:
					s1 = ParsePathBetweenSyncMove(paths[0] as RsPathProcedure);
					s2 = ParsePathBetweenSyncMove(paths[1] as RsPathProcedure);
					s3 = ParsePathBetweenSyncMove(paths[2] as RsPathProcedure);
					s4 = ParsePathBetweenSyncMove(paths[3] as RsPathProcedure);
					sameCount = CompareInt(s1.Count,s2.Count,s3.Count,s4.Count);
					break;

			}

			if (!sameCount)
			{
                return AnalyzeMessage.SyncedInstructionCountDiffer;
			}
			return AnalyzeMessage.Ok;
		}

		/// <summary>
		/// Method to analyze if each SyncMoveOn instruction in tasks paths contains the same tasklist
		/// </summary>
		/// <param name="paths">The tasks paths we want to verify</param>
		/// <returns></returns>
        public static AnalyzeMessage AnalyzeTaskList(ArrayList paths)
		{
			// Compares the TaskList arguments of all SyncMoveOn instructions; a path count outside
			// two to four returns Undefined.
			AnalyzeMessage msg = AnalyzeMessage.Undefined;

			ArrayList t1, t2, t3, t4;

			switch (paths.Count)
			{
				case 2:
					t1 = ParseTaskList(paths[0] as RsPathProcedure);
					t2 = ParseTaskList(paths[1] as RsPathProcedure);
					msg = CompareTaskList(t1,t2);
					break;

				case 3:
					t1 = ParseTaskList(paths[0] as RsPathProcedure);
					t2 = ParseTaskList(paths[1] as RsPathProcedure);
					t3 = ParseTaskList(paths[2] as RsPathProcedure);
					msg = CompareTaskList(t1,t2,t3);
					break;

				case 4:
					t1 = ParseTaskList(paths[0] as RsPathProcedure);
					t2 = ParseTaskList(paths[1] as RsPathProcedure);
					t3 = ParseTaskList(paths[2] as RsPathProcedure);
					t4 = ParseTaskList(paths[3] as RsPathProcedure);
					msg = CompareTaskList(t1,t2,t3,t4);
					break;
			}
			return msg;
		}

		/// <summary>
		/// Method to analyze if each SyncMoveOn or SyncMoveOff instruction has the same SyncID
		/// </summary>
		/// <param name="paths">The tasks we want to compare</param>
		/// <returns></returns>
        public static AnalyzeMessage AnalyzeSyncIdent(ArrayList paths)
		{
			// Compares the SyncID arguments of SyncMoveOn and SyncMoveOff in order; a path count
			// outside two to four returns Undefined.
			AnalyzeMessage msg = AnalyzeMessage.Undefined;

			ArrayList s1,s2,s3,s4;

			switch (paths.Count)
			{
				case 2:
					s1 = ParseSyncIdent(paths[0] as RsPathProcedure);
					s2 = ParseSyncIdent(paths[1] as RsPathProcedure);
					msg = CompareSyncIdent(s1,s2);
					break;

				case 3:
					s1 = ParseSyncIdent(paths[0] as RsPathProcedure);
					s2 = ParseSyncIdent(paths[1] as RsPathProcedure);
					s3 = ParseSyncIdent(paths[2] as RsPathProcedure);
					msg = CompareSyncIdent(s1,s2,s3);
					break;

				case 4:
					s1 = ParseSyncIdent(paths[0] as RsPathProcedure);
					s2 = ParseSyncIdent(paths[1] as RsPathProcedure);
					s3 = ParseSyncIdent(paths[2] as RsPathProcedure);
					s4 = ParseSyncIdent(paths[3] as RsPathProcedure);
					msg = CompareSyncIdent(s1,s2,s3,s4);
					break;
			}

			return msg;
		}

		/// <summary>
		/// Method to analyze if all synced path has similar zone data
		/// </summary>
		/// <param name="paths">The paths to compare</param>
		/// <returns></returns>
        public static AnalyzeMessage AnalyzeZoneData(ArrayList paths)
		{
			// Compares the Zone arguments of synced moves position by position; a path count
			// outside two to four returns Undefined.
			AnalyzeMessage msg = AnalyzeMessage.Undefined;

			ArrayList z1, z2, z3;

			switch (paths.Count)
			{
				case 2:
					z1 = ParsePathBetweenSyncMove(paths[0] as RsPathProcedure);
					z2 = ParsePathBetweenSyncMove(paths[1] as RsPathProcedure);
					msg = CompareZoneData(z1,z2);
					break;

				case 3:
					z1 = ParsePathBetweenSyncMove(paths[0] as RsPathProcedure);
					z2 = ParsePathBetweenSyncMove(paths[1] as RsPathProcedure);
					z3 = ParsePathBetweenSyncMove(paths[2] as RsPathProcedure);
					msg = CompareZoneData(z1,z2,z3);
					break;

				case 4:
					z1 = ParsePathBetweenSyncMove(paths[0] as RsPathProcedure);
					z2 = ParsePathBetweenSyncMove(paths[1] as RsPathProcedure);
					z3 = ParsePathBetweenSyncMove(paths[2] as RsPathProcedure);
					ArrayList z4 = ParsePathBetweenSyncMove(paths[3] as RsPathProcedure);
					msg = CompareZoneData(z1,z2,z3,z4);
					break;
			}

			return msg;
		}

		/// <summary>
		/// Compare one instruction count with another
		/// </summary>
		/// <param name="value1">Instruction count of path 1</param>
		/// <param name="value2">Instruction coutn of path 2</param>
		/// <returns>True if instruction are the same count else false</returns>
		private static bool CompareInt(int value1, int value2)
		{
			if (value1 != value2)
				return false;
			else
				return true;
		}

		/// <summary>
		/// Compare one instruction count with another
		/// </summary>
		/// <param name="value1">Instruction count of path 1</param>
		/// <param name="value2">Instruction coutn of path 2</param>
		/// <param name="value3">Instruction count of path 3</param>
		/// <returns>True if instruction are the same count else false</returns>
		private static bool CompareInt(int value1, int value2, int value3)
		{
			if (value1 != value2)
				return false;
			if (value1 != value3)
				return false;
			if (value2 != value3)
				return false;
			return true;
		}

		/// <summary>
		/// Compare one instruction count with another
		/// </summary>
		/// <param name="value1">Instruction count of path 1</param>
		/// <param name="value2">Instruction coutn of path 2</param>
		/// <param name="value3">Instruction count of path 3</param>
		/// <param name="value4">Instruction count of path 4</param>
		/// <returns>True if instruction are the same count else false</returns>
		private static bool CompareInt(int value1, int value2, int value3, int value4)
		{
			if (value1 != value2)
				return false;
			if (value1 != value3)
				return false;
			if (value1 != value4)
				return false;
			if (value2 != value3)
				return false;
			if (value2 != value4)
				return false;
			if (value3 != value4)
				return false;
			return true;
		}

		/// <summary>
		/// Compare one string with another
		/// </summary>
		/// <param name="value1">String of path 1</param>
		/// <param name="value2">String of path 2</param>
		/// <returns>True if the strings are the same else false</returns>
		private static bool CompareString(string value1, string value2)
		{
			// The string != operator compares values ordinally and case-sensitively; two nulls
			// count as equal.
			if (value1 != value2)
				return false;
			else
				return true;
		}

		/// <summary>
		/// Compare one string with another
		/// </summary>
		/// <param name="value1">String of path 1</param>
		/// <param name="value2">String of path 2</param>
		/// <param name="value3">String of path 3</param>
		/// <returns>True if the strings are the same else false</returns>
		private static bool CompareString(string value1, string value2, string value3)
		{
			if (value1 != value2)
				return false;
			if (value1 != value3)
				return false;
			if (value2 != value3)
				return false;
			return true;
		}

		/// <summary>
		/// Compare one string with another
		/// </summary>
		/// <param name="value1">String of path 1</param>
		/// <param name="value2">String of path 2</param>
		/// <param name="value3">String of path 3</param>
		/// <param name="value4">String of path 4</param>
		/// <returns>True if the strings are the same else false</returns>
		private static bool CompareString(string value1, string value2, string value3, string value4)
		{
			if (value1 != value2)
				return false;
			if (value1 != value3)
				return false;
			if (value1 != value4)
				return false;
			if (value2 != value3)
				return false;
			if (value2 != value4)
				return false;
			if (value3 != value4)
				return false;
			return true;
		}

		/// <summary>
		/// Compare path ID's between to paths for motion instructions between the syncmoveon and syncmoveoff instructions, and return the 
        /// comparison state.
		/// </summary>
		/// <param name="path1">Path 1 to compare</param>
		/// <param name="path2">Path 2 to compare</param>
        /// <returns>AnalyzeMessage with the state of the analyze on ID</returns>
		private static AnalyzeMessage ComparePathID(ArrayList path1, ArrayList path2)
		{
			// Equal counts are checked first so path2[i] stays in range for every i of path1.
			if (!CompareInt(path1.Count, path2.Count))
			{
                return AnalyzeMessage.SyncedInstructionCountDiffer;
			}

			for (int i=0; i < path1.Count; i++)
			{
                // Positions where any path holds something other than an RsMoveInstruction are
                // skipped.
                if (path1[i] is RsMoveInstruction && path2[i] is RsMoveInstruction)
                {
                    RsInstructionArgument arg1 = (path1[i] as RsMoveInstruction).InstructionArguments["ID"];
                    RsInstructionArgument arg2 = (path2[i] as RsMoveInstruction).InstructionArguments["ID"];

                    // A null argument counts as a missing ID; the first failing position decides
                    // the result, and at one position a missing ID is reported before a mismatch.
                    if (arg1 == null || arg2 == null)
                    {
                        return AnalyzeMessage.IdMissing;
                    }
                    if (!CompareString(arg1.Value , arg2.Value))
                    {
                        return AnalyzeMessage.IdMissmatch;
                    }
                }
			}

            return AnalyzeMessage.Ok;
		}

		/// <summary>
		/// Compare path IDs between three paths
		/// </summary>
		/// <param name="path1">Path 1 to compare</param>
		/// <param name="path2">Path 2 to compare</param>
		/// <param name="path3">Path 3 to compare</param>
        /// <returns>AnalyzeMessage with the state of the analyze on ID</returns>
        private static AnalyzeMessage ComparePathID(ArrayList path1, ArrayList path2, ArrayList path3)
		{
			if (!CompareInt(path1.Count, path2.Count, path3.Count))
			{
                return AnalyzeMessage.SyncedInstructionCountDiffer;
			}

			for (int i=0; i < path1.Count; i++)
			{
                if (path1[i] is RsMoveInstruction && path2[i] is RsMoveInstruction && path3[i] is RsMoveInstruction)
                {
                    RsInstructionArgument arg1 = (path1[i] as RsMoveInstruction).InstructionArguments["ID"];
                    RsInstructionArgument arg2 = (path2[i] as RsMoveInstruction).InstructionArguments["ID"];
                    RsInstructionArgument arg3 = (path3[i] as RsMoveInstruction).InstructionArguments["ID"];

                    if (arg1 == null || arg2 == null || arg3 == null)
                    {
                        return AnalyzeMessage.IdMissing;
                    }
                    if (!CompareString(arg1.Value, arg2.Value, arg3.Value))
                    {
                        return AnalyzeMessage.IdMissmatch;
                    }
                }
			}

            return AnalyzeMessage.Ok;
		}

		/// <summary>
		/// Compare path IDs between four paths
		/// </summary>
		/// <param name="path1">Path 1 to compare</param>
		/// <param name="path2">Path 2 to compare</param>
		/// <param name="path3">Path 3 to compare</param>
		/// <param name="path4">Path 4 to compare</param>
        /// <returns>AnalyzeMessage with the state of the analyze on ID</returns>
        private static AnalyzeMessage ComparePathID(ArrayList path1, ArrayList path2, ArrayList path3, ArrayList path4)
		{
			if (!CompareInt(path1.Count, path2.Count, path3.Count, path4.Count))
			{
                return AnalyzeMessage.SyncedInstructionCountDiffer;
			}

			for (int i=0; i < path1.Count; i++)
			{
                if (path1[i] is RsMoveInstruction && path2[i] is RsMoveInstruction && path3[i] is RsMoveInstruction && path4[i] is RsMoveInstruction)
                {
                    RsInstructionArgument arg1 = (path1[i] as RsMoveInstruction).InstructionArguments["ID"];
                    RsInstructionArgument arg2 = (path2[i] as RsMoveInstruction).InstructionArguments["ID"];
                    RsInstructionArgument arg3 = (path3[i] as RsMoveInstruction).InstructionArguments["ID"];
                    RsInstructionArgument arg4 = (path4[i] as RsMoveInstruction).InstructionArguments["ID"];

                    if (arg1 == null || arg2 == null || arg3 == null || arg4 == null)
                    {
                        return AnalyzeMessage.IdMissing;
                    }
                    if (!CompareString(arg1.Value, arg2.Value, arg3.Value, arg4.Value))
                    {
                        return AnalyzeMessage.IdMissmatch;
                    }
                }
			}

            return AnalyzeMessage.Ok;
		}

		/// <summary>
		/// Compare two tasks tasklists between syncmoveon instructions contained in path
		/// </summary>
		/// <param name="path1">Path 1 to compare</param>
		/// <param name="path2">Path 2 to compare</param>
		/// <returns>Return OK if lists are the same else TaskListCountDiffer or TaskListNameDiffer</returns>
        private static AnalyzeMessage CompareTaskList(ArrayList path1, ArrayList path2)
		{
			// A different number of SyncMoveOn instructions gives TaskListCountDiffer; otherwise
			// lists are compared in order and the first differing position gives
			// TaskListNameDiffer.
			if (!CompareInt(path1.Count, path2.Count))
			{
				return AnalyzeMessage.TaskListCountDiffer;
			}

			for (int i=0; i < path1.Count; i++)
			{
				if (!CompareString(path1[i] as string , path2[i] as string))
				{
					return AnalyzeMessage.TaskListNameDiffer;
				}
			}

			return AnalyzeMessage.Ok;
		}

		/// <summary>
		/// Compare three tasks tasklists between syncmoveon instructions contained in path
		/// </summary>
		/// <param name="path1">Path 1 to compare</param>
		/// <param name="path2">Path 2 to compare</param>
		/// <param name="path3">Path 3 to compare</param>
		/// <returns>Return OK if lists are the same else TaskListCountDiffer or TaskListNameDiffer</returns>
		private static AnalyzeMessage CompareTaskList(ArrayList path1, ArrayList path2, ArrayList path3)
		{
			if (!CompareInt(path1.Count, path2.Count, path3.Count))
			{
				return AnalyzeMessage.TaskListCountDiffer;
			}

			for (int i=0; i < path1.Count; i++)
			{
				if (!CompareString(path1[i] as string , path2[i] as string, path3[i] as string))
				{
					return AnalyzeMessage.TaskListNameDiffer;
				}
			}

			return AnalyzeMessage.Ok;
		}

		/// <summary>
		/// Compare four tasks tasklists between syncmoveon instructions contained in path
		/// </summary>
		/// <param name="path1">Path 1 to compare</param>
		/// <param name="path2">Path 2 to compare</param>
		/// <param name="path3">Path 3 to compare</param>
		/// <param name="path4">Path 4 to compare</param>
		/// <returns>Return OK if lists are the same else TaskListCountDiffer or TaskListNameDiffer</returns>
		private static AnalyzeMessage CompareTaskList(ArrayList path1, ArrayList path2, ArrayList path3, ArrayList path4)
		{
			if (!CompareInt(path1.Count, path2.Count, path3.Count, path4.Count))
			{
				return AnalyzeMessage.TaskListCountDiffer;
			}

			for (int i=0; i < path1.Count; i++)
			{
				if (!CompareString(path1[i] as string , path2[i] as string, path3[i] as string, path4[i] as string))
				{
					return AnalyzeMessage.TaskListNameDiffer;
				}
			}

			return AnalyzeMessage.Ok;
		}

		/// <summary>
		/// Compare syncmove identifiers between syncmoveon and syncmove off intructions contained
		/// in path1 and path2
		/// </summary>
		/// <param name="path1">Path 1 to compare</param>
		/// <param name="path2">Path 2 to compare</param>
		/// <returns>Return OK if identifiers are the same else SyncIdentCountDiffer or SyncIdentNameDiffer</returns>
		private static AnalyzeMessage CompareSyncIdent(ArrayList path1, ArrayList path2)
		{
			// Identifiers are compared in instruction order, so the same identifiers in another
			// order still give SyncIdentNameDiffer.
			if (!CompareInt(path1.Count, path2.Count))
			{
				return AnalyzeMessage.SyncIdentCountDiffer;
			}

			for (int i=0; i < path1.Count; i++)
			{
				if (!CompareString(path1[i] as string , path2[i] as string))
				{
					return AnalyzeMessage.SyncIdentNameDiffer;
				}
			}

			return AnalyzeMessage.Ok;
		}

		/// <summary>
		/// Compare syncmove identifiers between syncmoveon and syncmove off intructions contained
		/// in path1, path2 and path3
		/// </summary>
		/// <param name="path1">Path 1 to compare</param>
		/// <param name="path2">Path 2 to compare</param>
		/// <param name="path3">Path 3 to compare</param>
		/// <returns>Return OK if identifiers are the same else SyncIdentCountDiffer or SyncIdentNameDiffer</returns>
		private static AnalyzeMessage CompareSyncIdent(ArrayList path1, ArrayList path2, ArrayList path3)
		{
			if (!CompareInt(path1.Count, path2.Count, path3.Count))
			{
				return AnalyzeMessage.SyncIdentCountDiffer;
			}

			for (int i=0; i < path1.Count; i++)
			{
				if (!CompareString(path1[i] as string , path2[i] as string, path3[i] as string))
				{
					return AnalyzeMessage.SyncIdentNameDiffer;
				}
			}

			return AnalyzeMessage.Ok;
		}

		/// <summary>
		/// Compare syncmove identifiers between syncmoveon and syncmove off intructions contained
		/// in path1, path2, path3 and path4
		/// </summary>
		/// <param name="path1">Path 1 to compare</param>
		/// <param name="path2">Path 2 to compare</param>
		/// <param name="path3">Path 3 to compare</param>
		/// <param name="path4">Path 4 to compare</param>
		/// <returns>Return OK if identifiers are the same else SyncIdentCountDiffer or SyncIdentNameDiffer</returns>
		private static AnalyzeMessage CompareSyncIdent(ArrayList path1, ArrayList path2, ArrayList path3, ArrayList path4)
		{
			if (!CompareInt(path1.Count, path2.Count, path3.Count, path4.Count))
			{
				return AnalyzeMessage.SyncIdentCountDiffer;
			}

			for (int i=0; i < path1.Count; i++)
			{
				if (!CompareString(path1[i] as string , path2[i] as string, path3[i] as string, path4[i] as string))
				{
					return AnalyzeMessage.SyncIdentNameDiffer;
				}
			}

			return AnalyzeMessage.Ok;
		}

		/// <summary>
		/// Uses the same position scheme as ComparePathID, applied to the Zone argument.
		/// </summary>
		private static AnalyzeMessage CompareZoneData(ArrayList path1, ArrayList path2)
		{
			// This code is becoming redundant since 
			// 1. No task paths are allowed to be diffent.
			// 2. Each move after syncmoveon is checked earlier
			//    for same count.
			if (!CompareInt(path1.Count, path2.Count))
			{
				return AnalyzeMessage.SyncedInstructionCountDiffer;
			}

			for (int i=0; i < path1.Count; i++)
			{
				if (path1[i] is RsMoveInstruction && path2[i] is RsMoveInstruction)
				{
					RsInstructionArgument arg1 = (path1[i] as RsMoveInstruction).InstructionArguments["Zone"];
					RsInstructionArgument arg2 = (path2[i] as RsMoveInstruction).InstructionArguments["Zone"];
					
					// A null Zone argument is reported as ZoneDataMissing before any values are
					// compared.
					if (arg1 == null || arg2 == null)
                    {
						return AnalyzeMessage.ZoneDataMissing;
                    }
					if (!CompareString(arg1.Value , arg2.Value))
                    {
						return AnalyzeMessage.ZoneDataDiffer;
                    }
				}
			}

			return AnalyzeMessage.Ok;

		}

		private static AnalyzeMessage CompareZoneData(ArrayList path1, ArrayList path2, ArrayList path3)
		{
			// This code is becoming redundant since 
			// 1. No task paths are allowed to be diffent.
			// 2. Each move after syncmoveon is checked earlier
			//    for same count.

			if (!CompareInt(path1.Count, path2.Count, path3.Count))
			{
				return AnalyzeMessage.SyncedInstructionCountDiffer;
			}

			for (int i=0; i < path1.Count; i++)
			{
				if (path1[i] is RsMoveInstruction && path2[i] is RsMoveInstruction && path3[i] is RsMoveInstruction)
				{
					RsInstructionArgument arg1 = (path1[i] as RsMoveInstruction).InstructionArguments["Zone"];
					RsInstructionArgument arg2 = (path2[i] as RsMoveInstruction).InstructionArguments["Zone"];
					RsInstructionArgument arg3 = (path3[i] as RsMoveInstruction).InstructionArguments["Zone"];
					
					if (arg1 == null || arg2 == null || arg3 == null)
					{
						return AnalyzeMessage.ZoneDataMissing;
					}
					if (!CompareString(arg1.Value , arg2.Value, arg3.Value))
					{
						return AnalyzeMessage.ZoneDataDiffer;
					}
				}
			}

			return AnalyzeMessage.Ok;

		}

		private static AnalyzeMessage CompareZoneData(ArrayList path1, ArrayList path2, ArrayList path3, ArrayList path4)
		{
			// This code is becoming redundant since 
			// 1. No task paths are allowed to be diffent.
			// 2. Each move after syncmoveon is checked earlier
			//    for same count.

			if (!CompareInt(path1.Count, path2.Count, path3.Count, path4.Count))
			{
				return AnalyzeMessage.SyncedInstructionCountDiffer;
			}

			for (int i=0; i < path1.Count; i++)
			{
				if (path1[i] is RsMoveInstruction && path2[i] is RsMoveInstruction && path3[i] is RsMoveInstruction && path4[i] is RsMoveInstruction)
				{
					RsInstructionArgument arg1 = (path1[i] as RsMoveInstruction).InstructionArguments["Zone"];
					RsInstructionArgument arg2 = (path2[i] as RsMoveInstruction).InstructionArguments["Zone"];
					RsInstructionArgument arg3 = (path3[i] as RsMoveInstruction).InstructionArguments["Zone"];
					RsInstructionArgument arg4 = (path4[i] as RsMoveInstruction).InstructionArguments["Zone"];
					
					if (arg1 == null || arg2 == null || arg3 == null || arg4 == null)
					{
						return AnalyzeMessage.ZoneDataMissing;
					}
					if (!CompareString(arg1.Value , arg2.Value, arg3.Value, arg4.Value))
					{
						return AnalyzeMessage.ZoneDataDiffer;
					}
                }
			}

			return AnalyzeMessage.Ok;
		}

        /// <summary>
        /// Keeps each SyncMoveOn, the move instructions after it and the closing SyncMoveOff. For
        /// move a, SyncMoveOn, move b, move c, SyncMoveOff, move d the result is SyncMoveOn, b, c,
        /// SyncMoveOff: four items.
        /// </summary>
        private static ArrayList ParsePathBetweenSyncMove(RsPathProcedure path)
		{
            ArrayList result = new ArrayList();
 
			bool syncon = false;

			foreach (RsInstruction item in path.Instructions)
			{
				// A SyncMoveOn while already synced and a SyncMoveOff while not synced are both
				// dropped; names must match exactly.
				if (item.Name == "SyncMoveOn" && syncon == false)
				{
					syncon = true;
					result.Add(item);
				}

				else if (item.Name == "SyncMoveOff" && syncon == true)
				{
					syncon = false;
					result.Add(item);
				}

				else if (item is RsMoveInstruction && syncon == true)
				{
					// Moves outside a synced section are ignored; a section left open runs to the
					// end of the procedure without a closing marker.
					result.Add(item);
				}
			}

			return result;
        }

		/// <summary>
		/// Method to retrieve TaskList contained by each SyncMoveOn instruction
		/// in path
		/// </summary>
		/// <param name="path">The path to check</param>
		/// <returns>A ArrayList with String tasklist objects</returns>
		private static ArrayList ParseTaskList(RsPathProcedure path)
		{
			ArrayList result = new ArrayList();

			foreach (RsInstruction item in path.Instructions)
			{
				// Every SyncMoveOn counts, in procedure order, whether or not a SyncMoveOff
				// follows it.
				if (item.Name == "SyncMoveOn")
				{
					RsInstructionArgument argument = item.InstructionArguments["TaskList"];
					// Every SyncMoveOn must carry a TaskList argument, as its Value is read
					// directly.
					result.Add(argument.Value);
				}
			}

			return result;
		}

		/// <summary>
		/// Method to retrieve syncidentifier from SyncMoveOn and SyncMoveOff instructions contained
		/// in path object
		/// </summary>
		/// <param name="path">Path to retrieve data from</param>
		/// <returns>ArrayList containg String objects</returns>
		private static ArrayList ParseSyncIdent(RsPathProcedure path)
		{
			ArrayList result = new ArrayList();

			foreach (RsInstruction item in path.Instructions)
			{
				// Both markers are collected in procedure order, so two complete sync sections
				// give four entries.
				if (item.Name == "SyncMoveOn" || item.Name == "SyncMoveOff")
				{
					RsInstructionArgument argument = item.InstructionArguments["SyncID"];
					// Each sync instruction must carry a SyncID argument, as its Value is read
					// directly.
					result.Add(argument.Value);
				}
			}

			return result;
		}
	}
}
