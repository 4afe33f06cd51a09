/*
 * Turns a rung's element list into the list of view objects that draw it. CreateRungView walks the
 * rung's elements in order, asks CreateRungElementView for a view of each, gives each view it gets
 * back the rung view's shared symbol table, tag manager and editor mode, and then adds views for
 * the two power rails. CreateRungElementView first matches an element by its class. An element
 * that matches no class but is a RungElement is sorted into a view family by its coil type number,
 * and anything left over is drawn by a generic box view.
 */
using System.Collections.Generic;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.DataClasses.Instructions.BoxElements;
using WindLDR.DataClasses.Instructions.LineElements;
using WindLDR.DataClasses.Instructions.MacroInstructions;
using WindLDR.DataClasses.Instructions.SingleInputElements;
using WindLDR.ScreenEntityManager.InstructionsView;
using WindLDR.ScreenEntityManager.InstructionsView.AdvancedInstructionsView;
using WindLDR.ScreenEntityManager.InstructionsView.BoxElementsView;
using WindLDR.ScreenEntityManager.InstructionsView.LineElementsView;
using WindLDR.ScreenEntityManager.InstructionsView.MacroInstructionsView;
using WindLDR.ScreenEntityManager.InstructionsView.SingleInputElementsView;
using WindLDR.ScreenEntityManager.InstructionsView.TwoInputElementsView;

namespace WindLDR.ScreenEntityManager
{
    public partial class RungView
    {
        /// <summary>
        /// Rebuilds the list of element views, one view per rung element, chosen by the element's
        /// class and, for the families that share one class, by its coil type (the coil type
        /// numbers of the ladder file).
        /// </summary>
        private void CreateRungView()
        {
            // A fresh list is made before the null check. A rung view with no rung or no element
            // list therefore ends with an empty list, not the views of an earlier rung, and gets
            // no power rail views either.
            rungElementViews = new List<RungElementView>();
            if (rungObject == null || rungObject.RungElementList == null)
            {
                return;
            }

            // Every element adds exactly one entry, in list order, even when no view was made for
            // it. The list therefore holds one entry per element, followed by the two rail views
            // at the end.
            foreach (IRungElement rungElement in rungObject.RungElementList)
            {
                RungElementView view = CreateRungElementView(rungElement);
                if (view != null)
                {
                    // The shared settings are set only on views that exist. Each call builds new
                    // views, so settings changed after this call do not reach these views unless
                    // they are set again.
                    view.SymbolTable = symbolTable;
                    view.TagManager = tagManager;
                    view.EditorMode = editorMode;
                }
                rungElementViews.Add(view);
            }
            // The rung keeps its power rails as its size, not as elements: their views stand at
            // column 0 and after the last column, over all ladder lines.
            rungElementViews.Add(new LeftPowerRailView(new LeftPowerRail(new System.Drawing.Point(0, 0), rungObject.GetLadderLines())));
            // The right rail takes its position from the rung rather than from a fixed point. Both
            // rails take the same line count, so they span the same height.
            rungElementViews.Add(new RightPowerRailView(new RightPowerRail(rungObject.GetRightPowerRailPosition(), rungObject.GetLadderLines())));
        }

        /// <summary>
        /// Returns the view that draws the given rung element, or null for an element that has no
        /// drawing.
        /// </summary>
        /// <param name="rungElement">the element to draw</param>
        private static RungElementView CreateRungElementView(IRungElement rungElement)
        {
            // Subclasses are tested before their bases (NormallyClosed derives from NormallyOpen;
            // coils are tested before the plain output they may derive from).
            if (rungElement == null) return null;
            // The first matching test wins. An element whose class is tested here never reaches
            // the coil type switch below, even if its coil type is listed there. Order among these
            // lines matters only where one class derives from another.
            if (rungElement is Bookmark bookmark) return new BookmarkView(bookmark);
            if (rungElement is LeftPowerRail leftPowerRail) return new LeftPowerRailView(leftPowerRail);
            if (rungElement is RightPowerRail rightPowerRail) return new RightPowerRailView(rightPowerRail);
            if (rungElement is ContinuationLineNext lineNext) return new ContinuationLineNextView(lineNext);
            if (rungElement is ContinuationLinePrev linePrev) return new ContinuationLinePrevView(linePrev);
            if (rungElement is HorizontalLine horizontalLine) return new HorizontalLineView(horizontalLine);
            if (rungElement is VerticalLine verticalLine) return new VerticalLineView(verticalLine);
            if (rungElement is NormallyClosed normallyClosed) return new NormallyClosedView(normallyClosed);
            if (rungElement is NormallyOpen normallyOpen) return new NormallyOpenView(normallyOpen);
            if (rungElement is OutputNot outputNot) return new OutputNotView(outputNot);
            if (rungElement is Reset reset) return new ResetView(reset);
            if (rungElement is Set set) return new SetView(set);
            if (rungElement is Output output) return new OutputView(output);
            if (rungElement is LabelReturn labelReturn) return new LabelReturnView(labelReturn);
            if (rungElement is LabelJump labelJump) return new LabelJumpView(labelJump);
            if (rungElement is LabelCall labelCall) return new LabelCallView(labelCall);
            if (rungElement is IORefresh ioRefresh) return new IORefreshView(ioRefresh);
            if (rungElement is AsciiToBCD asciiToBCD) return new AsciiToBCDView(asciiToBCD);
            if (rungElement is WindLDR.DataClasses.Instructions.AdvancedInstructions.CVDT cvdt) return new CVDTView(cvdt);
            if (rungElement is Encode encode) return new EncodeView(encode);
            if (rungElement is CharacterDisplay characterDisplay) return new CharacterDisplayView(characterDisplay);
            // PIDControlEx is tested before PIDControl. If the first derives from the second,
            // swapping these two lines would give it the plain PID view.
            if (rungElement is PIDControlEx pidControlEx) return new PIDControlExView(pidControlEx);
            if (rungElement is PIDControl pidControl) return new PIDControlView(pidControl);
            if (rungElement is WeekTable weekTable) return new WeekTableView(weekTable);
            if (rungElement is ANST anst) return new ANSTView(anst);
            if (rungElement is PIDST pidst) return new PIDSTView(pidst);
            if (rungElement is CommunicationMacro communicationMacro) return new CommunicationMacroView(communicationMacro);

            // The family views take a RungElement. An IRungElement of any other class that matched
            // none of the tests above gets no view at all, and its entry in the list stays null.
            RungElement element = rungElement as RungElement;
            if (element == null)
            {
                return null;
            }

            // Each case group maps a set of coil type numbers to one family view. A number listed
            // in no group falls through to the generic box view at the end. For example, coil type
            // 1023 returns a CounterView, while a number missing from every group returns an
            // AdvancedInstructionsView.
            switch (rungElement.GetCoilType())
            {
                case 1005: case 1006: case 1009: case 1010: case 1014: case 1051: case 1133: case 1315:
                    return new BoxElementsView(element);
                case 1019: case 1020: case 1021: case 1022: case 1026: case 1027:
                case 1092: case 1093: case 1094: case 1095: case 1320: case 1321: case 1322: case 1323:
                    // One serializer family holds timers, data register compares and shift registers.
                    if (rungElement.IsTimerEquivalent()) return new TimerView(element);
                    // StartsWith with a string argument compares case-sensitively under the
                    // current culture, so only an upper case "SFR" prefix picks the shift register
                    // view.
                    if (rungElement.GetMnemonicSymbol().StartsWith("SFR")) return new ShiftRegisterView(element);
                    return new DataRegisterView(element);
                case 1023: case 1024: case 1025: case 1033: case 1034: case 1324: case 1325: case 1326:
                    return new CounterView(element);
                case 1062: case 1063: case 1064: case 1065: case 1103: case 1104: case 1105: case 1343:
                case 1106: case 1348: case 1137:
                    return new BinaryArithmeticView(element);
                case 1066: case 1067: case 1068: case 1107:
                    return new BooleanComputationView(element);
                case 1129: case 1130: case 1131: case 1132: case 1271: case 1283: case 1284: case 1309: case 1314:
                    return new BranchingInstructionView(element);
                case 1345: case 1346: case 1347: case 1349: case 1350:
                    return new ClockView(element);
                case 1351: case 1352: case 1355: case 1356:
                    return new EthernetInstructionView(element);
                case 1134: case 1135: case 1136:
                    return new CoordinateConversionView(element);
                case 1056: case 1057: case 1058: case 1059: case 1060: case 1061: case 1102:
                case 1327: case 1328: case 1329: case 1330: case 1331: case 1332:
                    return new DataComparisonView(element);
                case 1334: case 1335: case 1336: case 1337: case 1338: case 1339:
                    return new LoadCompareView(element);
                case 1111: case 1112: case 1113: case 1114: case 1115: case 1116: case 1117: case 1118:
                case 1275: case 1276: case 1277: case 1278: case 1319:
                    return new DataConversionView(element);
                case 1279: case 1280: case 1281: case 1282: case 1285:
                    return new DualTeachingTimerView(element);
                case 1340: case 1341: case 1342: case 1344:
                    return new FileDataProcessingView(element);
                case 1288: case 1289:
                    return new IntelligentModuleView(element);
                case 1078: case 1079: case 1090: case 1091:
                    return new InterfaceView(element);
                case 1305: case 1306: case 1307: case 1308:
                    return new LogarithmPowerView(element);
                case 1052: case 1053: case 1054: case 1055: case 1096: case 1097: case 1098: case 1099:
                case 1100: case 1101: case 1273: case 1274: case 1333: case 1382:
                    return new MoveInstructionsView(element);
                case 1268: case 1269: case 1270: case 1287: case 1600:
                    return new FT1APulseView(element);
                case 1069: case 1070: case 1071: case 1072: case 1108: case 1109: case 1110:
                case 1272: case 1286: case 1312: case 1313:
                    return new ShiftAndRotateView(element);
                case 1297: case 1298: case 1299: case 1300: case 1301: case 1302: case 1303: case 1304:
                    return new TrignometricFunctionsView(element);
                case 1119: case 1267:
                    return new WeekProgrammerView(element);
                case 1358:
                    return new ScriptInstructionView(element);
                case 1361:
                    return new YearlyTimerView(element);
                case 1362:
                    return new WeeklyTimerView(element);
                case 1050: case 1291: case 1292: case 1293: case 1294: case 1295:
                    return new MacroInstructionsView(element);
                case 1363:
                    return new ARAMPView(element);
                case 1366:
                    return new UserCommunicationView(element);
                case 1375: case 1459:
                    return new PIDFT1ATouchView(element);
                case 1368:
                    return new ScaleView(element);
                case 1369:
                    return new FLWAView(element);
                case 1370:
                    return new FLWPView(element);
                case 1371:
                    return new InitializeAbsoluteCounterView(element);
                case 1372:
                    return new JOGView(element);
                case 1378:
                    return new PIDDControlView(element);
                case 1500:
                    return new UmacroInstructionView(element);
            }

            // Any other instruction is drawn as a box with its mnemonic and operands.
            return new AdvancedInstructionsView() { RungElement = element };
        }
    }
}
