/*
 * Fills a WinForms TreeView with a fixed two-level catalogue of 216 demo entries under eighteen
 * headings, all written as literal text, with nothing read from disk or from GNetVar. The single
 * method clears the view, then adds each heading as a root node and its entries as children before
 * moving to the next heading. Every node gets a numeric string key, stored as its Name, that is
 * separate from its display text, so entries that share a title can still be told apart. A few
 * entries are drawn in blue. Any exception while building is shown in a message box instead of
 * being thrown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DaldaDex;

public static class PrjDemo_Index
{
    /// <summary>
    /// Rebuilds TV from scratch on each call. TV must be non-null and, like any WinForms control,
    /// should be used from the thread that created it. Root keys are three digits, and each child
    /// key is its parent's key followed by three more; for example, the entry keyed "112104" sits
    /// under root "112". Because the tree is cleared first, calling this twice leaves one copy of
    /// the catalogue, not two.
    /// </summary>
    public static void PopPrjSettingsPublic(TreeView TV)
    {
        // Any failure, including a null TV, is caught below. Nodes added before the failure stay
        // in the tree, so the catalogue can be left partly built.
        try
        {
            // Clearing also removes any nodes that other code placed in TV, so this view should
            // hold only what this method adds.
            TV.Nodes.Clear();
            // Nodes.Add(key, text) sets the new node's Name to the key and its Text to the label,
            // then returns the node. The node is kept in a variable so its own Nodes collection
            // can receive the children.
            TreeNode TN = TV.Nodes.Add("100", "Build Definition-Components");
            // This group's child keys run from 100100 to 100154 because they start at suffix 100,
            // which gives 55 children. Every other group starts its children at suffix 101, so any
            // mapping from key to entry has to allow for this.
            TN.Nodes.Add("100100", "HC-000-BD-Test Dwg SetUp");
            TN.Nodes.Add("100101", "HC-001-BD-Comp-RoadLayers");
            TN.Nodes.Add("100102", "HC-002-BD-Comp-TwoLane");
            TN.Nodes.Add("100103", "HC-003-BD-Comp-FourLane");
            // Keys stay consecutive even where the number inside the label skips, as here from
            // HC-003 at key 100103 to HC-007 at key 100104. Key order and label numbering
            // therefore cannot be derived from each other.
            TN.Nodes.Add("100104", "HC-007-BD-Comp-InnerShoulder");
            TN.Nodes.Add("100105", "HC-008-BD-Comp-LowerShoulder");
            TN.Nodes.Add("100106", "HC-009-BD-Comp-EMBFillLayers");
            TN.Nodes.Add("100107", "HC-010-BD-Comp-Benching");
            TN.Nodes.Add("100108", "HC-011-BD-Comp-ExistingPavement");
            TN.Nodes.Add("100109", "HC-012-BD-Comp-MedianFill");
            TN.Nodes.Add("100110", "HC-013-BD-Comp-EMBFlyAshLayers");
            TN.Nodes.Add("100111", "HC-014-BD-Comp-Kerb");
            TN.Nodes.Add("100112", "HC-015-BD-Comp-Baseblock");
            TN.Nodes.Add("100113", "HC-016-BD-Comp-RetainingWall");
            TN.Nodes.Add("100114", "HC-017-BD-Comp-REWallAndServiceRoad");
            TN.Nodes.Add("100115", "HC-018-BD-Comp-RoadDrainsOSFromToe-Depth");
            TN.Nodes.Add("100116", "HC-019-BD-Comp-RoadDrainsOSFromToe-IL");
            TN.Nodes.Add("100117", "HC-020-BD-Comp-RoadDrainsOS-IL");
            TN.Nodes.Add("100118", "HC-021-BD-Comp-RoadDrainsOS-Depth");
            TN.Nodes.Add("100119", "HC-022-BD-Comp-SubGrade");
            TN.Nodes.Add("100120", "HC-023-BD-Comp-EMBMultiTop");
            TN.Nodes.Add("100121", "HC-024-BD-Comp-SingleLineEMB");
            TN.Nodes.Add("100122", "HC-025-BD-Comp-SingleLineEMBLR");
            TN.Nodes.Add("100123", "HC-026-BD-Comp-CutMultiStrata");
            TN.Nodes.Add("100124", "HC-027-BD-Comp-SidePitching");
            TN.Nodes.Add("100125", "HC-028-BD-Comp-BoxCut");
            TN.Nodes.Add("100126", "HC-030-BD-Comp-DrawingBlock");
            TN.Nodes.Add("100127", "HC-031-BD-Comp-ProgressLevelPayableWorkdone");
            TN.Nodes.Add("100128", "HC-032-BD-Comp-OverlappingEmbankment");
            TN.Nodes.Add("100129", "HC-033-BD-Comp-MatchBottomFixedWidth");
            TN.Nodes.Add("100130", "HC-034-BD-Comp-MatchBottomFullWidth");
            TN.Nodes.Add("100131", "HC-036-BD-Comp-DifferentTopBottomSlope");
            TN.Nodes.Add("100132", "HC-037-BD-Comp-RoadMultiLayers");
            TN.Nodes.Add("100133", "HC-038-BD-Comp-TestHeight");
            TN.Nodes.Add("100134", "HC-039-BD-Comp-LimitLERE");
            // ForeColor is set on the node that Add returns, so only this child turns blue; its
            // parent and siblings keep the view's default colour. The shown code gives no meaning
            // to blue, and the colour has no effect on the node's key.
            TN.Nodes.Add("100135", "HC-040-BD-Comp-TrimForToe").ForeColor = Color.Blue;
            TN.Nodes.Add("100136", "HC-041-BD-Comp-CutExistingPavement1");
            TN.Nodes.Add("100137", "HC-042-BD-Comp-CutExistingPavement2");
            TN.Nodes.Add("100138", "HC-043-BD-Comp-PointStyle-TangentPointOnLevel1");
            TN.Nodes.Add("100139", "HC-044-BD-Comp-PointStyle-TangentPointOnLevel2");
            TN.Nodes.Add("100140", "HC-045-BD-Comp-PointStyle-TangentPointOnLevelExtention");
            TN.Nodes.Add("100141", "HC-046-BD-Comp-Kerb-IKerb").ForeColor = Color.Blue;
            TN.Nodes.Add("100142", "HC-047-BD-Comp-Kerb-LKerb").ForeColor = Color.Blue;
            TN.Nodes.Add("100143", "HC-048-BD-Comp-ToeWallUsingPointLine");
            TN.Nodes.Add("100144", "HC-049-BD-Comp-BermInFill");
            TN.Nodes.Add("100145", "HC-050-BD-Comp-BermInCut");
            TN.Nodes.Add("100146", "HC-051-BD-Comp-BermInFillWithDiffLastSlope");
            TN.Nodes.Add("100147", "HC-052-BD-Comp-BermInCutWithDiffLastSlope");
            TN.Nodes.Add("100148", "HC-053-BD-Comp-OverlappingServiceRoadOnMainCarriageWay(ByTrim)");
            TN.Nodes.Add("100149", "HC-054-BD-Comp-EMBFillLayersWithBenching");
            TN.Nodes.Add("100150", "HC-055-BD-Comp-ProgressLevelInCUT");
            TN.Nodes.Add("100151", "HC-101-BD-Comp-ShoulderWidening");
            TN.Nodes.Add("100152", "HC-102-BD-Comp-PCCBasic");
            TN.Nodes.Add("100153", "HC-103-BD-Comp-LayerPCC");
            TN.Nodes.Add("100154", "HC-104-BD-Comp-PCCAutoDetect");
            // From here each root gets its own variable, TN1 to TN17, and its children are added
            // straight after it, so each root is complete before the next root appears.
            TreeNode TN1 = TV.Nodes.Add("101", "Build Definition-Data Edit");
            TN1.Nodes.Add("101101", "HD-001-BD-DataEdit-FromPoint");
            TN1.Nodes.Add("101102", "HD-002-BD-DataEdit-PointLine");
            TN1.Nodes.Add("101103", "HD-003-BD-DataEdit-AvgLevel");
            TN1.Nodes.Add("101104", "HD-004-BD-DataEdit-Conditional");
            TN1.Nodes.Add("101105", "HD-005-BD-DataEdit-FromEq");
            TN1.Nodes.Add("101106", "HD-006-BD-DataEdit-Lookup");
            TN1.Nodes.Add("101107", "HD-007-BD-DataEdit-XY");
            TN1.Nodes.Add("101108", "HD-008-BD-DataEdit-Cut-Fill-W");
            // Three neighbouring Data Edit entries, keys 101109 to 101111, are coloured blue, each
            // through the node returned by its own Add call.
            TN1.Nodes.Add("101109", "HD-009-BD-DataEdit-ShiftIfBet").ForeColor = Color.Blue;
            TN1.Nodes.Add("101110", "HD-011-BD-DataEdit-ModifyIfnotinBet").ForeColor = Color.Blue;
            TN1.Nodes.Add("101111", "HD-012-BD-DataEdit-BetweenTwoOSLine").ForeColor = Color.Blue;
            TN1.Nodes.Add("101112", "HD-013-BD-DataEdit-Area");
            TN1.Nodes.Add("101113", "HD-014-BD-DataEdit-Length");
            // Level Edit holds ten children, keyed 102101 to 102110.
            TreeNode TN2 = TV.Nodes.Add("102", "Build Definition-Level Edit");
            TN2.Nodes.Add("102101", "HL-001-BD-LevelEdit-Copylevel");
            TN2.Nodes.Add("102102", "HL-002-BD-LevelEdit-Extendlevel");
            TN2.Nodes.Add("102103", "HL-003-BD-LevelEdit-AddPointByOS");
            TN2.Nodes.Add("102104", "HL-004-BD-LevelEdit-AppendPointToExLevel");
            TN2.Nodes.Add("102105", "HL-005-BD-LevelEdit-ExtendForToe");
            TN2.Nodes.Add("102106", "HL-006-BD-LevelEdit-TrimbyToeANDTrimbyEdge");
            TN2.Nodes.Add("102107", "HL-007-BD-LevelEdit-TrimByInt");
            TN2.Nodes.Add("102108", "HL-008-BD-LevelEdit-TrimByEntity").ForeColor = Color.Blue;
            TN2.Nodes.Add("102109", "HL-009-BD-LevelEdit-Mix");
            TN2.Nodes.Add("102110", "HL-010-BD-LevelEdit-Sort");
            // Point Line holds thirteen children, keyed 103101 to 103113.
            TreeNode TN3 = TV.Nodes.Add("103", "Build Definition-Point Line");
            TN3.Nodes.Add("103101", "HP-001-Introduction To Point Line");
            TN3.Nodes.Add("103102", "HP-002-Point Definition-X-Y-Sl Method");
            TN3.Nodes.Add("103103", "HP-003-Point Definition-Toe Methods");
            TN3.Nodes.Add("103104", "HP-004-Point Definition-Point X On Level And Point dx On Level");
            TN3.Nodes.Add("103105", "HP-005-Point Definition-Intersection Method");
            // This label has a comma followed by two spaces, and text is shown exactly as written.
            // Matching a node by its text would need the same spacing, while matching by key
            // avoids the issue.
            TN3.Nodes.Add("103106", "HP-006-Point Definition-Shoulder Point On Level,  Ex Toe Point On Level").ForeColor = Color.Blue;
            TN3.Nodes.Add("103107", "HP-007-Point Definition-Point On Line").ForeColor = Color.Blue;
            TN3.Nodes.Add("103108", "HP-008-Point Definition-Point On PLine Seq").ForeColor = Color.Blue;
            TN3.Nodes.Add("103109", "HP-009-Point Definition-Tangent Point On Level");
            TN3.Nodes.Add("103110", "HP-010-Point Definition-Design-ALN");
            TN3.Nodes.Add("103111", "HP-011-Point Definition-No Toe");
            TN3.Nodes.Add("103112", "HP-012-Point Definition Roads Two Lane");
            TN3.Nodes.Add("103113", "HP-013-Point Definition Roads Four Lane");
            // Conceptual Understanding reuses titles from other groups. Its seven children are
            // keyed 104101 to 104107.
            TreeNode TN4 = TV.Nodes.Add("104", "Conceptual Understanding");
            TN4.Nodes.Add("104101", "A-001-Save Back Up Load Settings Two Lane");
            TN4.Nodes.Add("104102", "A-002-Auto Run KX Script");
            TN4.Nodes.Add("104103", "A-003-Save Back Up Load Settings Four Lane");
            TN4.Nodes.Add("104104", "E-008-Sign Convention");
            TN4.Nodes.Add("104105", "G-001-Condition-Parameter Manual");
            // This label is identical to child 103101 under Point Line, so two nodes show the same
            // text and only their keys, 103101 and 104106, tell them apart. Entry 104105 differs
            // from 105101 only by "Condition" versus "Conditions".
            TN4.Nodes.Add("104106", "HP-001-Introduction To Point Line");
            TN4.Nodes.Add("104107", "K-001-Reports Area");
            // Conditions holds six children, keyed 105101 to 105106.
            TreeNode TN5 = TV.Nodes.Add("105", "Conditions");
            TN5.Nodes.Add("105101", "G-001-Conditions-Parameter Manual");
            TN5.Nodes.Add("105102", "G-002-Conditions-Based On Calculated Parameter");
            TN5.Nodes.Add("105103", "G-003-Conditions-Point Based Conditions");
            TN5.Nodes.Add("105104", "G-004-Conditions-Complex Conditions Using Variable");
            TN5.Nodes.Add("105105", "G-005-Conditions-Complex Conditions Using AND,  OR");
            TN5.Nodes.Add("105106", "G-006-Conditions-Applying condition");
            // The root text itself contains commas and a double space; it is display text only,
            // and the root is identified by key "106".
            TreeNode TN6 = TV.Nodes.Add("106", "Dams, Canals, Airport, Tunnel,  Misc");
            TN6.Nodes.Add("106101", "OM-001-Dam");
            TN6.Nodes.Add("106102", "OM-002-Canal");
            TN6.Nodes.Add("106103", "OM-003-Airport");
            TN6.Nodes.Add("106104", "OM-004-Tunnel");
            TN6.Nodes.Add("106105", "OM-005-Demo Tunnel Horse Shoe");
            TN6.Nodes.Add("106106", "OM-006-Demo Tunnel D Shaped");
            // Drawing SetUp is one of the two largest groups after the components group, with
            // twenty children keyed 107101 to 107120.
            TreeNode TN7 = TV.Nodes.Add("107", "Drawing SetUp");
            TN7.Nodes.Add("107101", "I-000-DrawingSetUp-GeneralOverview");
            // Two labels start with I-001A and four start with I-004, so a label prefix does not
            // identify an entry uniquely; the keys 107102 to 107109 do.
            TN7.Nodes.Add("107102", "I-001A-DrawingSetUp-General");
            TN7.Nodes.Add("107103", "I-001A-DrawingSetUp-Margin");
            TN7.Nodes.Add("107104", "I-002-DrawingSetUp-Linear");
            TN7.Nodes.Add("107105", "I-003-DrawingSetUp-HorWidth");
            TN7.Nodes.Add("107106", "I-004-DrawingSetUp-NormalSlope");
            TN7.Nodes.Add("107107", "I-004-DrawingSetUp-PerSlope");
            TN7.Nodes.Add("107108", "I-004-DrawingSetUp-SideSlope");
            TN7.Nodes.Add("107109", "I-004-DrawingSetUp-Slope1in[Hor]");
            TN7.Nodes.Add("107110", "I-005-DrawingSetUp-Leader");
            TN7.Nodes.Add("107111", "I-006-DrawingSetUp-Verticals");
            TN7.Nodes.Add("107112", "I-007-DrawingSetUp-Parameter");
            TN7.Nodes.Add("107113", "I-008-DrawingSetUp-BottomTextRow");
            TN7.Nodes.Add("107114", "I-009-DrawingSetUp-DataBlock");
            TN7.Nodes.Add("107115", "I-010-DrawingSetUp-RL(Layer)Chart");
            TN7.Nodes.Add("107116", "I-011-DrawingSetUp-AreaSectionalDetails");
            TN7.Nodes.Add("107117", "I-012-DrawingSetUp-Trim");
            TN7.Nodes.Add("107118", "I-013-DrawingSetUp-Hatch");
            TN7.Nodes.Add("107119", "I-014-DrawingSetUp-DrawingBlock");
            TN7.Nodes.Add("107120", "I-016-DrawingSetUp-TTR");
            // For Beginners repeats several titles found elsewhere. For example, 108102 and 110101
            // have the same text, as do 108103 and 110102, and 108108 and 112101.
            TreeNode TN8 = TV.Nodes.Add("108", "For Beginners");
            TN8.Nodes.Add("108101", "A-000-IntroductionToKrossX");
            TN8.Nodes.Add("108102", "B-001-MasterTemplateRoadWithoutMedian");
            TN8.Nodes.Add("108103", "B-002-MasterTemplateRoadWithMedian");
            TN8.Nodes.Add("108104", "C-001-DeclareLevels");
            TN8.Nodes.Add("108105", "C-002-ImportOGLVerticalformat");
            TN8.Nodes.Add("108106", "E-002-DeclareParameter");
            TN8.Nodes.Add("108107", "I-000-DrawingSetUpOverView");
            TN8.Nodes.Add("108108", "K-000-Reports-Overview");
            // Levels holds eleven children, keyed 109101 to 109111, and the last one uses a D-
            // prefix instead of C-.
            TreeNode TN9 = TV.Nodes.Add("109", "Levels");
            TN9.Nodes.Add("109101", "C-001-Levels-Declare");
            TN9.Nodes.Add("109102", "C-002-Levels-ImportOGLFile(Verticalformat)");
            TN9.Nodes.Add("109103", "C-003-Levels-ImportOGLFile(Horizontalformat)");
            TN9.Nodes.Add("109104", "C-004-Levels-ImportOGLFromLDT");
            TN9.Nodes.Add("109105", "C-005-Levels-Preview");
            TN9.Nodes.Add("109106", "C-006-Levels-BaseChainage");
            TN9.Nodes.Add("109107", "C-007-Levels-Interpolate");
            TN9.Nodes.Add("109108", "C-008-Levels-ImportMultipleFilesInMultipleLevels");
            TN9.Nodes.Add("109109", "C-009-Levels-ImportMultipleLevels");
            TN9.Nodes.Add("109110", "C-010-Levels-AddPoint(OS)");
            TN9.Nodes.Add("109111", "D-001-Levels-EditLevelsOnDwg");
            // Master Template holds six children, keyed 110101 to 110106.
            TreeNode TN10 = TV.Nodes.Add("110", "Master Template");
            TN10.Nodes.Add("110101", "B-001-MasterTemplateRoadWithoutMedian");
            TN10.Nodes.Add("110102", "B-002-MasterTemplateRoadWithMedian");
            TN10.Nodes.Add("110103", "B-003-Railway-SingleTrack");
            TN10.Nodes.Add("110104", "B-004-Railway-DoubleTrack");
            TN10.Nodes.Add("110105", "B-005-Dam");
            TN10.Nodes.Add("110106", "B-006-Canal");
            // Roots are not added in key order: this root gets key "117", the next gets "116", and
            // then keys resume at "111". In an unsorted TreeView the display follows insertion
            // order, so Parameters appears before Prj1234 despite its higher key.
            TreeNode TN11 = TV.Nodes.Add("117", "Parameters");
            TN11.Nodes.Add("117101", "E-002-Parameters-Declare");
            TN11.Nodes.Add("117102", "E-003-Parameters-ImportLE,REDataWithOGL");
            TN11.Nodes.Add("117103", "E-004-Parameters-ConceptofVariableParameter");
            TN11.Nodes.Add("117104", "E-005-Parameters-LookUpTable");
            TN11.Nodes.Add("117105", "E-006-Parameters-FromLDT");
            TN11.Nodes.Add("117106", "E-007-Parameters-Alphanumeric");
            TN11.Nodes.Add("117107", "E-008-Parameters-SignConventions");
            // Prj1234 is the only group with a single child, keyed 116101, and that child is drawn
            // in blue.
            TreeNode TN12 = TV.Nodes.Add("116", "Prj1234");
            TN12.Nodes.Add("116101", "KXSettings-4270-1234").ForeColor = Color.Blue;
            // Railways holds nine children, keyed 111101 to 111109.
            TreeNode TN13 = TV.Nodes.Add("111", "Railways");
            TN13.Nodes.Add("111101", "R-001-Railway-SingleTrack");
            TN13.Nodes.Add("111102", "R-002-Railway-DoubleTrack");
            TN13.Nodes.Add("111103", "R-003-Railway-DoubleTrackInCutting");
            TN13.Nodes.Add("111104", "R-004-Railway-Benching");
            TN13.Nodes.Add("111105", "R-005-Railway-BoxCut");
            TN13.Nodes.Add("111106", "R-006-Railway-EMBFillLayers");
            TN13.Nodes.Add("111107", "R-007-Railway-EMBFillLayersWithBenching");
            TN13.Nodes.Add("111108", "R-008-Railway-FlyAshLayers");
            TN13.Nodes.Add("111109", "R-009-Railway-DoubleTrackWithBerm");
            // Reports holds thirteen children, keyed 112101 to 112113. Its first child has the
            // same text as 108108 under For Beginners.
            TreeNode TN14 = TV.Nodes.Add("112", "Reports");
            TN14.Nodes.Add("112101", "K-000-Reports-Overview");
            TN14.Nodes.Add("112102", "K-001-Reports");
            TN14.Nodes.Add("112103", "K-002-Reports-Length");
            TN14.Nodes.Add("112104", "K-003-Reports-Area-Group");
            TN14.Nodes.Add("112105", "K-004-Reports-RLChart");
            TN14.Nodes.Add("112106", "K-006B-Reports-Misc, LevelData-Ver");
            TN14.Nodes.Add("112107", "K-007-Reports-Misc, SecAr, LSec,AvLvl,Pts");
            TN14.Nodes.Add("112108", "K-009-Reports-Misc, Emb-Fill-Layers");
            TN14.Nodes.Add("112109", "K-011-Reports-Deductions");
            TN14.Nodes.Add("112110", "K-012-Reports-Misc,AreaLoop,Details");
            TN14.Nodes.Add("112111", "K-013-Reports-ComplexArea-withegofSubGrade");
            TN14.Nodes.Add("112112", "K-014-Reports-MergeReports(ForStretches)");
            TN14.Nodes.Add("112113", "K-015-Reports-SoftRockHardRockQuantityCalculation");
            // Road Misc holds twenty children, keyed 113101 to 113120. Several reuse HC numbers
            // from the components group with different wording; for example, HC-009 appears here
            // at 113103 and as 100106 there.
            TreeNode TN15 = TV.Nodes.Add("113", "Road Misc");
            TN15.Nodes.Add("113101", "E-005-ParameterLookUpTableToeWall");
            TN15.Nodes.Add("113102", "F-005-TypeAssignCorrelateToConditionAndEvaluate");
            // This label shares its HC-010 number with key 100107 but has different text, so the
            // two nodes differ in both Text and Name.
            TN15.Nodes.Add("113103", "HC-009-EMBFillLayers");
            TN15.Nodes.Add("113104", "HC-010-Benching");
            TN15.Nodes.Add("113105", "HC-013-EMBFlyAshLayers");
            TN15.Nodes.Add("113106", "HC-017-REWallAndServiceRoad");
            TN15.Nodes.Add("113107", "HC-022-ComponentSubGradeWithVariableThickness");
            TN15.Nodes.Add("113108", "HC-031-ProgressLevelPayableWorkdone");
            TN15.Nodes.Add("113109", "HC-048-BuildDefinitions-Components-ToeWallUsingPointLine");
            TN15.Nodes.Add("113110", "HC-054-EMBFillLayersWithBenching");
            TN15.Nodes.Add("113111", "HC-055-ProgressLevelInCUT");
            TN15.Nodes.Add("113112", "HM-003-RoadsMiscToeWallWithCondition");
            TN15.Nodes.Add("113113", "RM-001-WithServiceRoad");
            TN15.Nodes.Add("113114", "RM-002-WithServiceRoadAndBoxdrainInBetween");
            TN15.Nodes.Add("113115", "RM-003-UrbanRoad,MultiLane");
            TN15.Nodes.Add("113116", "RM-004-Road-InCutting");
            TN15.Nodes.Add("113117", "RM-005-RevisedFRL");
            TN15.Nodes.Add("113118", "RM-006-REWallWithFillLayers");
            TN15.Nodes.Add("113119", "RM-007-BermInFill2Lane");
            TN15.Nodes.Add("113120", "RM-008-BermInCut2Lane");
            // Roads holds eight children, keyed 114101 to 114108. Its HC-101 to HC-104 labels
            // reword entries from the components group.
            TreeNode TN16 = TV.Nodes.Add("114", "Roads");
            TN16.Nodes.Add("114101", "HC-002-TwoLaneByComponent");
            TN16.Nodes.Add("114102", "HC-003-FourLaneByComponent");
            TN16.Nodes.Add("114103", "HC-101-ShoulderWidening");
            TN16.Nodes.Add("114104", "HC-102-PCCBasic(ByTrim)");
            TN16.Nodes.Add("114105", "HC-103-PCC(ManuallyAssign)");
            TN16.Nodes.Add("114106", "HC-104-PCCAutoDetect");
            TN16.Nodes.Add("114107", "HC-105-PCCFourLaneWithoutInnerShoulder");
            TN16.Nodes.Add("114108", "HC-106-PCCFourLaneWithInnerShoulder");
            // Types is the last root added, with three children keyed 115101 to 115103; once they
            // are added, the tree holds eighteen roots.
            TreeNode TN17 = TV.Nodes.Add("115", "Types");
            TN17.Nodes.Add("115101", "F-001-Types-Declare,Assign");
            TN17.Nodes.Add("115102", "F-003-Types-AssignToRange");
            TN17.Nodes.Add("115103", "F-005-Types-CorelateCondition,Evaluate");
        }
        catch (Exception EE)
        {
            // Only the exception's Message is shown, and its type and stack trace are not
            // displayed. The method then returns normally, so its caller receives no sign that the
            // tree may be incomplete.
            MessageBox.Show(EE.Message);
        }
    }
}
