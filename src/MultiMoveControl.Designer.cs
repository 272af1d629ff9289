using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DRAVEVIO.Robotics;
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using DRAVEVIO.Robotics.RobotStudio.Environment;
using DRAVEVIOInternal.GUISupport;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using System.Text;

namespace DRAVEVIO.Robotics.RobotStudio.Addins.MultiMove
{
    public partial class MultiMoveControl : System.Windows.Forms.UserControl
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiMoveControl));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(MultiMoveStrings.ENABLE);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(MultiMoveStrings.CARRIER);
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(MultiMoveStrings.ROBOT);
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(31778275);
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(MultiMoveStrings.ENABLE);
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(MultiMoveStrings.CARRIER);
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(MultiMoveStrings.ROBOT);
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(MultiMoveStrings.ENABLE);
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(MultiMoveStrings.ROBOT);
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("rob1");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("rob2");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("rob3");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("rob1", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(MultiMoveStrings.ENABLE);
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(MultiMoveStrings.ORDER);
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(MultiMoveStrings.PATH);
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("rob2", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(MultiMoveStrings.ENABLE);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(MultiMoveStrings.ORDER);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(MultiMoveStrings.PATH);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand5 = new Infragistics.Win.UltraWinGrid.UltraGridBand("rob3", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(MultiMoveStrings.ENABLE);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(MultiMoveStrings.ORDER);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(MultiMoveStrings.PATH);
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataBand ultraDataBand1 = new Infragistics.Win.UltraWinDataSource.UltraDataBand("rob1");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(MultiMoveStrings.ENABLE);
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(MultiMoveStrings.ORDER);
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(MultiMoveStrings.PATH);
            Infragistics.Win.UltraWinDataSource.UltraDataBand ultraDataBand2 = new Infragistics.Win.UltraWinDataSource.UltraDataBand("rob2");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(MultiMoveStrings.ENABLE);
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(MultiMoveStrings.ORDER);
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(MultiMoveStrings.PATH);
            Infragistics.Win.UltraWinDataSource.UltraDataBand ultraDataBand3 = new Infragistics.Win.UltraWinDataSource.UltraDataBand("rob3");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(MultiMoveStrings.ENABLE);
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(MultiMoveStrings.ORDER);
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(MultiMoveStrings.PATH);
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(MultiMoveStrings.ENABLE);
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(MultiMoveStrings.ROBOT);
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand6 = new Infragistics.Win.UltraWinGrid.UltraGridBand("JointSettings", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(MultiMoveStrings.AXIS);
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(MultiMoveStrings.WEIGHT);
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(MultiMoveStrings.LOCK);
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn15 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(MultiMoveStrings.AXIS);
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn16 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(MultiMoveStrings.WEIGHT);
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn17 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(MultiMoveStrings.LOCK);
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand7 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(MultiMoveStrings.ENABLE);
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(MultiMoveStrings.POSEINFO);
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(MultiMoveStrings.POSE);
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(MultiMoveStrings.WEIGHT);
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn18 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(MultiMoveStrings.ENABLE);
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn19 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(MultiMoveStrings.POSEINFO);
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn20 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(MultiMoveStrings.POSE);
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn21 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(MultiMoveStrings.WEIGHT);
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand8 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ToolTolerance", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(MultiMoveStrings.ENABLE);
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(MultiMoveStrings.POSE);
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(MultiMoveStrings.VALUE);
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(MultiMoveStrings.WEIGHT);
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn22 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(MultiMoveStrings.ENABLE);
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn23 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(MultiMoveStrings.POSE);
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn24 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(MultiMoveStrings.VALUE);
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn25 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(MultiMoveStrings.WEIGHT);
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand9 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ToolOffset", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(MultiMoveStrings.ENABLE);
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(MultiMoveStrings.POSE);
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(MultiMoveStrings.OFFSET);
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn26 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(MultiMoveStrings.ENABLE);
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn27 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(MultiMoveStrings.POSE);
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn28 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(MultiMoveStrings.OFFSET);
            Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuTool1");
            Infragistics.Win.UltraWinToolbars.ButtonTool tsmiSetStartPosition = new Infragistics.Win.UltraWinToolbars.ButtonTool("SetStartPosition");
            Infragistics.Win.UltraWinToolbars.ButtonTool tsmiResetStartPosition = new Infragistics.Win.UltraWinToolbars.ButtonTool("ResetStartPosition");
            Infragistics.Win.UltraWinToolbars.ButtonTool tsmiRestoreCloseLoop = new Infragistics.Win.UltraWinToolbars.ButtonTool("RestoreCloseLoop");
            Infragistics.Win.UltraWinToolbars.ButtonTool tsmiClooseLoop = new Infragistics.Win.UltraWinToolbars.ButtonTool("ClooseLoop");
            Infragistics.Win.UltraWinToolbars.ButtonTool tsmiCalculate = new Infragistics.Win.UltraWinToolbars.ButtonTool("Calculate");
            Infragistics.Win.UltraWinToolbars.ButtonTool tsmiCalculate1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Calculate");
            Infragistics.Win.UltraWinToolbars.ButtonTool tsmiClooseLoop1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ClooseLoop");
            Infragistics.Win.UltraWinToolbars.ButtonTool tbtnSetStartPosition = new Infragistics.Win.UltraWinToolbars.ButtonTool("SetStartPosition");
            Infragistics.Win.UltraWinToolbars.ButtonTool tbtnResetStartPosition = new Infragistics.Win.UltraWinToolbars.ButtonTool("ResetStartPosition");
            Infragistics.Win.UltraWinToolbars.ButtonTool tbtnRestoreCloseLoop = new Infragistics.Win.UltraWinToolbars.ButtonTool("RestoreCloseLoop");
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup5 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup6 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup7 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup gbpCreateSettings = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup gbpCreateGenerate = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup gbpMultiTeachSettings = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup gbpMultiTeach = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup uebgSetup = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem uebiConfig = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup uebgAnalyze = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem uebiCompare = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem uebiRecalculate = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem uebiMakeMulti = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem uebiCreateTaskList = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem uebiCreateSyncIdent = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn29 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(MultiMoveStrings.LOCK);
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn30 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(MultiMoveStrings.MECHANISM);
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn31 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(MultiMoveStrings.CONTROLLING);
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup14 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup15 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup16 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup17 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup18 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedRight, new System.Guid("d08d8c07-b6cf-4bc5-a828-7a7680ceb5e6"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("249cc58d-ff2d-4a39-a593-1f9782b76081"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("d08d8c07-b6cf-4bc5-a828-7a7680ceb5e6"), -1);
            this.ultraExplorerBarContainerControl5 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.grdRobots = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dsRobots = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.cmbSelectedSystem = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblSelectSystem = new Infragistics.Win.Misc.UltraLabel();
            this.ultraExplorerBarContainerControl6 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.btnUpDatePathGrid = new System.Windows.Forms.Button();
            this.grdPaths = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dsPaths = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ultraExplorerBarContainerControl9 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.cmbLockMechanism = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblHeaderLockMechanism = new Infragistics.Win.Misc.UltraLabel();
            this.btnSetStartPosition = new Infragistics.Win.Misc.UltraButton();
            this.ultraExplorerBarContainerControl16 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.grdJointFreeze = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dsJointFreeze = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.lblJointWeightRobot = new Infragistics.Win.Misc.UltraLabel();
            this.cmbJointWeightRobot = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraExplorerBarContainerControl10 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.lblTCPConstrainsRobot = new Infragistics.Win.Misc.UltraLabel();
            this.cmbTCPConstrainsRobot = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.btnPickTCP = new Infragistics.Win.Misc.UltraButton();
            this.grdTCPFreeze = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dsToolConstrains = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ultraExplorerBarContainerControl18 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.lblToolToleranceRobots = new Infragistics.Win.Misc.UltraLabel();
            this.cmbToolToleranceRobots = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.grdToolTolerance = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dsToolTolerance = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ultraExplorerBarContainerControl19 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.lblToolOffsetRobots = new Infragistics.Win.Misc.UltraLabel();
            this.cmbToolOffsetRobots = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.grdToolOffset = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dsToolOffset = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ultraExplorerBarContainerControl11 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.txtTargetPrefix = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblTargetPrefix = new Infragistics.Win.Misc.UltraLabel();
            this.txtToolPathPrefix = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblToolPathPrefix = new Infragistics.Win.Misc.UltraLabel();
            this.txtCreateTaskArray = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblCreateTasks = new Infragistics.Win.Misc.UltraLabel();
            this.txtCreateSyncIdent = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblCreateSyncident = new Infragistics.Win.Misc.UltraLabel();
            this.expCreateSettings = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.cmbWorkpieceTCP = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblWorkpieceTCP = new Infragistics.Win.Misc.UltraLabel();
            this.cmbWorpieceWobj = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblWorkpieceWobj = new Infragistics.Win.Misc.UltraLabel();
            this.numStepID = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.numStartId = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblStepIDHeader = new Infragistics.Win.Misc.UltraLabel();
            this.lblStartIDHeader = new Infragistics.Win.Misc.UltraLabel();
            this.ultraExplorerBarContainerControl15 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.pgbCreate = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.btnCreatePaths = new Infragistics.Win.Misc.UltraButton();
            this.ultraExplorerBarContainerControl7 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.cmbSyncInstruction = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblSyncInstruction = new Infragistics.Win.Misc.UltraLabel();
            this.txtTaskArray = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblMultiTeachTask = new Infragistics.Win.Misc.UltraLabel();
            this.txtSyncIdent = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblSyncIdent = new Infragistics.Win.Misc.UltraLabel();
            this.numMultiTeachIDStepRate = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblMultiTeachIDStepRate = new Infragistics.Win.Misc.UltraLabel();
            this.numMultiTeachStartID = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblMultiTeachStartID = new Infragistics.Win.Misc.UltraLabel();
            this.txtMultiTeachTargetName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblMultiTeachTargetName = new Infragistics.Win.Misc.UltraLabel();
            this.txtMultiTeachPathName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblMultiTeachPathName = new Infragistics.Win.Misc.UltraLabel();
            this.ultraExplorerBarContainerControl12 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.btnMultiTeachDone = new Infragistics.Win.Misc.UltraButton();
            this.btnMultiTeach = new Infragistics.Win.Misc.UltraButton();
            this.tbpExecute = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grpStatus = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblPathStatus = new Infragistics.Win.Misc.UltraLabel();
            this.grpPlaySettings = new Infragistics.Win.Misc.UltraGroupBox();
            this.chkWatchLoopCloser = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkCancelAtError = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkSimOnline = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkStopAtEnd = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.sldSimulationSpeed = new DRAVEVIOInternal.GUISupport.SliderEx();
            this.lblSimulationSpeed = new Infragistics.Win.Misc.UltraLabel();
            this.btnPlay = new Infragistics.Win.Misc.UltraDropDownButton();
            this.menuPlayButton = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.btnFastfwd = new Infragistics.Win.Misc.UltraButton();
            this.btnfwd = new Infragistics.Win.Misc.UltraButton();
            this.btnbwd = new Infragistics.Win.Misc.UltraButton();
            this.btnFastbwd = new Infragistics.Win.Misc.UltraButton();
            this.ultraExplorerBarContainerControl1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.barBasicConfig = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.ultraExplorerBarContainerControl2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.barMotion = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.ultraExplorerBarContainerControl13 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.barCreate = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.ultraExplorerBar1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.ultraExplorerBarContainerControl4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.barMultiTeach = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.ultraExplorerBarContainerControl8 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.uebTools = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.multiTeachImageList = new System.Windows.Forms.ImageList(this.components);
            this.dsStartPosition = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.MultiMove_Explorerbar = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this._MultiMoveControl_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._MultiMoveControl_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._MultiMoveControl_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._MultiMoveControl_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.dockWindowsManager = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
            this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this._MultiMoveControlUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._MultiMoveControlUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._MultiMoveControlUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._MultiMoveControlUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._MultiMoveControlAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            this.ultraExplorerBarContainerControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdRobots)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsRobots)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSelectedSystem)).BeginInit();
            this.ultraExplorerBarContainerControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPaths)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsPaths)).BeginInit();
            this.ultraExplorerBarContainerControl9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLockMechanism)).BeginInit();
            this.ultraExplorerBarContainerControl16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdJointFreeze)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsJointFreeze)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbJointWeightRobot)).BeginInit();
            this.ultraExplorerBarContainerControl10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTCPConstrainsRobot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTCPFreeze)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsToolConstrains)).BeginInit();
            this.ultraExplorerBarContainerControl18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbToolToleranceRobots)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdToolTolerance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsToolTolerance)).BeginInit();
            this.ultraExplorerBarContainerControl19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbToolOffsetRobots)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdToolOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsToolOffset)).BeginInit();
            this.ultraExplorerBarContainerControl11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTargetPrefix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtToolPathPrefix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreateTaskArray)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreateSyncIdent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.expCreateSettings)).BeginInit();
            this.expCreateSettings.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbWorkpieceTCP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbWorpieceWobj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStepID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStartId)).BeginInit();
            this.ultraExplorerBarContainerControl15.SuspendLayout();
            this.ultraExplorerBarContainerControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSyncInstruction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaskArray)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSyncIdent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMultiTeachIDStepRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMultiTeachStartID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMultiTeachTargetName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMultiTeachPathName)).BeginInit();
            this.ultraExplorerBarContainerControl12.SuspendLayout();
            this.tbpExecute.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpStatus)).BeginInit();
            this.grpStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpPlaySettings)).BeginInit();
            this.grpPlaySettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.menuPlayButton)).BeginInit();
            this.ultraExplorerBarContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barBasicConfig)).BeginInit();
            this.barBasicConfig.SuspendLayout();
            this.ultraExplorerBarContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barMotion)).BeginInit();
            this.barMotion.SuspendLayout();
            this.ultraExplorerBarContainerControl13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barCreate)).BeginInit();
            this.barCreate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar1)).BeginInit();
            this.ultraExplorerBarContainerControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barMultiTeach)).BeginInit();
            this.barMultiTeach.SuspendLayout();
            this.ultraExplorerBarContainerControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uebTools)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsStartPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MultiMove_Explorerbar)).BeginInit();
            this.MultiMove_Explorerbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dockWindowsManager)).BeginInit();
            this.dockableWindow1.SuspendLayout();
            this.windowDockingArea1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraExplorerBarContainerControl5
            // 
            this.ultraExplorerBarContainerControl5.Controls.Add(this.grdRobots);
            this.ultraExplorerBarContainerControl5.Controls.Add(this.cmbSelectedSystem);
            this.ultraExplorerBarContainerControl5.Controls.Add(this.lblSelectSystem);
            resources.ApplyResources(this.ultraExplorerBarContainerControl5, "ultraExplorerBarContainerControl5");
            this.ultraExplorerBarContainerControl5.Name = "ultraExplorerBarContainerControl5";
            // 
            // grdRobots
            // 
            resources.ApplyResources(this.grdRobots, "grdRobots");
            this.grdRobots.Cursor = System.Windows.Forms.Cursors.Default;
            this.grdRobots.DataMember = "Band 0";
            this.grdRobots.DataSource = this.dsRobots;
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(167)))), ((int)(((byte)(191)))));
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.grdRobots.DisplayLayout.Appearance = appearance1;
            this.grdRobots.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            resources.ApplyResources(appearance2, "appearance2");
            ultraGridColumn1.CellAppearance = appearance2;
            resources.ApplyResources(appearance3, "appearance3");
            ultraGridColumn1.Header.Appearance = appearance3;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn1.Width = 34;
            ultraGridColumn2.AutoSizeEdit = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn2.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            ultraGridColumn2.ValueList = valueList1;
            resources.ApplyResources(appearance4, "appearance4");
            ultraGridColumn2.CellAppearance = appearance4;
            resources.ApplyResources(appearance5, "appearance5");
            ultraGridColumn2.Header.Appearance = appearance5;
            ultraGridColumn2.Header.Caption = resources.GetString("resource.Caption");
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 94;
            ultraGridColumn3.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            resources.ApplyResources(appearance6, "appearance6");
            ultraGridColumn3.CellAppearance = appearance6;
            resources.ApplyResources(appearance7, "appearance7");
            ultraGridColumn3.Header.Appearance = appearance7;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 100;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3});
            resources.ApplyResources(appearance8, "appearance8");
            ultraGridBand1.Header.Appearance = appearance8;
            ultraGridBand1.Header.Caption = resources.GetString("resource.Caption1");
            ultraGridBand1.HeaderVisible = true;
            ultraGridBand1.RowLayoutLabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.Top;
            this.grdRobots.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.grdRobots.DisplayLayout.InterBandSpacing = 10;
            appearance9.BackColor = System.Drawing.Color.Transparent;
            this.grdRobots.DisplayLayout.Override.CardAreaAppearance = appearance9;
            appearance10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(249)))));
            appearance10.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(167)))), ((int)(((byte)(191)))));
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance10.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(appearance10, "appearance10");
            appearance10.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.grdRobots.DisplayLayout.Override.HeaderAppearance = appearance10;
            appearance11.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(167)))), ((int)(((byte)(191)))));
            this.grdRobots.DisplayLayout.Override.RowAppearance = appearance11;
            appearance12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(249)))));
            appearance12.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(167)))), ((int)(((byte)(191)))));
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            this.grdRobots.DisplayLayout.Override.RowSelectorAppearance = appearance12;
            this.grdRobots.DisplayLayout.Override.RowSelectorWidth = 12;
            this.grdRobots.DisplayLayout.Override.RowSpacingBefore = 2;
            appearance13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(167)))), ((int)(((byte)(191)))));
            appearance13.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(249)))));
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance13.ForeColor = System.Drawing.Color.Black;
            this.grdRobots.DisplayLayout.Override.SelectedRowAppearance = appearance13;
            this.grdRobots.DisplayLayout.RowConnectorColor = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(167)))), ((int)(((byte)(191)))));
            this.grdRobots.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.Dotted;
            valueListItem1.DataValue = "ValueListItem0";
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem2.DataValue = "ValueListItem1";
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueList1.ValueListItems.Add(valueListItem1);
            valueList1.ValueListItems.Add(valueListItem2);
            this.grdRobots.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList1});
            this.grdRobots.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grdRobots.Name = "grdRobots";
            this.grdRobots.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnCellChange;
            this.grdRobots.CellListSelect += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdRobots_CellListSelect);
            this.grdRobots.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.grdRobots_AfterRowInsert);
            this.grdRobots.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdRobots_CellChange);
            this.grdRobots.AfterRowActivate += new System.EventHandler(this.grdRobots_AfterRowActivate);
            // 
            // dsRobots
            // 
            ultraDataColumn1.DataType = typeof(bool);
            this.dsRobots.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3});
            // 
            // cmbSelectedSystem
            // 
            resources.ApplyResources(this.cmbSelectedSystem, "cmbSelectedSystem");
            this.cmbSelectedSystem.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbSelectedSystem.Name = "cmbSelectedSystem";
            this.cmbSelectedSystem.SelectionChangeCommitted += new System.EventHandler(this.cmbSelectedSystem_SelectionChangeCommitted);
            this.cmbSelectedSystem.BeforeDropDown += new System.ComponentModel.CancelEventHandler(this.cmbSelectedSystem_BeforeDropDown);
            // 
            // lblSelectSystem
            // 
            this.lblSelectSystem.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblSelectSystem, "lblSelectSystem");
            this.lblSelectSystem.Name = "lblSelectSystem";
            // 
            // ultraExplorerBarContainerControl6
            // 
            this.ultraExplorerBarContainerControl6.Controls.Add(this.btnUpDatePathGrid);
            this.ultraExplorerBarContainerControl6.Controls.Add(this.grdPaths);
            resources.ApplyResources(this.ultraExplorerBarContainerControl6, "ultraExplorerBarContainerControl6");
            this.ultraExplorerBarContainerControl6.Name = "ultraExplorerBarContainerControl6";
            // 
            // btnUpDatePathGrid
            // 
            this.btnUpDatePathGrid.BackColor = System.Drawing.SystemColors.Control;
            this.btnUpDatePathGrid.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnUpDatePathGrid, "btnUpDatePathGrid");
            this.btnUpDatePathGrid.Name = "btnUpDatePathGrid";
            this.btnUpDatePathGrid.UseVisualStyleBackColor = false;
            this.btnUpDatePathGrid.Click += new System.EventHandler(this.btnUpDatePathGrid_Click);
            // 
            // grdPaths
            // 
            resources.ApplyResources(this.grdPaths, "grdPaths");
            this.grdPaths.Cursor = System.Windows.Forms.Cursors.Default;
            this.grdPaths.DataMember = "Band 0";
            this.grdPaths.DataSource = this.dsPaths;
            appearance14.BackColor = System.Drawing.Color.White;
            appearance14.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(167)))), ((int)(((byte)(191)))));
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.grdPaths.DisplayLayout.Appearance = appearance14;
            this.grdPaths.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn4.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            resources.ApplyResources(appearance15, "appearance15");
            ultraGridColumn4.CellAppearance = appearance15;
            ultraGridColumn4.Header.VisiblePosition = 0;
            ultraGridColumn4.Width = 76;
            ultraGridColumn5.AutoEdit = false;
            ultraGridColumn5.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            resources.ApplyResources(appearance16, "appearance16");
            ultraGridColumn5.CellAppearance = appearance16;
            ultraGridColumn5.Header.VisiblePosition = 1;
            ultraGridColumn5.Width = 133;
            ultraGridColumn6.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            ultraGridColumn6.Header.VisiblePosition = 2;
            ultraGridColumn7.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            ultraGridColumn7.Header.VisiblePosition = 3;
            ultraGridColumn8.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            ultraGridColumn8.Header.VisiblePosition = 4;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8});
            resources.ApplyResources(appearance17, "appearance17");
            ultraGridBand2.Header.Appearance = appearance17;
            ultraGridBand2.Header.Caption = resources.GetString("resource.Caption2");
            ultraGridColumn9.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            resources.ApplyResources(appearance18, "appearance18");
            ultraGridColumn9.CellAppearance = appearance18;
            ultraGridColumn9.Header.VisiblePosition = 0;
            ultraGridColumn9.Width = 41;
            ultraGridColumn10.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            ultraGridColumn10.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            resources.ApplyResources(appearance19, "appearance19");
            ultraGridColumn10.CellAppearance = appearance19;
            ultraGridColumn10.Header.VisiblePosition = 1;
            ultraGridColumn10.Width = 54;
            ultraGridColumn11.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            resources.ApplyResources(appearance20, "appearance20");
            ultraGridColumn11.CellAppearance = appearance20;
            ultraGridColumn11.Header.VisiblePosition = 2;
            ultraGridColumn11.Width = 95;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11});
            ultraGridColumn12.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            ultraGridColumn12.Header.VisiblePosition = 0;
            ultraGridColumn12.Width = 42;
            ultraGridColumn13.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            ultraGridColumn13.Header.VisiblePosition = 1;
            ultraGridColumn13.Width = 51;
            ultraGridColumn14.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            ultraGridColumn14.Header.VisiblePosition = 2;
            ultraGridColumn14.Width = 97;
            ultraGridBand4.Columns.AddRange(new object[] {
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14});
            ultraGridColumn15.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            ultraGridColumn15.Header.VisiblePosition = 0;
            ultraGridColumn15.Width = 42;
            ultraGridColumn16.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            ultraGridColumn16.Header.VisiblePosition = 1;
            ultraGridColumn16.Width = 54;
            ultraGridColumn17.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            ultraGridColumn17.Header.VisiblePosition = 2;
            ultraGridColumn17.Width = 94;
            ultraGridBand5.Columns.AddRange(new object[] {
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17});
            this.grdPaths.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.grdPaths.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.grdPaths.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this.grdPaths.DisplayLayout.BandsSerializer.Add(ultraGridBand5);
            this.grdPaths.DisplayLayout.InterBandSpacing = 10;
            appearance21.BackColor = System.Drawing.Color.Transparent;
            this.grdPaths.DisplayLayout.Override.CardAreaAppearance = appearance21;
            appearance22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(249)))));
            appearance22.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(167)))), ((int)(((byte)(191)))));
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance22.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(appearance22, "appearance22");
            appearance22.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.grdPaths.DisplayLayout.Override.HeaderAppearance = appearance22;
            appearance23.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(167)))), ((int)(((byte)(191)))));
            this.grdPaths.DisplayLayout.Override.RowAppearance = appearance23;
            appearance24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(249)))));
            appearance24.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(167)))), ((int)(((byte)(191)))));
            appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            this.grdPaths.DisplayLayout.Override.RowSelectorAppearance = appearance24;
            this.grdPaths.DisplayLayout.Override.RowSelectorWidth = 12;
            this.grdPaths.DisplayLayout.Override.RowSpacingBefore = 2;
            appearance25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(167)))), ((int)(((byte)(191)))));
            appearance25.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(249)))));
            appearance25.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance25.ForeColor = System.Drawing.Color.Black;
            this.grdPaths.DisplayLayout.Override.SelectedRowAppearance = appearance25;
            this.grdPaths.DisplayLayout.RowConnectorColor = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(167)))), ((int)(((byte)(191)))));
            this.grdPaths.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.Dotted;
            this.grdPaths.Name = "grdPaths";
            this.grdPaths.CellListSelect += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdPaths_CellListSelect);
            this.grdPaths.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.grdPaths_AfterRowInsert);
            this.grdPaths.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdPaths_CellChange);
            // 
            // dsPaths
            // 
            ultraDataColumn4.DataType = typeof(bool);
            ultraDataBand1.Columns.AddRange(new object[] {
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6});
            ultraDataColumn7.DataType = typeof(bool);
            ultraDataBand2.Columns.AddRange(new object[] {
            ultraDataColumn7,
            ultraDataColumn8,
            ultraDataColumn9});
            ultraDataColumn10.DataType = typeof(bool);
            ultraDataBand3.Columns.AddRange(new object[] {
            ultraDataColumn10,
            ultraDataColumn11,
            ultraDataColumn12});
            this.dsPaths.Band.ChildBands.AddRange(new Infragistics.Win.UltraWinDataSource.UltraDataBand[] {
            ultraDataBand1,
            ultraDataBand2,
            ultraDataBand3});
            ultraDataColumn13.DataType = typeof(bool);
            this.dsPaths.Band.Columns.AddRange(new object[] {
            ultraDataColumn13,
            ultraDataColumn14});
            // 
            // ultraExplorerBarContainerControl9
            // 
            this.ultraExplorerBarContainerControl9.Controls.Add(this.cmbLockMechanism);
            this.ultraExplorerBarContainerControl9.Controls.Add(this.lblHeaderLockMechanism);
            this.ultraExplorerBarContainerControl9.Controls.Add(this.btnSetStartPosition);
            resources.ApplyResources(this.ultraExplorerBarContainerControl9, "ultraExplorerBarContainerControl9");
            this.ultraExplorerBarContainerControl9.Name = "ultraExplorerBarContainerControl9";
            // 
            // cmbLockMechanism
            // 
            resources.ApplyResources(this.cmbLockMechanism, "cmbLockMechanism");
            this.cmbLockMechanism.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbLockMechanism.Name = "cmbLockMechanism";
            this.cmbLockMechanism.SelectionChanged += new System.EventHandler(this.cmbLockMechanism_SelectionChanged);
            this.cmbLockMechanism.BeforeDropDown += new System.ComponentModel.CancelEventHandler(this.cmbLockMechanism_BeforeDropDown);
            // 
            // lblHeaderLockMechanism
            // 
            this.lblHeaderLockMechanism.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblHeaderLockMechanism, "lblHeaderLockMechanism");
            this.lblHeaderLockMechanism.Name = "lblHeaderLockMechanism";
            this.lblHeaderLockMechanism.AutoSize = true; 
            // 
            // btnSetStartPosition
            // 
            resources.ApplyResources(this.btnSetStartPosition, "btnSetStartPosition");
            this.btnSetStartPosition.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnSetStartPosition.Name = "btnSetStartPosition";
            this.btnSetStartPosition.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.btnSetStartPosition.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnSetStartPosition.Click += new System.EventHandler(this.btnSetStartPosition_Click);
            // 
            // ultraExplorerBarContainerControl16
            // 
            this.ultraExplorerBarContainerControl16.Controls.Add(this.grdJointFreeze);
            this.ultraExplorerBarContainerControl16.Controls.Add(this.lblJointWeightRobot);
            this.ultraExplorerBarContainerControl16.Controls.Add(this.cmbJointWeightRobot);
            resources.ApplyResources(this.ultraExplorerBarContainerControl16, "ultraExplorerBarContainerControl16");
            this.ultraExplorerBarContainerControl16.Name = "ultraExplorerBarContainerControl16";
            // 
            // grdJointFreeze
            // 
            resources.ApplyResources(this.grdJointFreeze, "grdJointFreeze");
            this.grdJointFreeze.Cursor = System.Windows.Forms.Cursors.Default;
            this.grdJointFreeze.DataMember = "JointSettings";
            this.grdJointFreeze.DataSource = this.dsJointFreeze;
            appearance26.BackColor = System.Drawing.Color.White;
            appearance26.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(167)))), ((int)(((byte)(191)))));
            appearance26.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.grdJointFreeze.DisplayLayout.Appearance = appearance26;
            this.grdJointFreeze.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn18.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            resources.ApplyResources(appearance27, "appearance27");
            ultraGridColumn18.CellAppearance = appearance27;
            resources.ApplyResources(appearance28, "appearance28");
            ultraGridColumn18.Header.Appearance = appearance28;
            ultraGridColumn18.Header.VisiblePosition = 0;
            ultraGridColumn18.Width = 48;
            resources.ApplyResources(appearance29, "appearance29");
            ultraGridColumn19.CellAppearance = appearance29;
            resources.ApplyResources(appearance30, "appearance30");
            ultraGridColumn19.Header.Appearance = appearance30;
            ultraGridColumn19.Header.Caption = resources.GetString("resource.Caption3");
            ultraGridColumn19.Header.VisiblePosition = 1;
            resources.ApplyResources(ultraGridColumn19, "ultraGridColumn19");
            ultraGridColumn19.Width = 104;
            resources.ApplyResources(appearance31, "appearance31");
            ultraGridColumn20.Header.Appearance = appearance31;
            ultraGridColumn20.Header.VisiblePosition = 2;
            ultraGridColumn20.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn20.Width = 67;
            ultraGridBand6.Columns.AddRange(new object[] {
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20});
            resources.ApplyResources(appearance32, "appearance32");
            ultraGridBand6.Header.Appearance = appearance32;
            ultraGridBand6.Header.Caption = resources.GetString("resource.Caption4");
            ultraGridBand6.HeaderVisible = true;
            this.grdJointFreeze.DisplayLayout.BandsSerializer.Add(ultraGridBand6);
            this.grdJointFreeze.DisplayLayout.InterBandSpacing = 10;
            appearance33.BackColor = System.Drawing.Color.Transparent;
            this.grdJointFreeze.DisplayLayout.Override.CardAreaAppearance = appearance33;
            appearance34.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(249)))));
            appearance34.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(167)))), ((int)(((byte)(191)))));
            appearance34.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance34.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(appearance34, "appearance34");
            appearance34.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.grdJointFreeze.DisplayLayout.Override.HeaderAppearance = appearance34;
            appearance35.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(167)))), ((int)(((byte)(191)))));
            this.grdJointFreeze.DisplayLayout.Override.RowAppearance = appearance35;
            appearance36.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(249)))));
            appearance36.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(167)))), ((int)(((byte)(191)))));
            appearance36.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            this.grdJointFreeze.DisplayLayout.Override.RowSelectorAppearance = appearance36;
            this.grdJointFreeze.DisplayLayout.Override.RowSelectorWidth = 12;
            this.grdJointFreeze.DisplayLayout.Override.RowSpacingBefore = 2;
            appearance37.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(167)))), ((int)(((byte)(191)))));
            appearance37.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(249)))));
            appearance37.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance37.ForeColor = System.Drawing.Color.Black;
            this.grdJointFreeze.DisplayLayout.Override.SelectedRowAppearance = appearance37;
            this.grdJointFreeze.DisplayLayout.RowConnectorColor = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(167)))), ((int)(((byte)(191)))));
            this.grdJointFreeze.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.Dotted;
            this.grdJointFreeze.Name = "grdJointFreeze";
            this.grdJointFreeze.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdJointFreeze_CellChange);
            this.grdJointFreeze.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdJointFreeze_AfterCellUpdate);
            // 
            // dsJointFreeze
            // 
            ultraDataColumn16.DataType = typeof(double);
            ultraDataColumn16.ReadOnly = Infragistics.Win.DefaultableBoolean.False;
            ultraDataColumn17.DataType = typeof(bool);
            this.dsJointFreeze.Band.Columns.AddRange(new object[] {
            ultraDataColumn15,
            ultraDataColumn16,
            ultraDataColumn17});
            this.dsJointFreeze.Band.Key = "JointSettings";
            // 
            // lblJointWeightRobot
            // 
            this.lblJointWeightRobot.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblJointWeightRobot, "lblJointWeightRobot");
            this.lblJointWeightRobot.Name = "lblJointWeightRobot";
            // 
            // cmbJointWeightRobot
            // 
            resources.ApplyResources(this.cmbJointWeightRobot, "cmbJointWeightRobot");
            this.cmbJointWeightRobot.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbJointWeightRobot.Name = "cmbJointWeightRobot";
            this.cmbJointWeightRobot.SelectionChangeCommitted += new System.EventHandler(this.cmbJointWeightRobot_SelectionChangeCommitted);
            this.cmbJointWeightRobot.BeforeDropDown += new System.ComponentModel.CancelEventHandler(this.BeforeDropDown);
            // 
            // ultraExplorerBarContainerControl10
            // 
            this.ultraExplorerBarContainerControl10.Controls.Add(this.lblTCPConstrainsRobot);
            this.ultraExplorerBarContainerControl10.Controls.Add(this.cmbTCPConstrainsRobot);
            this.ultraExplorerBarContainerControl10.Controls.Add(this.btnPickTCP);
            this.ultraExplorerBarContainerControl10.Controls.Add(this.grdTCPFreeze);
            resources.ApplyResources(this.ultraExplorerBarContainerControl10, "ultraExplorerBarContainerControl10");
            this.ultraExplorerBarContainerControl10.Name = "ultraExplorerBarContainerControl10";
            // 
            // lblTCPConstrainsRobot
            // 
            this.lblTCPConstrainsRobot.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblTCPConstrainsRobot, "lblTCPConstrainsRobot");
            this.lblTCPConstrainsRobot.Name = "lblTCPConstrainsRobot";
            // 
            // cmbTCPConstrainsRobot
            // 
            resources.ApplyResources(this.cmbTCPConstrainsRobot, "cmbTCPConstrainsRobot");
            this.cmbTCPConstrainsRobot.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbTCPConstrainsRobot.Name = "cmbTCPConstrainsRobot";
            this.cmbTCPConstrainsRobot.SelectionChangeCommitted += new System.EventHandler(this.cmbTCPConstrainsRobot_SelectionChangeCommitted);
            this.cmbTCPConstrainsRobot.BeforeDropDown += new System.ComponentModel.CancelEventHandler(this.BeforeDropDown);
            // 
            // btnPickTCP
            // 
            this.btnPickTCP.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            resources.ApplyResources(this.btnPickTCP, "btnPickTCP");
            this.btnPickTCP.Name = "btnPickTCP";
            this.btnPickTCP.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnPickTCP.Click += new System.EventHandler(this.btnPickTCP_Click);
            // 
            // grdTCPFreeze
            // 
            resources.ApplyResources(this.grdTCPFreeze, "grdTCPFreeze");
            this.grdTCPFreeze.Cursor = System.Windows.Forms.Cursors.Default;
            this.grdTCPFreeze.DataMember = "Band 0";
            this.grdTCPFreeze.DataSource = this.dsToolConstrains;
            appearance38.BackColor = System.Drawing.Color.White;
            appearance38.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(167)))), ((int)(((byte)(191)))));
            appearance38.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.grdTCPFreeze.DisplayLayout.Appearance = appearance38;
            this.grdTCPFreeze.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            resources.ApplyResources(appearance39, "appearance39");
            ultraGridColumn21.CellAppearance = appearance39;
            resources.ApplyResources(appearance40, "appearance40");
            ultraGridColumn21.Header.Appearance = appearance40;
            ultraGridColumn21.Header.VisiblePosition = 0;
            ultraGridColumn21.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn21.Width = 27;
            ultraGridColumn22.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            resources.ApplyResources(appearance41, "appearance41");
            ultraGridColumn22.CellAppearance = appearance41;
            resources.ApplyResources(appearance42, "appearance42");
            ultraGridColumn22.Header.Appearance = appearance42;
            ultraGridColumn22.Header.Caption = resources.GetString("resource.Caption5");
            ultraGridColumn22.Header.VisiblePosition = 1;
            ultraGridColumn22.Width = 63;
            resources.ApplyResources(appearance43, "appearance43");
            ultraGridColumn23.CellAppearance = appearance43;
            resources.ApplyResources(appearance44, "appearance44");
            ultraGridColumn23.Header.Appearance = appearance44;
            ultraGridColumn23.Header.Caption = resources.GetString("resource.Caption6");
            ultraGridColumn23.Header.VisiblePosition = 2;
            resources.ApplyResources(ultraGridColumn23, "ultraGridColumn23");
            ultraGridColumn23.Width = 62;
            resources.ApplyResources(appearance45, "appearance45");
            ultraGridColumn24.CellAppearance = appearance45;
            resources.ApplyResources(appearance46, "appearance46");
            ultraGridColumn24.Header.Appearance = appearance46;
            ultraGridColumn24.Header.Caption = resources.GetString("resource.Caption7");
            ultraGridColumn24.Header.VisiblePosition = 3;
            resources.ApplyResources(ultraGridColumn24, "ultraGridColumn24");
            ultraGridColumn24.Width = 67;
            ultraGridBand7.Columns.AddRange(new object[] {
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24});
            resources.ApplyResources(appearance47, "appearance47");
            ultraGridBand7.Header.Appearance = appearance47;
            ultraGridBand7.Header.Caption = resources.GetString("resource.Caption8");
            ultraGridBand7.HeaderVisible = true;
            this.grdTCPFreeze.DisplayLayout.BandsSerializer.Add(ultraGridBand7);
            this.grdTCPFreeze.DisplayLayout.InterBandSpacing = 10;
            appearance48.BackColor = System.Drawing.Color.Transparent;
            this.grdTCPFreeze.DisplayLayout.Override.CardAreaAppearance = appearance48;
            appearance49.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(249)))));
            appearance49.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(167)))), ((int)(((byte)(191)))));
            appearance49.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance49.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(appearance49, "appearance49");
            appearance49.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.grdTCPFreeze.DisplayLayout.Override.HeaderAppearance = appearance49;
            appearance50.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(167)))), ((int)(((byte)(191)))));
            this.grdTCPFreeze.DisplayLayout.Override.RowAppearance = appearance50;
            appearance51.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(249)))));
            appearance51.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(167)))), ((int)(((byte)(191)))));
            appearance51.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            this.grdTCPFreeze.DisplayLayout.Override.RowSelectorAppearance = appearance51;
            this.grdTCPFreeze.DisplayLayout.Override.RowSelectorWidth = 12;
            this.grdTCPFreeze.DisplayLayout.Override.RowSpacingBefore = 2;
            appearance52.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(167)))), ((int)(((byte)(191)))));
            appearance52.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(249)))));
            appearance52.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance52.ForeColor = System.Drawing.Color.Black;
            this.grdTCPFreeze.DisplayLayout.Override.SelectedRowAppearance = appearance52;
            this.grdTCPFreeze.DisplayLayout.RowConnectorColor = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(167)))), ((int)(((byte)(191)))));
            this.grdTCPFreeze.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.Dotted;
            this.grdTCPFreeze.Name = "grdTCPFreeze";
            this.grdTCPFreeze.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.grdTCPFreeze_BeforeRowsDeleted);
            this.grdTCPFreeze.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdTCPFreeze_CellChange);
            this.grdTCPFreeze.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdTCPFreeze_AfterCellUpdate);
            // 
            // dsToolConstrains
            // 
            ultraDataColumn18.DataType = typeof(bool);
            ultraDataColumn20.DataType = typeof(double);
            ultraDataColumn21.DataType = typeof(double);
            this.dsToolConstrains.Band.Columns.AddRange(new object[] {
            ultraDataColumn18,
            ultraDataColumn19,
            ultraDataColumn20,
            ultraDataColumn21});
            // 
            // ultraExplorerBarContainerControl18
            // 
            this.ultraExplorerBarContainerControl18.Controls.Add(this.lblToolToleranceRobots);
            this.ultraExplorerBarContainerControl18.Controls.Add(this.cmbToolToleranceRobots);
            this.ultraExplorerBarContainerControl18.Controls.Add(this.grdToolTolerance);
            resources.ApplyResources(this.ultraExplorerBarContainerControl18, "ultraExplorerBarContainerControl18");
            this.ultraExplorerBarContainerControl18.Name = "ultraExplorerBarContainerControl18";
            // 
            // lblToolToleranceRobots
            // 
            this.lblToolToleranceRobots.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblToolToleranceRobots, "lblToolToleranceRobots");
            this.lblToolToleranceRobots.Name = "lblToolToleranceRobots";
            // 
            // cmbToolToleranceRobots
            // 
            resources.ApplyResources(this.cmbToolToleranceRobots, "cmbToolToleranceRobots");
            this.cmbToolToleranceRobots.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbToolToleranceRobots.Name = "cmbToolToleranceRobots";
            this.cmbToolToleranceRobots.SelectionChangeCommitted += new System.EventHandler(this.cmbToolToleranceRobots_SelectionChangeCommitted);
            // 
            // grdToolTolerance
            // 
            resources.ApplyResources(this.grdToolTolerance, "grdToolTolerance");
            this.grdToolTolerance.Cursor = System.Windows.Forms.Cursors.Hand;
            this.grdToolTolerance.DataSource = this.dsToolTolerance;
            appearance53.BackColor = System.Drawing.Color.White;
            appearance53.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(167)))), ((int)(((byte)(191)))));
            appearance53.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.grdToolTolerance.DisplayLayout.Appearance = appearance53;
            this.grdToolTolerance.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            resources.ApplyResources(appearance54, "appearance54");
            ultraGridColumn25.Header.Appearance = appearance54;
            ultraGridColumn25.Header.VisiblePosition = 0;
            ultraGridColumn25.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn25.Width = 28;
            ultraGridColumn26.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            resources.ApplyResources(appearance55, "appearance55");
            ultraGridColumn26.CellAppearance = appearance55;
            resources.ApplyResources(appearance56, "appearance56");
            ultraGridColumn26.Header.Appearance = appearance56;
            ultraGridColumn26.Header.VisiblePosition = 1;
            ultraGridColumn26.Width = 67;
            resources.ApplyResources(appearance57, "appearance57");
            ultraGridColumn27.CellAppearance = appearance57;
            resources.ApplyResources(appearance58, "appearance58");
            ultraGridColumn27.Header.Appearance = appearance58;
            ultraGridColumn27.Header.VisiblePosition = 2;
            resources.ApplyResources(ultraGridColumn27, "ultraGridColumn27");
            ultraGridColumn27.Width = 59;
            resources.ApplyResources(appearance59, "appearance59");
            ultraGridColumn28.CellAppearance = appearance59;
            resources.ApplyResources(appearance60, "appearance60");
            ultraGridColumn28.Header.Appearance = appearance60;
            ultraGridColumn28.Header.Caption = resources.GetString("resource.Caption9");
            ultraGridColumn28.Header.VisiblePosition = 3;
            resources.ApplyResources(ultraGridColumn28, "ultraGridColumn28");
            ultraGridColumn28.Width = 65;
            ultraGridBand8.Columns.AddRange(new object[] {
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn27,
            ultraGridColumn28});
            resources.ApplyResources(appearance61, "appearance61");
            ultraGridBand8.Header.Appearance = appearance61;
            ultraGridBand8.Header.Caption = resources.GetString("resource.Caption10");
            ultraGridBand8.HeaderVisible = true;
            this.grdToolTolerance.DisplayLayout.BandsSerializer.Add(ultraGridBand8);
            this.grdToolTolerance.DisplayLayout.InterBandSpacing = 10;
            appearance62.BackColor = System.Drawing.Color.Transparent;
            this.grdToolTolerance.DisplayLayout.Override.CardAreaAppearance = appearance62;
            appearance63.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(249)))));
            appearance63.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(167)))), ((int)(((byte)(191)))));
            appearance63.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance63.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(appearance63, "appearance63");
            appearance63.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.grdToolTolerance.DisplayLayout.Override.HeaderAppearance = appearance63;
            appearance64.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(167)))), ((int)(((byte)(191)))));
            this.grdToolTolerance.DisplayLayout.Override.RowAppearance = appearance64;
            appearance65.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(249)))));
            appearance65.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(167)))), ((int)(((byte)(191)))));
            appearance65.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            this.grdToolTolerance.DisplayLayout.Override.RowSelectorAppearance = appearance65;
            this.grdToolTolerance.DisplayLayout.Override.RowSelectorWidth = 12;
            this.grdToolTolerance.DisplayLayout.Override.RowSpacingBefore = 2;
            appearance66.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(167)))), ((int)(((byte)(191)))));
            appearance66.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(249)))));
            appearance66.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance66.ForeColor = System.Drawing.Color.Black;
            this.grdToolTolerance.DisplayLayout.Override.SelectedRowAppearance = appearance66;
            this.grdToolTolerance.DisplayLayout.RowConnectorColor = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(167)))), ((int)(((byte)(191)))));
            this.grdToolTolerance.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.Dotted;
            this.grdToolTolerance.Name = "grdToolTolerance";
            this.grdToolTolerance.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdToolTolerance_CellChange);
            this.grdToolTolerance.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdToolTolerance_AfterCellUpdate);
            // 
            // dsToolTolerance
            // 
            ultraDataColumn22.DataType = typeof(bool);
            ultraDataColumn24.DataType = typeof(double);
            ultraDataColumn25.DataType = typeof(double);
            this.dsToolTolerance.Band.Columns.AddRange(new object[] {
            ultraDataColumn22,
            ultraDataColumn23,
            ultraDataColumn24,
            ultraDataColumn25});
            this.dsToolTolerance.Band.Key = "ToolTolerance";
            // 
            // ultraExplorerBarContainerControl19
            // 
            this.ultraExplorerBarContainerControl19.Controls.Add(this.lblToolOffsetRobots);
            this.ultraExplorerBarContainerControl19.Controls.Add(this.cmbToolOffsetRobots);
            this.ultraExplorerBarContainerControl19.Controls.Add(this.grdToolOffset);
            resources.ApplyResources(this.ultraExplorerBarContainerControl19, "ultraExplorerBarContainerControl19");
            this.ultraExplorerBarContainerControl19.Name = "ultraExplorerBarContainerControl19";
            // 
            // lblToolOffsetRobots
            // 
            this.lblToolOffsetRobots.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblToolOffsetRobots, "lblToolOffsetRobots");
            this.lblToolOffsetRobots.Name = "lblToolOffsetRobots";
            // 
            // cmbToolOffsetRobots
            // 
            resources.ApplyResources(this.cmbToolOffsetRobots, "cmbToolOffsetRobots");
            this.cmbToolOffsetRobots.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbToolOffsetRobots.Name = "cmbToolOffsetRobots";
            this.cmbToolOffsetRobots.SelectionChangeCommitted += new System.EventHandler(this.cmbToolOffsetRobots_SelectionChangeCommitted);
            // 
            // grdToolOffset
            // 
            resources.ApplyResources(this.grdToolOffset, "grdToolOffset");
            this.grdToolOffset.Cursor = System.Windows.Forms.Cursors.Default;
            this.grdToolOffset.DataSource = this.dsToolOffset;
            appearance67.BackColor = System.Drawing.Color.White;
            appearance67.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(167)))), ((int)(((byte)(191)))));
            appearance67.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.grdToolOffset.DisplayLayout.Appearance = appearance67;
            this.grdToolOffset.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            resources.ApplyResources(appearance68, "appearance68");
            ultraGridColumn29.CellAppearance = appearance68;
            resources.ApplyResources(appearance69, "appearance69");
            ultraGridColumn29.Header.Appearance = appearance69;
            ultraGridColumn29.Header.VisiblePosition = 0;
            ultraGridColumn29.Width = 54;
            ultraGridColumn30.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            resources.ApplyResources(appearance70, "appearance70");
            ultraGridColumn30.CellAppearance = appearance70;
            resources.ApplyResources(appearance71, "appearance71");
            ultraGridColumn30.Header.Appearance = appearance71;
            ultraGridColumn30.Header.VisiblePosition = 1;
            ultraGridColumn30.Width = 74;
            resources.ApplyResources(appearance72, "appearance72");
            ultraGridColumn31.CellAppearance = appearance72;
            resources.ApplyResources(appearance73, "appearance73");
            ultraGridColumn31.Header.Appearance = appearance73;
            ultraGridColumn31.Header.VisiblePosition = 2;
            ultraGridColumn31.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            resources.ApplyResources(ultraGridColumn31, "ultraGridColumn31");
            ultraGridColumn31.Width = 91;
            ultraGridBand9.Columns.AddRange(new object[] {
            ultraGridColumn29,
            ultraGridColumn30,
            ultraGridColumn31});
            resources.ApplyResources(appearance74, "appearance74");
            ultraGridBand9.Header.Appearance = appearance74;
            ultraGridBand9.Header.Caption = resources.GetString("resource.Caption11");
            ultraGridBand9.HeaderVisible = true;
            this.grdToolOffset.DisplayLayout.BandsSerializer.Add(ultraGridBand9);
            this.grdToolOffset.DisplayLayout.InterBandSpacing = 10;
            appearance75.BackColor = System.Drawing.Color.Transparent;
            this.grdToolOffset.DisplayLayout.Override.CardAreaAppearance = appearance75;
            appearance76.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(249)))));
            appearance76.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(167)))), ((int)(((byte)(191)))));
            appearance76.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance76.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(appearance76, "appearance76");
            appearance76.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.grdToolOffset.DisplayLayout.Override.HeaderAppearance = appearance76;
            appearance77.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(167)))), ((int)(((byte)(191)))));
            this.grdToolOffset.DisplayLayout.Override.RowAppearance = appearance77;
            appearance78.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(249)))));
            appearance78.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(167)))), ((int)(((byte)(191)))));
            appearance78.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            this.grdToolOffset.DisplayLayout.Override.RowSelectorAppearance = appearance78;
            this.grdToolOffset.DisplayLayout.Override.RowSelectorWidth = 12;
            this.grdToolOffset.DisplayLayout.Override.RowSpacingBefore = 2;
            appearance79.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(167)))), ((int)(((byte)(191)))));
            appearance79.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(249)))));
            appearance79.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance79.ForeColor = System.Drawing.Color.Black;
            this.grdToolOffset.DisplayLayout.Override.SelectedRowAppearance = appearance79;
            this.grdToolOffset.DisplayLayout.RowConnectorColor = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(167)))), ((int)(((byte)(191)))));
            this.grdToolOffset.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.Dotted;
            this.grdToolOffset.Name = "grdToolOffset";
            this.grdToolOffset.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdToolOffset_CellChange);
            this.grdToolOffset.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdToolOffset_AfterCellUpdate);
            // 
            // dsToolOffset
            // 
            ultraDataColumn26.DataType = typeof(bool);
            ultraDataColumn28.DataType = typeof(double);
            this.dsToolOffset.Band.Columns.AddRange(new object[] {
            ultraDataColumn26,
            ultraDataColumn27,
            ultraDataColumn28});
            this.dsToolOffset.Band.Key = "ToolOffset";
            // 
            // ultraExplorerBarContainerControl11
            // 
            this.ultraExplorerBarContainerControl11.Controls.Add(this.txtTargetPrefix);
            this.ultraExplorerBarContainerControl11.Controls.Add(this.lblTargetPrefix);
            this.ultraExplorerBarContainerControl11.Controls.Add(this.txtToolPathPrefix);
            this.ultraExplorerBarContainerControl11.Controls.Add(this.lblToolPathPrefix);
            this.ultraExplorerBarContainerControl11.Controls.Add(this.txtCreateTaskArray);
            this.ultraExplorerBarContainerControl11.Controls.Add(this.lblCreateTasks);
            this.ultraExplorerBarContainerControl11.Controls.Add(this.txtCreateSyncIdent);
            this.ultraExplorerBarContainerControl11.Controls.Add(this.lblCreateSyncident);
            this.ultraExplorerBarContainerControl11.Controls.Add(this.expCreateSettings);
            this.ultraExplorerBarContainerControl11.Controls.Add(this.numStepID);
            this.ultraExplorerBarContainerControl11.Controls.Add(this.numStartId);
            this.ultraExplorerBarContainerControl11.Controls.Add(this.lblStepIDHeader);
            this.ultraExplorerBarContainerControl11.Controls.Add(this.lblStartIDHeader);
            resources.ApplyResources(this.ultraExplorerBarContainerControl11, "ultraExplorerBarContainerControl11");
            this.ultraExplorerBarContainerControl11.Name = "ultraExplorerBarContainerControl11";
            // 
            // txtTargetPrefix
            // 
            resources.ApplyResources(this.txtTargetPrefix, "txtTargetPrefix");
            this.txtTargetPrefix.Name = "txtTargetPrefix";
            this.txtTargetPrefix.TextChanged += new System.EventHandler(this.TextCheck);
            // 
            // lblTargetPrefix
            // 
            this.lblTargetPrefix.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblTargetPrefix, "lblTargetPrefix");
            this.lblTargetPrefix.Name = "lblTargetPrefix";
            // 
            // txtToolPathPrefix
            // 
            resources.ApplyResources(this.txtToolPathPrefix, "txtToolPathPrefix");
            this.txtToolPathPrefix.MaxLength = 16;
            this.txtToolPathPrefix.Name = "txtToolPathPrefix";
            this.txtToolPathPrefix.TextChanged += new System.EventHandler(this.TextCheck);
            this.txtToolPathPrefix.Tag = "";
            // 
            // lblToolPathPrefix
            // 
            resources.ApplyResources(this.lblToolPathPrefix, "lblToolPathPrefix");
            this.lblToolPathPrefix.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblToolPathPrefix.Name = "lblToolPathPrefix";
            // 
            // txtCreateTaskArray
            // 
            resources.ApplyResources(this.txtCreateTaskArray, "txtCreateTaskArray");
            this.txtCreateTaskArray.MaxLength = 16;
            this.txtCreateTaskArray.Name = "txtCreateTaskArray";
            this.txtCreateTaskArray.TextChanged += new System.EventHandler(this.TextCheck);
            this.txtCreateTaskArray.Tag = "";
            // 
            // lblCreateTasks
            // 
            resources.ApplyResources(this.lblCreateTasks, "lblCreateTasks");
            this.lblCreateTasks.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblCreateTasks.Name = "lblCreateTasks";
            // 
            // txtCreateSyncIdent
            // 
            resources.ApplyResources(this.txtCreateSyncIdent, "txtCreateSyncIdent");
            this.txtCreateSyncIdent.MaxLength = 16;
            this.txtCreateSyncIdent.Name = "txtCreateSyncIdent";
            this.txtCreateSyncIdent.TextChanged += new System.EventHandler(this.TextCheck);
            // 
            // lblCreateSyncident
            // 
            resources.ApplyResources(this.lblCreateSyncident, "lblCreateSyncident");
            this.lblCreateSyncident.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblCreateSyncident.Name = "lblCreateSyncident";
            // 
            // expCreateSettings
            // 
            resources.ApplyResources(this.expCreateSettings, "expCreateSettings");
            this.expCreateSettings.BackColorInternal = System.Drawing.Color.Transparent;
            this.expCreateSettings.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            this.expCreateSettings.ExpandedSize = new System.Drawing.Size(242, 136);
            this.expCreateSettings.Name = "expCreateSettings";
            this.expCreateSettings.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            this.expCreateSettings.ExpandedStateChanged += new System.EventHandler(this.expCreateSettings_ExpandedStateChanged);
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.cmbWorkpieceTCP);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.lblWorkpieceTCP);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.cmbWorpieceWobj);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.lblWorkpieceWobj);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            // 
            // cmbWorkpieceTCP
            // 
            this.cmbWorkpieceTCP.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.cmbWorkpieceTCP, "cmbWorkpieceTCP");
            this.cmbWorkpieceTCP.Name = "cmbWorkpieceTCP";
            // 
            // lblWorkpieceTCP
            // 
            this.lblWorkpieceTCP.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblWorkpieceTCP, "lblWorkpieceTCP");
            this.lblWorkpieceTCP.Name = "lblWorkpieceTCP";
            // 
            // cmbWorpieceWobj
            // 
            this.cmbWorpieceWobj.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.cmbWorpieceWobj, "cmbWorpieceWobj");
            this.cmbWorpieceWobj.Name = "cmbWorpieceWobj";
            // 
            // lblWorkpieceWobj
            // 
            this.lblWorkpieceWobj.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblWorkpieceWobj, "lblWorkpieceWobj");
            this.lblWorkpieceWobj.Name = "lblWorkpieceWobj";
            // 
            // numStepID
            // 
            resources.ApplyResources(this.numStepID, "numStepID");
            this.numStepID.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numStepID.MinValue = 1;
            this.numStepID.Name = "numStepID";
            this.numStepID.PromptChar = ' ';
            this.numStepID.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnRight;
            this.numStepID.Value = 10;
            // 
            // numStartId
            // 
            resources.ApplyResources(this.numStartId, "numStartId");
            this.numStartId.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numStartId.MinValue = 1;
            this.numStartId.Name = "numStartId";
            this.numStartId.PromptChar = ' ';
            this.numStartId.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnRight;
            this.numStartId.Value = 10;
            // 
            // lblStepIDHeader
            // 
            this.lblStepIDHeader.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblStepIDHeader, "lblStepIDHeader");
            this.lblStepIDHeader.Name = "lblStepIDHeader";
            // 
            // lblStartIDHeader
            // 
            this.lblStartIDHeader.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblStartIDHeader, "lblStartIDHeader");
            this.lblStartIDHeader.Name = "lblStartIDHeader";
            // 
            // ultraExplorerBarContainerControl15
            // 
            this.ultraExplorerBarContainerControl15.Controls.Add(this.pgbCreate);
            this.ultraExplorerBarContainerControl15.Controls.Add(this.btnCreatePaths);
            resources.ApplyResources(this.ultraExplorerBarContainerControl15, "ultraExplorerBarContainerControl15");
            this.ultraExplorerBarContainerControl15.Name = "ultraExplorerBarContainerControl15";
            // 
            // pgbCreate
            // 
            resources.ApplyResources(this.pgbCreate, "pgbCreate");
            this.pgbCreate.Name = "pgbCreate";
            this.pgbCreate.TextVisible = false;
            // 
            // btnCreatePaths
            // 
            resources.ApplyResources(this.btnCreatePaths, "btnCreatePaths");
            this.btnCreatePaths.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnCreatePaths.Name = "btnCreatePaths";
            this.btnCreatePaths.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.btnCreatePaths.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnCreatePaths.Click += new System.EventHandler(this.btnCreatePaths_Click);
            // 
            // ultraExplorerBarContainerControl7
            // 
            this.ultraExplorerBarContainerControl7.Controls.Add(this.cmbSyncInstruction);
            this.ultraExplorerBarContainerControl7.Controls.Add(this.lblSyncInstruction);
            this.ultraExplorerBarContainerControl7.Controls.Add(this.txtTaskArray);
            this.ultraExplorerBarContainerControl7.Controls.Add(this.lblMultiTeachTask);
            this.ultraExplorerBarContainerControl7.Controls.Add(this.txtSyncIdent);
            this.ultraExplorerBarContainerControl7.Controls.Add(this.lblSyncIdent);
            this.ultraExplorerBarContainerControl7.Controls.Add(this.numMultiTeachIDStepRate);
            this.ultraExplorerBarContainerControl7.Controls.Add(this.lblMultiTeachIDStepRate);
            this.ultraExplorerBarContainerControl7.Controls.Add(this.numMultiTeachStartID);
            this.ultraExplorerBarContainerControl7.Controls.Add(this.lblMultiTeachStartID);
            this.ultraExplorerBarContainerControl7.Controls.Add(this.txtMultiTeachTargetName);
            this.ultraExplorerBarContainerControl7.Controls.Add(this.lblMultiTeachTargetName);
            this.ultraExplorerBarContainerControl7.Controls.Add(this.txtMultiTeachPathName);
            this.ultraExplorerBarContainerControl7.Controls.Add(this.lblMultiTeachPathName);
            resources.ApplyResources(this.ultraExplorerBarContainerControl7, "ultraExplorerBarContainerControl7");
            this.ultraExplorerBarContainerControl7.Name = "ultraExplorerBarContainerControl7";
            // 
            // cmbSyncInstruction
            // 
            resources.ApplyResources(this.cmbSyncInstruction, "cmbSyncInstruction");
            this.cmbSyncInstruction.Name = "cmbSyncInstruction";
            // 
            // lblSyncInstruction
            // 
            resources.ApplyResources(this.lblSyncInstruction, "lblSyncInstruction");
            this.lblSyncInstruction.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblSyncInstruction.Name = "lblSyncInstruction";
            // 
            // txtTaskArray
            // 
            resources.ApplyResources(this.txtTaskArray, "txtTaskArray");
            this.txtTaskArray.MaxLength = 16;
            this.txtTaskArray.Name = "txtTaskArray";
            this.txtTaskArray.Tag = "";
            // 
            // lblMultiTeachTask
            // 
            resources.ApplyResources(this.lblMultiTeachTask, "lblMultiTeachTask");
            this.lblMultiTeachTask.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblMultiTeachTask.Name = "lblMultiTeachTask";
            // 
            // txtSyncIdent
            // 
            resources.ApplyResources(this.txtSyncIdent, "txtSyncIdent");
            this.txtSyncIdent.MaxLength = 16;
            this.txtSyncIdent.Name = "txtSyncIdent";
            // 
            // lblSyncIdent
            // 
            resources.ApplyResources(this.lblSyncIdent, "lblSyncIdent");
            this.lblSyncIdent.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblSyncIdent.Name = "lblSyncIdent";
            // 
            // numMultiTeachIDStepRate
            // 
            resources.ApplyResources(appearance80, "appearance80");
            this.numMultiTeachIDStepRate.Appearance = appearance80;
            resources.ApplyResources(this.numMultiTeachIDStepRate, "numMultiTeachIDStepRate");
            this.numMultiTeachIDStepRate.MinValue = 1;
            this.numMultiTeachIDStepRate.Name = "numMultiTeachIDStepRate";
            this.numMultiTeachIDStepRate.PromptChar = ' ';
            this.numMultiTeachIDStepRate.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnRight;
            this.numMultiTeachIDStepRate.Value = 10;
            // 
            // lblMultiTeachIDStepRate
            // 
            resources.ApplyResources(this.lblMultiTeachIDStepRate, "lblMultiTeachIDStepRate");
            this.lblMultiTeachIDStepRate.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblMultiTeachIDStepRate.Name = "lblMultiTeachIDStepRate";
            // 
            // numMultiTeachStartID
            // 
            resources.ApplyResources(appearance81, "appearance81");
            this.numMultiTeachStartID.Appearance = appearance81;
            resources.ApplyResources(this.numMultiTeachStartID, "numMultiTeachStartID");
            this.numMultiTeachStartID.MinValue = 1;
            this.numMultiTeachStartID.Name = "numMultiTeachStartID";
            this.numMultiTeachStartID.PromptChar = ' ';
            this.numMultiTeachStartID.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnRight;
            this.numMultiTeachStartID.Value = 10;
            // 
            // lblMultiTeachStartID
            // 
            resources.ApplyResources(this.lblMultiTeachStartID, "lblMultiTeachStartID");
            this.lblMultiTeachStartID.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblMultiTeachStartID.Name = "lblMultiTeachStartID";
            // 
            // txtMultiTeachTargetName
            // 
            resources.ApplyResources(this.txtMultiTeachTargetName, "txtMultiTeachTargetName");
            this.txtMultiTeachTargetName.MaxLength = 16;
            this.txtMultiTeachTargetName.Name = "txtMultiTeachTargetName";
            this.txtMultiTeachTargetName.Tag = "";
            // 
            // lblMultiTeachTargetName
            // 
            resources.ApplyResources(this.lblMultiTeachTargetName, "lblMultiTeachTargetName");
            this.lblMultiTeachTargetName.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblMultiTeachTargetName.Name = "lblMultiTeachTargetName";
            // 
            // txtMultiTeachPathName
            // 
            resources.ApplyResources(this.txtMultiTeachPathName, "txtMultiTeachPathName");
            this.txtMultiTeachPathName.MaxLength = 16;
            this.txtMultiTeachPathName.Name = "txtMultiTeachPathName";
            // 
            // lblMultiTeachPathName
            // 
            resources.ApplyResources(this.lblMultiTeachPathName, "lblMultiTeachPathName");
            this.lblMultiTeachPathName.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblMultiTeachPathName.Name = "lblMultiTeachPathName";
            // 
            // ultraExplorerBarContainerControl12
            // 
            this.ultraExplorerBarContainerControl12.Controls.Add(this.btnMultiTeachDone);
            this.ultraExplorerBarContainerControl12.Controls.Add(this.btnMultiTeach);
            resources.ApplyResources(this.ultraExplorerBarContainerControl12, "ultraExplorerBarContainerControl12");
            this.ultraExplorerBarContainerControl12.Name = "ultraExplorerBarContainerControl12";
            // 
            // btnMultiTeachDone
            // 
            resources.ApplyResources(this.btnMultiTeachDone, "btnMultiTeachDone");
            this.btnMultiTeachDone.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnMultiTeachDone.Name = "btnMultiTeachDone";
            this.btnMultiTeachDone.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.btnMultiTeachDone.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnMultiTeachDone.Click += new System.EventHandler(this.btnMultiTeachDone_Click);
            // 
            // btnMultiTeach
            // 
            resources.ApplyResources(this.btnMultiTeach, "btnMultiTeach");
            this.btnMultiTeach.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnMultiTeach.Name = "btnMultiTeach";
            this.btnMultiTeach.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.btnMultiTeach.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnMultiTeach.Click += new System.EventHandler(this.btnMultiTeach_Click);
            // 
            // tbpExecute
            // 
            this.tbpExecute.Controls.Add(this.grpStatus);
            this.tbpExecute.Controls.Add(this.grpPlaySettings);
            this.tbpExecute.Controls.Add(this.sldSimulationSpeed);
            this.tbpExecute.Controls.Add(this.lblSimulationSpeed);
            this.tbpExecute.Controls.Add(this.btnPlay);
            this.tbpExecute.Controls.Add(this.btnFastfwd);
            this.tbpExecute.Controls.Add(this.btnfwd);
            this.tbpExecute.Controls.Add(this.btnbwd);
            this.tbpExecute.Controls.Add(this.btnFastbwd);
            resources.ApplyResources(this.tbpExecute, "tbpExecute");
            this.tbpExecute.Name = "tbpExecute";
            // 
            // grpStatus
            // 
            resources.ApplyResources(this.grpStatus, "grpStatus");
            this.grpStatus.BackColorInternal = System.Drawing.Color.Transparent;
            this.grpStatus.Controls.Add(this.lblPathStatus);
            this.grpStatus.Name = "grpStatus";
            // 
            // lblPathStatus
            // 
            this.lblPathStatus.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblPathStatus, "lblPathStatus");
            this.lblPathStatus.Name = "lblPathStatus";
            // 
            // grpPlaySettings
            // 
            resources.ApplyResources(this.grpPlaySettings, "grpPlaySettings");
            this.grpPlaySettings.BackColorInternal = System.Drawing.Color.Transparent;
            this.grpPlaySettings.Controls.Add(this.chkWatchLoopCloser);
            this.grpPlaySettings.Controls.Add(this.chkCancelAtError);
            this.grpPlaySettings.Controls.Add(this.chkSimOnline);
            this.grpPlaySettings.Controls.Add(this.chkStopAtEnd);
            this.grpPlaySettings.Name = "grpPlaySettings";
            // 
            // chkWatchLoopCloser
            // 
            resources.ApplyResources(this.chkWatchLoopCloser, "chkWatchLoopCloser");
            this.chkWatchLoopCloser.BackColor = System.Drawing.Color.Transparent;
            this.chkWatchLoopCloser.Name = "chkWatchLoopCloser";
            this.chkWatchLoopCloser.CheckedChanged += new System.EventHandler(this.chkWatchLoopCloser_CheckedChanged);
            // 
            // chkCancelAtError
            // 
            resources.ApplyResources(this.chkCancelAtError, "chkCancelAtError");
            this.chkCancelAtError.BackColor = System.Drawing.Color.Transparent;
            this.chkCancelAtError.Checked = true;
            this.chkCancelAtError.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCancelAtError.Name = "chkCancelAtError";
            // 
            // chkSimOnline
            // 
            resources.ApplyResources(this.chkSimOnline, "chkSimOnline");
            this.chkSimOnline.BackColor = System.Drawing.Color.Transparent;
            this.chkSimOnline.Checked = true;
            this.chkSimOnline.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSimOnline.Name = "chkSimOnline";
            this.chkSimOnline.CheckedChanged += new System.EventHandler(this.chkSimOnline_CheckedChanged);
            // 
            // chkStopAtEnd
            // 
            resources.ApplyResources(this.chkStopAtEnd, "chkStopAtEnd");
            this.chkStopAtEnd.BackColor = System.Drawing.Color.Transparent;
            this.chkStopAtEnd.Checked = true;
            this.chkStopAtEnd.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkStopAtEnd.Name = "chkStopAtEnd";
            // 
            // sldSimulationSpeed
            // 
            this.sldSimulationSpeed.AllowEdit = true;
            this.sldSimulationSpeed.BackColor = System.Drawing.Color.Transparent;
            this.sldSimulationSpeed.FineTune = false;
            this.sldSimulationSpeed.FineTuneDelta = 1D;
            resources.ApplyResources(this.sldSimulationSpeed, "sldSimulationSpeed");
            this.sldSimulationSpeed.InnerMaxLimit = ValueToPercentage;
            this.sldSimulationSpeed.InnerMinLimit = 0D;
            this.sldSimulationSpeed.IsExtAxis = false;
            this.sldSimulationSpeed.LargeDelta = 10D;
            this.sldSimulationSpeed.Name = "sldSimulationSpeed";
            this.sldSimulationSpeed.OuterMaxLimit = ValueToPercentage;
            this.sldSimulationSpeed.OuterMinLimit = 0D;
            this.sldSimulationSpeed.RubberBandMode = false;
            this.sldSimulationSpeed.ShowButtons = true;
            this.sldSimulationSpeed.ShowLimits = false;
            this.sldSimulationSpeed.ShowSliderValue = true;
            this.sldSimulationSpeed.SmallDelta = 1D;
            this.sldSimulationSpeed.Value = 25D;
            this.sldSimulationSpeed.ValueChanged += new System.EventHandler(this.sldSimulationSpeed_ValueChanged);
            // 
            // lblSimulationSpeed
            // 
            this.lblSimulationSpeed.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblSimulationSpeed, "lblSimulationSpeed");
            this.lblSimulationSpeed.Name = "lblSimulationSpeed";
            // 
            // btnPlay
            // 
            this.btnPlay.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            resources.ApplyResources(this.btnPlay, "btnPlay");
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.PopupItemKey = "PopupMenuTool1";
            this.btnPlay.PopupItemProvider = this.menuPlayButton;
            this.btnPlay.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.btnPlay.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // menuPlayButton
            // 
            this.menuPlayButton.DesignerFlags = 1;
            this.menuPlayButton.DockWithinContainer = this;
            this.menuPlayButton.ShowFullMenusDelay = 500;
            popupMenuTool1.SharedProps.Caption = resources.GetString("resource.Caption12");
            tsmiRestoreCloseLoop.InstanceProps.IsFirstInGroup = true;
            tsmiClooseLoop.InstanceProps.IsFirstInGroup = true;
            tsmiCalculate.InstanceProps.IsFirstInGroup = true;
            popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            tsmiSetStartPosition,
            tsmiResetStartPosition,
            tsmiRestoreCloseLoop,
            tsmiClooseLoop,
            tsmiCalculate});
            tsmiCalculate1.SharedProps.Caption = resources.GetString("resource.Caption13");
            tsmiClooseLoop1.SharedProps.Caption = resources.GetString("resource.Caption14");
            tbtnSetStartPosition.SharedProps.Caption = resources.GetString("resource.Caption15");
            tbtnResetStartPosition.SharedProps.Caption = resources.GetString("resource.Caption16");
            tbtnRestoreCloseLoop.SharedProps.Caption = resources.GetString("resource.Caption17");
            this.menuPlayButton.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1,
            tsmiCalculate1,
            tsmiClooseLoop1,
            tbtnSetStartPosition,
            tbtnResetStartPosition,
            tbtnRestoreCloseLoop});
            this.menuPlayButton.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // btnFastfwd
            // 
            this.btnFastfwd.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            resources.ApplyResources(this.btnFastfwd, "btnFastfwd");
            this.btnFastfwd.Name = "btnFastfwd";
            this.btnFastfwd.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.btnFastfwd.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnFastfwd.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnFastfwd_MouseUp);
            this.btnFastfwd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnFastfwd_MouseDown);
            // 
            // btnfwd
            // 
            this.btnfwd.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            resources.ApplyResources(this.btnfwd, "btnfwd");
            this.btnfwd.Name = "btnfwd";
            this.btnfwd.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.btnfwd.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnfwd.Click += new System.EventHandler(this.btnfwd_Click);
            // 
            // btnbwd
            // 
            this.btnbwd.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            resources.ApplyResources(this.btnbwd, "btnbwd");
            this.btnbwd.Name = "btnbwd";
            this.btnbwd.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.btnbwd.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnbwd.Click += new System.EventHandler(this.btnbwd_Click);
            // 
            // btnFastbwd
            // 
            this.btnFastbwd.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            resources.ApplyResources(this.btnFastbwd, "btnFastbwd");
            this.btnFastbwd.Name = "btnFastbwd";
            this.btnFastbwd.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.btnFastbwd.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnFastbwd.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnFastbwd_MouseUp);
            this.btnFastbwd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnFastbwd_MouseDown);
            // 
            // ultraExplorerBarContainerControl1
            // 
            resources.ApplyResources(this.ultraExplorerBarContainerControl1, "ultraExplorerBarContainerControl1");
            this.ultraExplorerBarContainerControl1.Controls.Add(this.barBasicConfig);
            this.ultraExplorerBarContainerControl1.Name = "ultraExplorerBarContainerControl1";
            // 
            // barBasicConfig
            // 
            this.barBasicConfig.Controls.Add(this.ultraExplorerBarContainerControl5);
            this.barBasicConfig.Controls.Add(this.ultraExplorerBarContainerControl6);
            this.barBasicConfig.Controls.Add(this.ultraExplorerBarContainerControl9);
            resources.ApplyResources(this.barBasicConfig, "barBasicConfig");
            ultraExplorerBarGroup1.Container = this.ultraExplorerBarContainerControl5;
            ultraExplorerBarGroup1.Settings.ContainerHeight = 220;
            ultraExplorerBarGroup1.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.OutlookNavigationPane;
            resources.ApplyResources(ultraExplorerBarGroup1, "ultraExplorerBarGroup1");
            ultraExplorerBarGroup2.Container = this.ultraExplorerBarContainerControl6;
            ultraExplorerBarGroup2.Settings.ContainerHeight = 331;
            ultraExplorerBarGroup2.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.OutlookNavigationPane;
            resources.ApplyResources(ultraExplorerBarGroup2, "ultraExplorerBarGroup2");
            ultraExplorerBarGroup3.Container = this.ultraExplorerBarContainerControl9;
            ultraExplorerBarGroup3.Expanded = false;
            ultraExplorerBarGroup3.Key = "StartPosition";
            ultraExplorerBarGroup3.Settings.ContainerHeight = 96;
            ultraExplorerBarGroup3.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.OutlookNavigationPane;
            resources.ApplyResources(ultraExplorerBarGroup3, "ultraExplorerBarGroup3");
            this.barBasicConfig.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1,
            ultraExplorerBarGroup2,
            ultraExplorerBarGroup3});
            this.barBasicConfig.Name = "barBasicConfig";
            this.barBasicConfig.ShowDefaultContextMenu = false;
            // 
            // ultraExplorerBarContainerControl2
            // 
            this.ultraExplorerBarContainerControl2.Controls.Add(this.barMotion);
            resources.ApplyResources(this.ultraExplorerBarContainerControl2, "ultraExplorerBarContainerControl2");
            this.ultraExplorerBarContainerControl2.Name = "ultraExplorerBarContainerControl2";
            // 
            // barMotion
            // 
            this.barMotion.Controls.Add(this.ultraExplorerBarContainerControl10);
            this.barMotion.Controls.Add(this.ultraExplorerBarContainerControl16);
            this.barMotion.Controls.Add(this.ultraExplorerBarContainerControl18);
            this.barMotion.Controls.Add(this.ultraExplorerBarContainerControl19);
            resources.ApplyResources(this.barMotion, "barMotion");
            ultraExplorerBarGroup4.Container = this.ultraExplorerBarContainerControl16;
            ultraExplorerBarGroup4.Key = "Joint";
            ultraExplorerBarGroup4.Settings.ContainerHeight = 255;
            ultraExplorerBarGroup4.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.OutlookNavigationPane;
            resources.ApplyResources(ultraExplorerBarGroup4, "ultraExplorerBarGroup4");
            ultraExplorerBarGroup5.Container = this.ultraExplorerBarContainerControl10;
            ultraExplorerBarGroup5.Expanded = false;
            ultraExplorerBarGroup5.Key = "TCP";
            ultraExplorerBarGroup5.Settings.ContainerHeight = 327;
            ultraExplorerBarGroup5.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.OutlookNavigationPane;
            resources.ApplyResources(ultraExplorerBarGroup5, "ultraExplorerBarGroup5");
            ultraExplorerBarGroup6.Container = this.ultraExplorerBarContainerControl18;
            ultraExplorerBarGroup6.Key = "Tooltolerance";
            ultraExplorerBarGroup6.Settings.ContainerHeight = 311;
            ultraExplorerBarGroup6.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.OutlookNavigationPane;
            resources.ApplyResources(ultraExplorerBarGroup6, "ultraExplorerBarGroup6");
            ultraExplorerBarGroup7.Container = this.ultraExplorerBarContainerControl19;
            ultraExplorerBarGroup7.Key = "Tooloffset";
            ultraExplorerBarGroup7.Settings.ContainerHeight = 295;
            ultraExplorerBarGroup7.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.OutlookNavigationPane;
            resources.ApplyResources(ultraExplorerBarGroup7, "ultraExplorerBarGroup7");
            this.barMotion.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup4,
            ultraExplorerBarGroup5,
            ultraExplorerBarGroup6,
            ultraExplorerBarGroup7});
            this.barMotion.Name = "barMotion";
            this.barMotion.ShowDefaultContextMenu = false;
            // 
            // ultraExplorerBarContainerControl13
            // 
            this.ultraExplorerBarContainerControl13.Controls.Add(this.barCreate);
            this.ultraExplorerBarContainerControl13.Controls.Add(this.ultraExplorerBar1);
            resources.ApplyResources(this.ultraExplorerBarContainerControl13, "ultraExplorerBarContainerControl13");
            this.ultraExplorerBarContainerControl13.Name = "ultraExplorerBarContainerControl13";
            // 
            // barCreate
            // 
            this.barCreate.Controls.Add(this.ultraExplorerBarContainerControl15);
            this.barCreate.Controls.Add(this.ultraExplorerBarContainerControl11);
            resources.ApplyResources(this.barCreate, "barCreate");
            gbpCreateSettings.Container = this.ultraExplorerBarContainerControl11;
            gbpCreateSettings.Expanded = false;
            gbpCreateSettings.Key = "CreateSettings";
            gbpCreateSettings.Settings.ContainerHeight = 447;
            gbpCreateSettings.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.OutlookNavigationPane;
            resources.ApplyResources(gbpCreateSettings, "ultraExplorerBarGroup8");
            gbpCreateGenerate.Container = this.ultraExplorerBarContainerControl15;
            gbpCreateGenerate.Key = "creategenerate";
            gbpCreateGenerate.Settings.ContainerHeight = 93;
            gbpCreateGenerate.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.OutlookNavigationPane;
            resources.ApplyResources(gbpCreateGenerate, "ultraExplorerBarGroup9");
            this.barCreate.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            gbpCreateSettings,
            gbpCreateGenerate});
            this.barCreate.Name = "barCreate";
            this.barCreate.ShowDefaultContextMenu = false;
            // 
            // ultraExplorerBar1
            // 
            resources.ApplyResources(this.ultraExplorerBar1, "ultraExplorerBar1");
            this.ultraExplorerBar1.Name = "ultraExplorerBar1";
            // 
            // ultraExplorerBarContainerControl4
            // 
            this.ultraExplorerBarContainerControl4.Controls.Add(this.barMultiTeach);
            resources.ApplyResources(this.ultraExplorerBarContainerControl4, "ultraExplorerBarContainerControl4");
            this.ultraExplorerBarContainerControl4.Name = "ultraExplorerBarContainerControl4";
            // 
            // barMultiTeach
            // 
            this.barMultiTeach.Controls.Add(this.ultraExplorerBarContainerControl7);
            this.barMultiTeach.Controls.Add(this.ultraExplorerBarContainerControl12);
            resources.ApplyResources(this.barMultiTeach, "barMultiTeach");
            gbpMultiTeachSettings.Container = this.ultraExplorerBarContainerControl7;
            gbpMultiTeachSettings.Key = "MultiTeachSettings";
            gbpMultiTeachSettings.Settings.ContainerHeight = 341;
            gbpMultiTeachSettings.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.OutlookNavigationPane;
            resources.ApplyResources(gbpMultiTeachSettings, "ultraExplorerBarGroup10");
            gbpMultiTeach.Container = this.ultraExplorerBarContainerControl12;
            gbpMultiTeach.Key = "MultiTeach";
            gbpMultiTeach.Settings.ContainerHeight = 78;
            gbpMultiTeach.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.OutlookNavigationPane;
            resources.ApplyResources(gbpMultiTeach, "ultraExplorerBarGroup11");
            this.barMultiTeach.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            gbpMultiTeachSettings,
            gbpMultiTeach});
            this.barMultiTeach.Name = "barMultiTeach";
            this.barMultiTeach.ShowDefaultContextMenu = false;
            // 
            // ultraExplorerBarContainerControl8
            // 
            this.ultraExplorerBarContainerControl8.Controls.Add(this.uebTools);
            resources.ApplyResources(this.ultraExplorerBarContainerControl8, "ultraExplorerBarContainerControl8");
            this.ultraExplorerBarContainerControl8.Name = "ultraExplorerBarContainerControl8";
            // 
            // uebTools
            // 
            resources.ApplyResources(this.uebTools, "uebTools");
            uebiConfig.Checked = true;
            uebiConfig.Key = "Config";
            resources.ApplyResources(uebiConfig, "ultraExplorerBarItem1");
            uebgSetup.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            uebiConfig});
            uebgSetup.ItemSettings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.Button;
            uebgSetup.Key = "Setup";
            uebgSetup.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.BoldTextUnderline;
            resources.ApplyResources(uebgSetup, "ultraExplorerBarGroup12");
            uebiCompare.Key = "Compare";
            resources.ApplyResources(uebiCompare, "ultraExplorerBarItem2");
            uebiRecalculate.Key = "Recalculate";
            resources.ApplyResources(uebiRecalculate, "ultraExplorerBarItem3");
            uebiMakeMulti.Key = "MakeMulti";
            resources.ApplyResources(uebiMakeMulti, "ultraExplorerBarItem4");
            uebiCreateTaskList.Key = "CreateTaskList";
            resources.ApplyResources(uebiCreateTaskList, "ultraExplorerBarItem5");
            uebiCreateSyncIdent.Key = "CreateSyncIdent";
            resources.ApplyResources(uebiCreateSyncIdent, "ultraExplorerBarItem6");
            uebgAnalyze.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            uebiCompare,
            uebiRecalculate,
            uebiMakeMulti,
            uebiCreateTaskList,
            uebiCreateSyncIdent});
            uebgAnalyze.Key = "Analyze";
            uebgAnalyze.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.BoldTextUnderline;
            resources.ApplyResources(uebgAnalyze, "ultraExplorerBarGroup13");
            this.uebTools.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            uebgSetup,
            uebgAnalyze});
            this.uebTools.Name = "uebTools";
            this.uebTools.ShowDefaultContextMenu = false;
            this.uebTools.ItemClick += new Infragistics.Win.UltraWinExplorerBar.ItemClickEventHandler(this.ultraExplorerBar2_ItemClick);
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.BackColorInternal = System.Drawing.SystemColors.Control;
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.tbpExecute);
            resources.ApplyResources(this.ultraTabControl1, "ultraTabControl1");
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.LeftTop;
            ultraTab1.TabPage = this.tbpExecute;
            resources.ApplyResources(ultraTab1, "ultraTab1");
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1});
            this.ultraTabControl1.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.ultraTabControl1.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            // 
            // ultraTabSharedControlsPage1
            // 
            resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            // 
            // multiTeachImageList
            // 
            this.multiTeachImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            resources.ApplyResources(this.multiTeachImageList, "multiTeachImageList");
            this.multiTeachImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // dsStartPosition
            // 
            ultraDataColumn29.DataType = typeof(bool);
            this.dsStartPosition.Band.Columns.AddRange(new object[] {
            ultraDataColumn29,
            ultraDataColumn30,
            ultraDataColumn31});
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // MultiMove_Explorerbar
            // 
            this.MultiMove_Explorerbar.Controls.Add(this.ultraExplorerBarContainerControl1);
            this.MultiMove_Explorerbar.Controls.Add(this.ultraExplorerBarContainerControl2);
            this.MultiMove_Explorerbar.Controls.Add(this.ultraExplorerBarContainerControl13);
            this.MultiMove_Explorerbar.Controls.Add(this.ultraExplorerBarContainerControl4);
            this.MultiMove_Explorerbar.Controls.Add(this.ultraExplorerBarContainerControl8);
            resources.ApplyResources(this.MultiMove_Explorerbar, "MultiMove_Explorerbar");
            ultraExplorerBarGroup14.Container = this.ultraExplorerBarContainerControl1;
            ultraExplorerBarGroup14.Key = "Basic";
            ultraExplorerBarGroup14.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.OutlookNavigationPane;
            resources.ApplyResources(ultraExplorerBarGroup14, "ultraExplorerBarGroup14");
            ultraExplorerBarGroup15.Container = this.ultraExplorerBarContainerControl2;
            ultraExplorerBarGroup15.Enabled = false;
            ultraExplorerBarGroup15.Key = "Motion";
            ultraExplorerBarGroup15.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.OutlookNavigationPane;
            resources.ApplyResources(ultraExplorerBarGroup15, "ultraExplorerBarGroup15");
            ultraExplorerBarGroup16.Container = this.ultraExplorerBarContainerControl13;
            ultraExplorerBarGroup16.Enabled = false;
            ultraExplorerBarGroup16.Key = "Generate";
            ultraExplorerBarGroup16.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.OutlookNavigationPane;
            resources.ApplyResources(ultraExplorerBarGroup16, "ultraExplorerBarGroup16");
            ultraExplorerBarGroup17.Container = this.ultraExplorerBarContainerControl4;
            ultraExplorerBarGroup17.Enabled = false;
            ultraExplorerBarGroup17.Key = "MultiTeach";
            ultraExplorerBarGroup17.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.OutlookNavigationPane;
            resources.ApplyResources(ultraExplorerBarGroup17, "ultraExplorerBarGroup17");
            ultraExplorerBarGroup18.Container = this.ultraExplorerBarContainerControl8;
            ultraExplorerBarGroup18.Enabled = false;
            ultraExplorerBarGroup18.Key = "Tools";
            ultraExplorerBarGroup18.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.OutlookNavigationPane;
            resources.ApplyResources(ultraExplorerBarGroup18, "ultraExplorerBarGroup18");
            this.MultiMove_Explorerbar.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup14,
            ultraExplorerBarGroup15,
            ultraExplorerBarGroup16,
            ultraExplorerBarGroup17,
            ultraExplorerBarGroup18});
            this.MultiMove_Explorerbar.GroupSettings.AllowDrag = Infragistics.Win.DefaultableBoolean.False;
            this.MultiMove_Explorerbar.GroupSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.MultiMove_Explorerbar.GroupSettings.AllowItemDrop = Infragistics.Win.DefaultableBoolean.False;
            this.MultiMove_Explorerbar.ImageSizeLarge = new System.Drawing.Size(16, 16);
            this.MultiMove_Explorerbar.Name = "MultiMove_Explorerbar";
            this.MultiMove_Explorerbar.ShowDefaultContextMenu = false;
            this.MultiMove_Explorerbar.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.Office2007;
            this.MultiMove_Explorerbar.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.OutlookNavigationPane;
            this.MultiMove_Explorerbar.GroupClick += new Infragistics.Win.UltraWinExplorerBar.GroupClickEventHandler(this.MultiMove_Explorerbar_GroupClick);
            // 
            // _MultiMoveControl_Toolbars_Dock_Area_Left
            // 
            this._MultiMoveControl_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MultiMoveControl_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._MultiMoveControl_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._MultiMoveControl_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._MultiMoveControl_Toolbars_Dock_Area_Left, "_MultiMoveControl_Toolbars_Dock_Area_Left");
            this._MultiMoveControl_Toolbars_Dock_Area_Left.Name = "_MultiMoveControl_Toolbars_Dock_Area_Left";
            this._MultiMoveControl_Toolbars_Dock_Area_Left.ToolbarsManager = this.menuPlayButton;
            // 
            // _MultiMoveControl_Toolbars_Dock_Area_Right
            // 
            this._MultiMoveControl_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MultiMoveControl_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._MultiMoveControl_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._MultiMoveControl_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._MultiMoveControl_Toolbars_Dock_Area_Right, "_MultiMoveControl_Toolbars_Dock_Area_Right");
            this._MultiMoveControl_Toolbars_Dock_Area_Right.Name = "_MultiMoveControl_Toolbars_Dock_Area_Right";
            this._MultiMoveControl_Toolbars_Dock_Area_Right.ToolbarsManager = this.menuPlayButton;
            // 
            // _MultiMoveControl_Toolbars_Dock_Area_Top
            // 
            this._MultiMoveControl_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MultiMoveControl_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._MultiMoveControl_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._MultiMoveControl_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._MultiMoveControl_Toolbars_Dock_Area_Top, "_MultiMoveControl_Toolbars_Dock_Area_Top");
            this._MultiMoveControl_Toolbars_Dock_Area_Top.Name = "_MultiMoveControl_Toolbars_Dock_Area_Top";
            this._MultiMoveControl_Toolbars_Dock_Area_Top.ToolbarsManager = this.menuPlayButton;
            // 
            // _MultiMoveControl_Toolbars_Dock_Area_Bottom
            // 
            this._MultiMoveControl_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MultiMoveControl_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._MultiMoveControl_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._MultiMoveControl_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._MultiMoveControl_Toolbars_Dock_Area_Bottom, "_MultiMoveControl_Toolbars_Dock_Area_Bottom");
            this._MultiMoveControl_Toolbars_Dock_Area_Bottom.Name = "_MultiMoveControl_Toolbars_Dock_Area_Bottom";
            this._MultiMoveControl_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.menuPlayButton;
            // 
            // dockWindowsManager
            // 
            dockableControlPane1.Control = this.ultraTabControl1;
            dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(16, 832, 248, 208);
            dockableControlPane1.Size = new System.Drawing.Size(100, 100);
            resources.ApplyResources(dockableControlPane1, "dockableControlPane1");
            dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane1});
            dockAreaPane1.Size = new System.Drawing.Size(310, 225);
            this.dockWindowsManager.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane1});
            this.dockWindowsManager.HostControl = this;
            this.dockWindowsManager.ShowCloseButton = false;
            this.dockWindowsManager.ShowMenuButton = Infragistics.Win.DefaultableBoolean.False;
            this.dockWindowsManager.UseDefaultContextMenus = false;
            this.dockWindowsManager.WindowStyle = Infragistics.Win.UltraWinDock.WindowStyle.Office2007;
            this.dockWindowsManager.PaneActivate += new Infragistics.Win.UltraWinDock.ControlPaneEventHandler(this.dockWindowsManager_PaneActivate);
            // 
            // dockableWindow1
            // 
            this.dockableWindow1.Controls.Add(this.ultraTabControl1);
            resources.ApplyResources(this.dockableWindow1, "dockableWindow1");
            this.dockableWindow1.Name = "dockableWindow1";
            this.dockableWindow1.Owner = this.dockWindowsManager;
            // 
            // windowDockingArea1
            // 
            this.windowDockingArea1.Controls.Add(this.dockableWindow1);
            this.windowDockingArea1.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.windowDockingArea1, "windowDockingArea1");
            this.windowDockingArea1.Name = "windowDockingArea1";
            this.windowDockingArea1.Owner = this.dockWindowsManager;
            // 
            // _MultiMoveControlUnpinnedTabAreaLeft
            // 
            resources.ApplyResources(this._MultiMoveControlUnpinnedTabAreaLeft, "_MultiMoveControlUnpinnedTabAreaLeft");
            this._MultiMoveControlUnpinnedTabAreaLeft.Name = "_MultiMoveControlUnpinnedTabAreaLeft";
            this._MultiMoveControlUnpinnedTabAreaLeft.Owner = this.dockWindowsManager;
            // 
            // _MultiMoveControlUnpinnedTabAreaTop
            // 
            resources.ApplyResources(this._MultiMoveControlUnpinnedTabAreaTop, "_MultiMoveControlUnpinnedTabAreaTop");
            this._MultiMoveControlUnpinnedTabAreaTop.Name = "_MultiMoveControlUnpinnedTabAreaTop";
            this._MultiMoveControlUnpinnedTabAreaTop.Owner = this.dockWindowsManager;
            // 
            // _MultiMoveControlUnpinnedTabAreaBottom
            // 
            resources.ApplyResources(this._MultiMoveControlUnpinnedTabAreaBottom, "_MultiMoveControlUnpinnedTabAreaBottom");
            this._MultiMoveControlUnpinnedTabAreaBottom.Name = "_MultiMoveControlUnpinnedTabAreaBottom";
            this._MultiMoveControlUnpinnedTabAreaBottom.Owner = this.dockWindowsManager;
            // 
            // _MultiMoveControlUnpinnedTabAreaRight
            // 
            resources.ApplyResources(this._MultiMoveControlUnpinnedTabAreaRight, "_MultiMoveControlUnpinnedTabAreaRight");
            this._MultiMoveControlUnpinnedTabAreaRight.Name = "_MultiMoveControlUnpinnedTabAreaRight";
            this._MultiMoveControlUnpinnedTabAreaRight.Owner = this.dockWindowsManager;
            // 
            // _MultiMoveControlAutoHideControl
            // 
            resources.ApplyResources(this._MultiMoveControlAutoHideControl, "_MultiMoveControlAutoHideControl");
            this._MultiMoveControlAutoHideControl.Name = "_MultiMoveControlAutoHideControl";
            this._MultiMoveControlAutoHideControl.Owner = this.dockWindowsManager;
            // 
            // MultiMoveControl
            // 
            this.Controls.Add(this._MultiMoveControlAutoHideControl);
            this.Controls.Add(this.MultiMove_Explorerbar);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.windowDockingArea1);
            this.Controls.Add(this._MultiMoveControlUnpinnedTabAreaTop);
            this.Controls.Add(this._MultiMoveControlUnpinnedTabAreaBottom);
            this.Controls.Add(this._MultiMoveControlUnpinnedTabAreaLeft);
            this.Controls.Add(this._MultiMoveControlUnpinnedTabAreaRight);
            this.Controls.Add(this._MultiMoveControl_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._MultiMoveControl_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._MultiMoveControl_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._MultiMoveControl_Toolbars_Dock_Area_Bottom);
            this.Name = "MultiMoveControl";
            resources.ApplyResources(this, "$this");
            this.ultraExplorerBarContainerControl5.ResumeLayout(false);
            this.ultraExplorerBarContainerControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdRobots)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsRobots)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSelectedSystem)).EndInit();
            this.ultraExplorerBarContainerControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdPaths)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsPaths)).EndInit();
            this.ultraExplorerBarContainerControl9.ResumeLayout(false);
            this.ultraExplorerBarContainerControl9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLockMechanism)).EndInit();
            this.ultraExplorerBarContainerControl16.ResumeLayout(false);
            this.ultraExplorerBarContainerControl16.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdJointFreeze)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsJointFreeze)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbJointWeightRobot)).EndInit();
            this.ultraExplorerBarContainerControl10.ResumeLayout(false);
            this.ultraExplorerBarContainerControl10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTCPConstrainsRobot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTCPFreeze)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsToolConstrains)).EndInit();
            this.ultraExplorerBarContainerControl18.ResumeLayout(false);
            this.ultraExplorerBarContainerControl18.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbToolToleranceRobots)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdToolTolerance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsToolTolerance)).EndInit();
            this.ultraExplorerBarContainerControl19.ResumeLayout(false);
            this.ultraExplorerBarContainerControl19.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbToolOffsetRobots)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdToolOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsToolOffset)).EndInit();
            this.ultraExplorerBarContainerControl11.ResumeLayout(false);
            this.ultraExplorerBarContainerControl11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTargetPrefix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtToolPathPrefix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreateTaskArray)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreateSyncIdent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.expCreateSettings)).EndInit();
            this.expCreateSettings.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbWorkpieceTCP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbWorpieceWobj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStepID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStartId)).EndInit();
            this.ultraExplorerBarContainerControl15.ResumeLayout(false);
            this.ultraExplorerBarContainerControl7.ResumeLayout(false);
            this.ultraExplorerBarContainerControl7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSyncInstruction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaskArray)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSyncIdent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMultiTeachIDStepRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMultiTeachStartID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMultiTeachTargetName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMultiTeachPathName)).EndInit();
            this.ultraExplorerBarContainerControl12.ResumeLayout(false);
            this.tbpExecute.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpStatus)).EndInit();
            this.grpStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpPlaySettings)).EndInit();
            this.grpPlaySettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.menuPlayButton)).EndInit();
            this.ultraExplorerBarContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barBasicConfig)).EndInit();
            this.barBasicConfig.ResumeLayout(false);
            this.ultraExplorerBarContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barMotion)).EndInit();
            this.barMotion.ResumeLayout(false);
            this.ultraExplorerBarContainerControl13.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barCreate)).EndInit();
            this.barCreate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar1)).EndInit();
            this.ultraExplorerBarContainerControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barMultiTeach)).EndInit();
            this.barMultiTeach.ResumeLayout(false);
            this.ultraExplorerBarContainerControl8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uebTools)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dsStartPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MultiMove_Explorerbar)).EndInit();
            this.MultiMove_Explorerbar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dockWindowsManager)).EndInit();
            this.dockableWindow1.ResumeLayout(false);
            this.windowDockingArea1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
