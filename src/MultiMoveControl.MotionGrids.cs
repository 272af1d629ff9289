/*
 * Keeps four grids in step with the kinematics collection in m_qualelia: a path grid with one
 * parent row per tool robot, a joint weight grid, a TCP constraint grid and a tool tolerance grid.
 * When a grid is rebuilt, data flows from the kinematics objects into rows. When a cell is edited,
 * it flows back into weight, pose and tolerance arrays that are written back through the objects'
 * setters. GridsUnderUpdate is raised while code fills a grid, so the TCP and tolerance cell
 * handlers skip writing back, and path events are unhooked during the path rebuild. Weights are
 * stored as factors and shown as percentages, so a weight of 1 appears as 100. Path edits set
 * ReCalculationNeeded and re-evaluate whether Play may be enabled.
 */
namespace DRAVEVIO.Robotics.RobotStudio.Addins.MultiMove
{
    #region Namespaces

    using System;
    using System.IO;
    using System.Drawing;
    using System.Collections;
    using System.Windows.Forms;

    using DRAVEVIO.Robotics;
    using DRAVEVIO.Robotics.Math;
    using DRAVEVIO.Robotics.RobotStudio;
    using DRAVEVIO.Robotics.RobotStudio.Stations;
    using DRAVEVIO.Robotics.RobotStudio.Environment;

    using QualeLia.MultiMove.API;

    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinToolbars;
    using Infragistics.Win.UltraWinExplorerBar;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.Misc;



    #endregion

    /// <summary>
    /// MultiMove addIn control.
    /// </summary>
    public partial class MultiMoveControl : UserControl
    {
        #region Functions
        #region GridPaths

        /// <summary>
        /// Rebuilds the path grid and every kinematic's PathCollection from scratch. Each enabled
        /// tool robot whose row in grdRobots is checked gets a parent row in band 0, and each of
        /// its valid paths gets a child row in band bIndex + 1. Paths are added to PathCollection
        /// in the same order as the child rows, and invalid ones are removed, so a child row's
        /// index is also its path's index; grdPaths_CellListSelect depends on this. The robot check
        /// reads grdRobots.Rows[i], so the robot grid rows must follow KinematicsCollection order.
        /// </summary>
        private void UpdatePathGrid()
        {
            // bIndex counts robots that received a parent row with at least one valid path; it
            // picks both the child band and the pathlist entry. cIndex numbers the child rows
            // within one robot and is reset after each robot.
            int bIndex = 0;
            int cIndex = 0;

            btnUpDatePathGrid.BackColor = Color.LightGreen;
            // Path events are unhooked so the row inserts and value sets below are not handled as
            // user edits; they are hooked again at the end.
            ListenToPathEvents(false);
            UltraGridRow lastNewRow = null;
            try
            {
                // Delete(false) removes each row without the grid's confirmation prompt.
                while (grdPaths.Rows.Count > 0)
                    grdPaths.Rows[0].Delete(false);

                for (int j = 0; j < m_qualelia.KinematicsCollection.Count; j++)
                {
                    // Emptied so that repeated refreshes do not add the same paths again.
                    m_qualelia.KinematicsCollection[j].PathCollection.Clear();
                }


                for (int i = 0; i < m_qualelia.KinematicsCollection.Count; i++)
                {
                    if (m_qualelia.KinematicsCollection[i].Enabled &&
                        m_qualelia.KinematicsCollection[i].KinRole == CKT_Kinematics.eKT_KinRole.kinRoleTool &&
                        grdRobots.Rows[i].Cells[0].Text == "True")
                    {
                        // The robot's dropdown list is refilled, keyed by cIndex, with the names
                        // of its valid paths.
                        pathlist[bIndex].ValueListItems.Clear();
                        ArrayList paths = new ArrayList();
                        paths = Task.Paths(m_qualelia.KinematicsCollection[i].ParentMechanismAKS.Task);

                        //to check if paths exist in this Task
                        if (paths.Count > 0)
                        {
                            // The parent row is added before any path is known to be valid. If
                            // none turns out valid, lastNewRow stays null and the step below
                            // removes this row again.
                            UltraGridRow newRow = grdPaths.DisplayLayout.Bands[0].AddNew();
                            // Reset so that a child row from a previous robot cannot count as a
                            // path of this one.
                            lastNewRow = null;
                            newRow.Cells[0].Value = true;
                            newRow.Cells[1].Value = m_qualelia.KinematicsCollection[i].NameAKS;
                            foreach (RsPathProcedure item in paths)
                            {
                                bool pathFromMM = MultiMoveTools.IsMultiMovePath(item);
                                bool moveBy = MultiMoveTools.PathMovedBy(item);

                                try
                                {
                                    UserParser usrparser = new UserParser(item);
                                    usrparser.UserParserData = motiondata;
                                    // Add returns the new index, which is used to fetch the
                                    // created CKT_Path and check its status.
                                    int newIndex = m_qualelia.KinematicsCollection[i].PathCollection.Add(usrparser, usrparser.UserParserData);
                                    CKT_Path NewCKTPath = m_qualelia.KinematicsCollection[i].PathCollection[newIndex];

                                    if (NewCKTPath.Status != CKT_Path.eKT_Status.KT_Path_Error)
                                    {
                                        // A path starts enabled only when it is not a MultiMove
                                        // path and PathMovedBy is true, e.g. pathFromMM false and
                                        // moveBy true gives true; any other combination gives
                                        // false.
                                        NewCKTPath.Enabled = !pathFromMM & moveBy;

                                        lastNewRow = grdPaths.DisplayLayout.Bands[bIndex + 1].AddNew();
                                        pathlist[bIndex].ValueListItems.Add(cIndex, item.Name);

                                        // Stored as the text "True" or "False", which the handlers
                                        // compare against cell Text.
                                        lastNewRow.Cells[0].Value = Convert.ToString(NewCKTPath.Enabled);
                                        // The number shown is one-based; the first valid path
                                        // shows "1".
                                        lastNewRow.Cells[1].Value = Convert.ToString(cIndex + 1);
                                        lastNewRow.Cells[2].Value = item.Name;//can be used to update object name when changing from EquipmentCurves to TCPs for example.
                                        cIndex++;
                                    }
                                    else
                                    {
                                        // Invalid paths are dropped from the collection so it
                                        // stays aligned with the rows shown.
                                        m_qualelia.KinematicsCollection[i].PathCollection.Remove(NewCKTPath);
                                        Logger.AddMessage(new LogMessage(m_Resource.GetString("ERROR_PATH_NOT_VALID"), LogMessageSeverity.Error));
                                    }
                                }
                                catch (Exception e)
                                {
                                    // A failing path disables Play and is logged; the loop
                                    // continues with the robot's next path.
                                    btnPlay.Enabled = false;
                                    Logger.AddMessage(new LogMessage(m_Resource.GetString("ERROR_IN_PATHS") +
                                                                     item.Name + " " + e.Message, LogMessageSeverity.Error));
                                }
                            }

                            try
                            {
                                // Attaching the value list makes the name column of this child
                                // band a dropdown of the robot's paths. If lastNewRow is still
                                // null, this throws, the catch deletes the parent row, and bIndex
                                // is not advanced, so the next robot reuses the same band and
                                // list.
                                lastNewRow.Band.Columns[2].ValueList = pathlist[bIndex];
                                bIndex++;
                            }
                            catch
                            {
                                newRow.Delete(false);
                            }

                            cIndex = 0;
                            // The Play state is recomputed from the kinematics after each robot
                            // that had paths.
                            CheckEnablePlayButton();
                        }
                        else
                        {
                            btnPlay.Enabled = false;
                            string taskName = m_qualelia.KinematicsCollection[i].ParentMechanismAKS.Task.Name;
                            // Only the last segment of the controller's SystemPath is used in the
                            // warning, together with the task name.
                            string controllerName = Path.GetFileName((m_qualelia.KinematicsCollection[i].ParentMechanismAKS.Task.Parent as RsIrc5Controller).SystemPath);
                            Logger.AddMessage(new LogMessage(String.Format(m_Resource.GetString("WARNING_NO_PATHS_FOUND"), controllerName, taskName), LogMessageSeverity.Warning));
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.AddMessage(new LogMessage(exc.Message, LogMessageSeverity.Error));
            }

            // Rows are collapsed before events are hooked again, so only the robot rows show after
            // a refresh.
            grdPaths.Rows.CollapseAll(false);
            ListenToPathEvents(true);
        }


        /// <summary>
        /// Every inserted row starts with its first-column checkbox set.
        /// </summary>
        private void grdPaths_AfterRowInsert(object sender, RowEventArgs e)

        {

            e.Row.Cells[0].Value = true;

        }



        /// <summary>
        /// Band 0 rows are robots: a checkbox change there enables or disables all of that robot's
        /// paths through RobotPathEnable. Child bands hold single paths: only a change in column 0
        /// is applied, and checking a path also checks its robot row. Any handled change logs that
        /// a recalculation is needed, disables group 2, sets ReCalculationNeeded and re-evaluates
        /// Play.
        /// </summary>
        private void grdPaths_CellChange(object sender, CellEventArgs e)

        {

            try
            {
                if (e.Cell.Band.Index == 0)
                {
                    if (e.Cell.Row.Cells[0].Text == "True")
                    {
                        RobotPathEnable(e, e.Cell.Row.Cells[1].Text, true);

                    }

                    else
                    {
                        RobotPathEnable(e, e.Cell.Row.Cells[1].Text, false);
                    }
                }

                else
                {
                    string robotName = "";
                    // Band n holds the paths of the robot in parent row n - 1, as laid out by
                    // UpdatePathGrid. Only bands 1 to 3 are mapped; any other band leaves
                    // robotName empty.
                    switch (e.Cell.Band.Index)
                    {
                        case 1:
                            robotName = grdPaths.Rows[0].Cells[1].Text;
                            break;
                        case 2:
                            robotName = grdPaths.Rows[1].Cells[1].Text;
                            break;
                        case 3:
                            robotName = grdPaths.Rows[2].Cells[1].Text;
                            break;
                    }

                    if (e.Cell.Column.Index == 0)
                    {
                        if (e.Cell.Text == "True")
                        {
                            PathEnable(robotName, true, e.Cell.Row.Cells[2].Text);
                            e.Cell.Row.ParentRow.Cells[0].Value = true;
                        }

                        else
                        {
                            PathEnable(robotName, false, e.Cell.Row.Cells[2].Text);
                        }
                    }
                }

                Logger.AddMessage(new LogMessage(m_Resource.GetString("INFO_NEED_RECALCULATION"), LogMessageSeverity.Warning));
                EnableGroups(2, false);
                ReCalculationNeeded = true;
                CheckEnablePlayButton();
            }
            catch (Exception exc)
            {
                Logger.AddMessage(new LogMessage(exc.Message, LogMessageSeverity.Error));
            }

        }



        /// <summary>
        /// Enables Play only when at least one enabled tool kinematic has an enabled path and at
        /// least one enabled workpiece kinematic exists. For example, a tool with no enabled paths
        /// plus a workpiece leaves Play disabled. Because of the else-if, a tool kinematic is never
        /// counted as a workpiece.
        /// </summary>
        private void CheckEnablePlayButton()
        {
            btnPlay.Enabled = false;
            bool pathFound = false;
            bool workpieceFound = false;
            foreach (CKT_Kinematics k in m_qualelia.KinematicsCollection)
            {
                if (k.Enabled && k.KinRole == CKT_Kinematics.eKT_KinRole.kinRoleTool && k.PathCollection.CountEnabled > 0)
                {
                    pathFound = true;
                }

                else if (k.Enabled && k.KinRole == CKT_Kinematics.eKT_KinRole.kinRoleWorkpice)
                {
                    workpieceFound = true;
                }
            }

            if (pathFound & workpieceFound)
            {
                btnPlay.Enabled = true;
            }
        }

        /// <summary>
        /// Handles picking another path name from the dropdown of a child row. The edited row takes
        /// the chosen path, the row that showed that path takes the replaced name, and the two
        /// PathCollection entries are swapped so collection order keeps matching row order. For
        /// example, with rows A (0) and B (1), choosing B in row 0 gives foundIndex 1 and value A;
        /// row 1 becomes A with A's enabled flag, and the collection becomes B, A.
        /// </summary>
        private void grdPaths_CellListSelect(object sender, CellEventArgs e)

        {

            int rowIndex = e.Cell.Row.Index;

            string value = "";

            int foundIndex = 0;

            bool childRowFound = false;



            foreach (CKT_Kinematics k in m_qualelia.KinematicsCollection)//searching robot list

            {

                // The path band index minus one is the row index of the owning robot in band 0.
                if (k.NameAKS == grdPaths.Rows[e.Cell.Band.Index - 1].Cells[1].Text)

                {

                    // If no path has the chosen name, foundIndex stays 0; if several do, the last
                    // one wins.
                    foreach (CKT_Path path in k.PathCollection)//finding index of user selected path

                    {

                        if (path.Name == e.Cell.Text)

                        {

                            foundIndex = k.PathCollection.IndexOf(path);

                        }

                    }

                    // Read before the swap, so value is the name being replaced in the edited row.
                    value = k.PathCollection[e.Cell.Row.Index].Name;



                    e.Cell.Row.Cells[0].Value = k.PathCollection[foundIndex].Enabled;



                    ChildBandsCollection childBands = grdPaths.Rows[e.Cell.Row.ParentRow.Index].ChildBands;



                    foreach (UltraGridChildBand cBand in childBands)//Finding child row and setting attributes

                    {

                        foreach (UltraGridRow cRow in cBand.Rows)

                        {



                            // Only the first other row that shows the chosen name is updated; the
                            // edited row itself is excluded.
                            if (cRow.Cells[2].Text == e.Cell.Text && !childRowFound && cRow.Index != e.Cell.Row.Index)

                            {

                                // Still the pre-swap entry at rowIndex, so the other row receives
                                // the enabled flag of the replaced path.
                                cRow.Cells[0].Value = k.PathCollection[rowIndex].Enabled;

                                cRow.Cells[2].Value = value;

                                childRowFound = true;

                            }

                        }

                    }



                    // The swap runs last because the steps above read the entries by their old
                    // positions.
                    k.PathCollection.Swap(rowIndex, foundIndex);

                }

            }

        }



        private void btnUpDatePathGrid_Click(object sender, EventArgs e)
        {
            UpdatePathGrid();
        }
        #endregion GridPaths

        #region GridJointFreeze


        /// <summary>
        /// Column 2 is a freeze checkbox: checking it sets the weight cell to 0, and clearing it
        /// sets 100. In column 1, leading '_' characters are stripped before parsing. Text that
        /// does not parse becomes 0, because TryParse sets the out value to 0 on failure. A value
        /// of exactly 0 ticks the checkbox, e.g. "_50" gives 50 and unchecked, while "abc" gives 0
        /// and checked.
        /// </summary>
        private void grdJointFreeze_CellChange(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Index == 2)
            {
                e.Cell.Row.Cells[1].Value = (e.Cell.Text == "True") ? 0 : 100;
            }
            else if (e.Cell.Column.Index == 1)
            {
                double dValue;
                double.TryParse(e.Cell.Text.TrimStart('_'), out dValue);
                e.Cell.Row.Cells[1].Value = dValue;
                e.Cell.Row.Cells[2].Value = dValue == 0;
            }
        }

        /// <summary>
        /// Refills the joint grid for the chosen robot with one row per joint. Each row shows the
        /// one-based axis number, the weight as a percentage, and a checkbox that is set unless the
        /// text is exactly "100". For example, a weight of 0.5 shows "50" and checked. The robot is
        /// also highlighted, and its name becomes the band header.
        /// </summary>
        private void cmbJointWeightRobot_SelectionChangeCommitted(object sender, EventArgs e)
        {
            while (grdJointFreeze.Rows.Count > 0)
                grdJointFreeze.Rows[0].Delete(false);//we have to delete row by row because the dropdown of the cell will remain if all rows are deleted at once.

            UltraComboEditor cmb = (UltraComboEditor)sender;
            CKT_Kinematics activeMechanism = MechanismTools.GetKinematic(m_qualelia.KinematicsCollection, cmb.SelectedItem.ToString());
            grdJointFreeze.DisplayLayout.Bands[0].Header.Caption = activeMechanism.NameAKS;//update header text with new robots name.

            MechanismTools.HighLightMechanism(cmb.SelectedItem.ToString());

            ArrayList axisNumbers = new ArrayList();
            axisNumbers.Clear();
            for (int i = 0; i < activeMechanism.NumberOfJointsAKS; i++)
                axisNumbers.Add(i + 1);//ex: axisNumbers={1,2,3,4,5,6} creating axis number.

            for (int i = 0; i < axisNumbers.Count; i++)
            {
                UltraGridRow r = grdJointFreeze.DisplayLayout.Bands[0].AddNew();//add rows for all the axes
                double[] weights = activeMechanism.GetWeightsAKS();

                r.Cells[0].Value = axisNumbers[i];
                r.Cells[1].Value = Convert.ToString(weights[i] * ValueToPercentage);

                if (r.Cells[1].Text == "100")
                {
                    r.Cells[2].Value = false;
                }
                else
                {
                    r.Cells[2].Value = true;
                }
            }
        }

        /// <summary>
        /// When a row's percentage or checkbox changes, the robot named in the combo gets that
        /// joint's weight replaced by the percentage times PercentageToValue. Row index i is joint
        /// i + 1. The whole array is then written back with SetWeightsAKS.
        /// </summary>
        private void grdJointFreeze_AfterCellUpdate(object sender, CellEventArgs e)
        {
            try
            {
                if (e.Cell.Column.Index == 1 || e.Cell.Column.Index == 2)//enable check box or weight value changed.
                {
                    CKT_Kinematics activeMechanism = MechanismTools.GetKinematic(m_qualelia.KinematicsCollection, cmbJointWeightRobot.Text);
                    double[] weights = activeMechanism.GetWeightsAKS();

                    weights[e.Cell.Row.Index] = (double)e.Cell.Row.Cells[1].Value * PercentageToValue;

                    // A weight other than 1 marks the cell yellow and the robot's combo item red.
                    // In this handler, the red and black only follow the last edited joint.
                    if (weights[e.Cell.Row.Index] != 1)
                    {
                        e.Cell.Row.Cells[1].Appearance.BackColor = Color.Yellow;
                        cmbJointWeightRobot.Items[cmbJointWeightRobot.SelectedIndex].Appearance.ForeColor = Color.Red;
                    }
                    else
                    {
                        e.Cell.Row.Cells[1].Appearance.BackColor = Color.White;
                        cmbJointWeightRobot.Items[cmbJointWeightRobot.SelectedIndex].Appearance.ForeColor = Color.Black;
                    }
                    activeMechanism.SetWeightsAKS(weights);
                }
            }
            catch (Exception exc)
            {
                Logger.AddMessage(new LogMessage(exc.Message, LogMessageSeverity.Error));
            }
        }

        #endregion

        #region GridTCPFreeze

        /// <summary>
        /// Rebuilds the six TCP rows, X, Y, Z, Rx, Ry and Rz, for the chosen robot. Pose values
        /// come from the mechanism and are converted from SI to the active units; weights come from
        /// m_qualelia.Constraints.Weights. GridsUnderUpdate stays raised during the fill, so the
        /// cell handlers do not write the values back.
        /// </summary>
        private void cmbTCPConstrainsRobot_SelectionChangeCommitted(object sender, EventArgs e)
        {
            string[] strColName = GetPoseStrings(true);

            GridsUnderUpdate = true;

            // Delete() is called without an argument; the prompt it would show is suppressed in
            // grdTCPFreeze_BeforeRowsDeleted.
            while (grdTCPFreeze.Rows.Count > 0)
                grdTCPFreeze.Rows[0].Delete();

            CKT_Kinematics activeMechanism = MechanismTools.GetKinematic(m_qualelia.KinematicsCollection, cmbTCPConstrainsRobot.SelectedItem.ToString());
            MechanismTools.HighLightMechanism(cmbTCPConstrainsRobot.SelectedItem.ToString());
            grdTCPFreeze.DisplayLayout.Bands[0].Header.Caption = activeMechanism.NameAKS;

            double[] weights = m_qualelia.Constraints.Weights;
            double[] poseValues = activeMechanism.ConstraintsDesiredJointValues;

            for (int i = 0; i < 6; i++)
            {
                UltraGridRow r = grdTCPFreeze.DisplayLayout.Bands[0].AddNew();

                // A row shows as constrained, checked and yellow, only when its weight differs
                // from 1 and the mechanism has constraints attached.
                if (weights[i] != 1 && activeMechanism.ConstraintsAttached)
                {
                    r.Cells[0].Value = true;
                    r.Cells[1].Appearance.BackColor = Color.Yellow;
                    r.Cells[2].Appearance.BackColor = Color.Yellow;
                    r.Cells[3].Appearance.BackColor = Color.Yellow;
                }

                else
                {
                    r.Cells[0].Value = false;
                    r.Cells[1].Appearance.BackColor = Color.White;
                    r.Cells[2].Appearance.BackColor = Color.White;
                    r.Cells[3].Appearance.BackColor = Color.White;
                }

                r.Cells[1].Value = strColName[i];

                // Rows 0 to 2 are positions in length units; rows 3 to 5 are rotations in angle
                // units.
                if (i < 3)
                    r.Cells[2].Value = Quantity.Length.ActiveMeasuringUnit.ConvertFromSI(poseValues[i]);

                else
                    r.Cells[2].Value = Quantity.Angle.ActiveMeasuringUnit.ConvertFromSI(poseValues[i]);

                r.Cells[3].Value = weights[i] * ValueToPercentage;
            }

            GridsUnderUpdate = false;
        }

        /// <summary>
        /// Builds row labels that carry the active unit's display name, e.g. "X (mm)" when the
        /// length unit displays as mm. Passing false returns only the three rotation labels.
        /// </summary>
        private static string[] GetPoseStrings(bool includePrismatic)
        {
            string lengthUnitName = Quantity.Length.ActiveMeasuringUnit.DisplayName;
            string angleUnitName = Quantity.Angle.ActiveMeasuringUnit.DisplayName;

            if (includePrismatic)
            {
                return new string[] { string.Format("X ({0})", lengthUnitName),
                                      string.Format("Y ({0})", lengthUnitName),
                                      string.Format("Z ({0})", lengthUnitName),
                                      string.Format("Rx ({0})", angleUnitName),
                                      string.Format("Ry ({0})", angleUnitName),
                                      string.Format("Rz ({0})", angleUnitName) };
            }
            else
            {
                return new string[] { string.Format("Rx ({0})", angleUnitName),
                                      string.Format("Ry ({0})", angleUnitName),
                                      string.Format("Rz ({0})", angleUnitName) };
            }
        }

        private void grdTCPFreeze_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // Needed because cmbTCPConstrainsRobot_SelectionChangeCommitted deletes rows with the
            // default prompt setting.
            e.DisplayPromptMsg = false;
        }

        /// <summary>
        /// In column 0, checking a row sets its weight to 0 and shows 0%, while clearing it
        /// restores weight 1 and shows 100%. Each row's state is recorded in tcpConstrainsEnable.
        /// In column 3, a typed percentage ticks the checkbox unless it equals the percentage shown
        /// for weight 1. Afterwards, ConstraintsAttached is true if any row flag is set.
        /// </summary>
        private void grdTCPFreeze_CellChange(object sender, CellEventArgs e)
        {
            try
            {
                if (!GridsUnderUpdate)
                {
                    CKT_Kinematics activeMechanism = MechanismTools.GetKinematic(m_qualelia.KinematicsCollection, cmbTCPConstrainsRobot.SelectedItem.ToString());
                    double[] poseValues = activeMechanism.ConstraintsDesiredJointValues;
                    double[] weights = m_qualelia.Constraints.Weights;

                    if (e.Cell.Column.Index == 0)
                    {
                        if (e.Cell.Text == "True")//Check Box clicked
                        {
                            tcpConstrainsEnable[e.Cell.Row.Index] = true;
                            e.Cell.Row.Cells[3].Value = 0;
                            weights[e.Cell.Row.Index] = 0;
                            e.Cell.Row.Cells[1].Appearance.BackColor = Color.Yellow;
                            e.Cell.Row.Cells[2].Appearance.BackColor = Color.Yellow;
                            e.Cell.Row.Cells[3].Appearance.BackColor = Color.Yellow;
                        }
                        else
                        {
                            tcpConstrainsEnable[e.Cell.Row.Index] = false;
                            e.Cell.Row.Cells[3].Value = 100;
                            weights[e.Cell.Row.Index] = 1;
                            e.Cell.Row.Cells[1].Appearance.BackColor = Color.White;
                            e.Cell.Row.Cells[2].Appearance.BackColor = Color.White;
                            e.Cell.Row.Cells[3].Appearance.BackColor = Color.White;
                        }
                    }
                    else if (e.Cell.Column.Index == 3)
                    {
                        double dValue;
                        // Leading '_' characters are stripped, and unparseable text becomes 0,
                        // which counts as constrained.
                        double.TryParse(e.Cell.Text.TrimStart('_'), out dValue);
                        e.Cell.Row.Cells[0].Value = (dValue != ValueToPercentage);
                        tcpConstrainsEnable[e.Cell.Row.Index] = (bool)e.Cell.Row.Cells[0].Value;
                    }

                    activeMechanism.ConstraintsAttached = false;

                    foreach (bool b in tcpConstrainsEnable)
                    {
                        if (b)
                        {
                            activeMechanism.ConstraintsAttached = true;
                        }
                    }

                    activeMechanism.ConstraintsDesiredJointValues = poseValues;
                }
            }
            catch
            {
                // Fail quietly
            }
        }


        /// <summary>
        /// Column 2 edits are converted to SI, length for rows 0 to 2 and angle for rows 3 to 5,
        /// and stored as the desired pose. Column 3 edits become a weight, the percentage times
        /// PercentageToValue. Both arrays are then written back, and ConstraintsAttached is
        /// recomputed from tcpConstrainsEnable.
        /// </summary>
        private void grdTCPFreeze_AfterCellUpdate(object sender, CellEventArgs e)
        {
            try
            {
                if (!GridsUnderUpdate)
                {
                    CKT_Kinematics activeMechanism = MechanismTools.GetKinematic(m_qualelia.KinematicsCollection, cmbTCPConstrainsRobot.SelectedItem.ToString());
                    double[] poseValues = activeMechanism.ConstraintsDesiredJointValues;
                    double[] weights = m_qualelia.Constraints.Weights;

                    if (e.Cell.Column.Index == 2)//Cell 2 = value (mm or degrees)
                    {
                        double value = (double)e.Cell.Value;
                        if (e.Cell.Row.Index < 3)
                        {
                            poseValues[e.Cell.Row.Index] = Quantity.Length.ActiveMeasuringUnit.ConvertToSI(value);
                        }
                        else
                        {
                            poseValues[e.Cell.Row.Index] = Quantity.Angle.ActiveMeasuringUnit.ConvertToSI(value);
                        }
                    }
                    else if (e.Cell.Column.Index == 3)//Cell 3 = procent
                    {
                        double value = (double)e.Cell.Value;
                        weights[e.Cell.Row.Index] = value * PercentageToValue;
                    }

                    activeMechanism.ConstraintsAttached = false;

                    foreach (bool b in tcpConstrainsEnable)
                    {
                        if (b)
                        {
                            activeMechanism.ConstraintsAttached = true;
                        }
                    }
                    activeMechanism.ConstraintsDesiredJointValues = poseValues;
                    m_qualelia.Constraints.Weights = weights;
                }
            }
            catch (Exception exc)
            {
                Logger.AddMessage(new LogMessage(exc.Message, LogMessageSeverity.Error));
            }
        }

        private void btnPickTCP_Click(object sender, EventArgs e)
        {
            UpdateTCPGridValues(true);
        }

        /// <summary>
        /// With useCurrentTCP true, the pose is taken from the active tool frame's global matrix as
        /// six Euler ZYX values, and all six rows are reset to unconstrained: unchecked, weight 1,
        /// 100% and white. With false, the stored pose is kept and every checkbox mirrors
        /// ConstraintsAttached. In both cases, the values are shown rounded to three decimals in
        /// active units and stored back. The six rows must already exist; otherwise indexing throws
        /// and the error is logged.
        /// </summary>
        private void UpdateTCPGridValues(bool useCurrentTCP)
        {
            GridsUnderUpdate = true;
            try
            {
                // Read out the robots tcp data

                CKT_Kinematics kinematic = MechanismTools.GetKinematic(m_qualelia.KinematicsCollection, cmbTCPConstrainsRobot.SelectedItem.ToString());

                // The flag is lowered here because this early return skips the reset at the end.
                if (kinematic == null)
                {
                    GridsUnderUpdate = false;
                    return;
                }

                double[] weights = m_qualelia.Constraints.Weights;
                grdTCPFreeze.DisplayLayout.Bands[0].Header.Caption = kinematic.NameAKS + "  " + kinematic.ParentMechanismAKS.Task.ActiveTool.Name;

                double[] poseValues;

                if (useCurrentTCP)
                {
                    // pick selected tcp
                    poseValues = CKT_Tools.Convert_Matrix4ToEulerZYX(kinematic.ParentMechanismAKS.Task.ActiveTool.Frame.GlobalMatrix);

                    kinematic.ConstraintsAttached = false;
                    for (int j = 0; j < 6; j++)
                    {
                        grdTCPFreeze.Rows[j].Cells[0].Value = false;
                        weights[j] = 1;
                        grdTCPFreeze.Rows[j].Cells[3].Value = 100;
                        grdTCPFreeze.Rows[j].Cells[1].Appearance.BackColor = Color.White;
                        grdTCPFreeze.Rows[j].Cells[2].Appearance.BackColor = Color.White;
                        grdTCPFreeze.Rows[j].Cells[3].Appearance.BackColor = Color.White;
                    }
                }
                else
                {
                    poseValues = kinematic.ConstraintsDesiredJointValues;
                    for (int j = 0; j < 6; j++)
                    {
                        grdTCPFreeze.Rows[j].Cells[0].Value = kinematic.ConstraintsAttached;
                    }
                }

                for (int j = 0; j < 3; j++)
                {
                    grdTCPFreeze.Rows[j].Cells[2].Value = Math.Round(Quantity.Length.ActiveMeasuringUnit.ConvertFromSI(poseValues[j]), 3);
                }
                for (int j = 3; j < 6; j++)
                {
                    grdTCPFreeze.Rows[j].Cells[2].Value = Math.Round(Quantity.Angle.ActiveMeasuringUnit.ConvertFromSI(poseValues[j]), 3);
                }

                kinematic.ConstraintsDesiredJointValues = poseValues;
            }
            catch
            {
                Logger.AddMessage(new LogMessage(m_Resource.GetString("ERROR_INIT_TCPGRID"), LogMessageSeverity.Error));
            }

            // Runs after the catch, so the flag is also lowered when filling the grid fails.
            GridsUnderUpdate = false;
        }
        #endregion GridTCPFreeze

        #region GridToolTolerance
        /// <summary>
        /// Grid row r edits element r + 3 of six-element arrays, so the three rows cover the
        /// rotation components. A column 2 value is applied only when the row's checkbox is set; it
        /// is converted to SI and stored in both StartValuesTolerance and the ToolTolerance entry
        /// that m_Tolerances keeps for this mechanism. A column 3 percentage is stored as a weight
        /// in both places.
        /// </summary>
        private void grdToolTolerance_AfterCellUpdate(object sender, CellEventArgs e)
        {
            if (!GridsUnderUpdate)
            {
                try
                {
                    CKT_Kinematics activeMechanism = MechanismTools.GetKinematic(m_qualelia.KinematicsCollection, cmbToolToleranceRobots.SelectedItem.ToString());
                    grdToolTolerance.DisplayLayout.Bands[0].Header.Caption = activeMechanism.NameAKS;
                    ToolTolerance[] tolerances = (ToolTolerance[])m_Tolerances[activeMechanism];
                    double[] toolStartPose = activeMechanism.StartValuesTolerance;
                    double[] toolTolerance = activeMechanism.WeightsTolerance;

                    if (e.Cell.Column.Index == 2 && (bool)e.Cell.Row.Cells[0].Value == true)
                    {
                        double dValue = (double)e.Cell.Value;
                        toolStartPose[e.Cell.Row.Index + 3] = Quantity.Angle.ActiveMeasuringUnit.ConvertToSI(dValue);
                        tolerances[e.Cell.Row.Index + 3].ToleranceValue = Quantity.Angle.ActiveMeasuringUnit.ConvertToSI(dValue);
                    }
                    else if (e.Cell.Column.Index == 3)
                    {
                        double dValue = (double)e.Cell.Value;
                        toolTolerance[e.Cell.Row.Index + 3] = dValue * PercentageToValue;
                        tolerances[e.Cell.Row.Index + 3].ToleranceWeight = dValue * PercentageToValue;
                    }

                    activeMechanism.StartValuesTolerance = toolStartPose;
                    activeMechanism.WeightsTolerance = toolTolerance;
                }
                catch (Exception exc)
                {
                    Logger.AddMessage(new LogMessage(exc.Message, LogMessageSeverity.Error));
                }
            }
        }

        /// <summary>
        /// Checking a row turns it yellow, marks its tolerance entry enabled and shows value 0 and
        /// weight 100. Clearing it turns it white and zeroes the cells and the entry's value and
        /// weight. The entry's value and weight are then copied into the mechanism's arrays.
        /// EnabledTolerance is set when any of entries 3 to 5 is enabled.
        /// </summary>
        private void grdToolTolerance_CellChange(object sender, CellEventArgs e)
        {
            CKT_Kinematics activeMechanism = MechanismTools.GetKinematic(m_qualelia.KinematicsCollection, cmbToolToleranceRobots.SelectedItem.ToString());

            double[] toolStartPose = activeMechanism.StartValuesTolerance;
            double[] toolTolerance = activeMechanism.WeightsTolerance;
            ToolTolerance[] tolerances = (ToolTolerance[])m_Tolerances[activeMechanism];
            try
            {
                if (!GridsUnderUpdate)
                {
                    if (e.Cell.Column.Index == 0)//Cheked different i cell "Enabled"
                    {
                        if (e.Cell.Text == "True")
                        {
                            e.Cell.Row.Cells[1].Appearance.BackColor = Color.Yellow;
                            e.Cell.Row.Cells[2].Appearance.BackColor = Color.Yellow;
                            e.Cell.Row.Cells[3].Appearance.BackColor = Color.Yellow;
                            tolerances[e.Cell.Row.Index + 3].Enabled = true;
                            e.Cell.Row.Cells[2].Value = 0d;
                            e.Cell.Row.Cells[3].Value = 100;
                        }
                        else
                        {
                            e.Cell.Row.Cells[1].Appearance.BackColor = Color.White;
                            e.Cell.Row.Cells[2].Appearance.BackColor = Color.White;
                            e.Cell.Row.Cells[3].Appearance.BackColor = Color.White;
                            e.Cell.Row.Cells[2].Value = 0d;
                            e.Cell.Row.Cells[3].Value = 0d;
                            tolerances[e.Cell.Row.Index + 3].Enabled = false;
                            tolerances[e.Cell.Row.Index + 3].ToleranceValue = 0d;
                            tolerances[e.Cell.Row.Index + 3].ToleranceWeight = 0d;
                        }
                    }

                    // Copies from the tolerance entry, not from the cells, so after a row is
                    // cleared both array elements become 0.
                    toolStartPose[e.Cell.Row.Index + 3] = tolerances[e.Cell.Row.Index + 3].ToleranceValue;
                    toolTolerance[e.Cell.Row.Index + 3] = tolerances[e.Cell.Row.Index + 3].ToleranceWeight;

                    activeMechanism.EnabledTolerance = false;
                    for (int i = 3; i < 6; i++)
                    {
                        if (tolerances[i].Enabled)
                        {
                            activeMechanism.EnabledTolerance = true;
                            break;
                        }
                    }

                    activeMechanism.StartValuesTolerance = toolStartPose;
                    activeMechanism.WeightsTolerance = toolTolerance;
                }
            }
            catch (Exception exc)
            {
                Logger.AddMessage(new LogMessage(exc.Message, LogMessageSeverity.Error));
            }
        }
        #endregion GridToolTolerance
        #endregion Functions
    }
}
