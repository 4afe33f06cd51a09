/*
 * Builds the property sheet for a selected rung element and relays the sheet's callbacks to
 * whoever owns this handler. GetPropertiesOfSelectedInstruction maps the element's cursor ID to an
 * editor class, attaches this handler's forwarding methods to the editor's delegates and events,
 * initializes the editor and returns its grid item. The forwarders call the public delegates and
 * events without null checks. The owner must therefore assign all five delegates and subscribe to
 * both events before an editor calls back. The three symbol reference forwarders also keep the
 * latest operand list in operandList.
 */
using System;
using System.Collections.Generic;
using WindLDR.GlobalPropertySheetManager.PropertyClassess;
using WindLDR.Globals.Structures;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using WindLDR.DialogManager;
using WindLDR.Globals.Enums;
using CommonInterfaces;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using PropertySheetManager.GirdProperties;

namespace PropertySheetManager
{
    /// <summary>
    /// LDR PropertySheet handler between propertysheet manager (LDR) and Propertysheet (Global) 
    /// </summary>
    public class LDRPropertySheetHandler
    {

        /// <summary>
        /// Both events are re-raised with the sender and arguments the editor passed, and each
        /// needs a subscriber, since the forwarders raise them without a check.
        /// </summary>
        public event EventHandler AfterPropertyUpdationCompleted;
        public event EventHandler UpdateRungElementForPropertySheet;
        /// <summary>
        /// Targets of the forwarding methods below; each is invoked directly, so a target left null
        /// throws NullReferenceException when an editor calls back.
        /// </summary>
        public PropertySheetBase.getSymbolReferences GetSymbolReference;
        public PropertySheetBase.getSymbolRefMacroInstruction GetSymbolRefMacroInstruction;
        public PropertySheetBase.getSymbolRefConfigurationInstruction GetSymbolRefConfigurationInstruction;
        public PropertySheetBase.delRefreshPropertySheet DelRefreshPropertySheet;
        public PropertySheetBase.delUpdateSpecialInstructionRung DelUpdateSpecialInstructionRung;
        /// <summary>
        /// The most recent operand list passed to any of the three symbol reference forwarders;
        /// each call replaces it.
        /// </summary>
        private List<OperandStruct> operandList;

        /// <summary>
        /// Constructor
        /// </summary>
        public LDRPropertySheetHandler()
        {

        }

        /// <summary>
        /// Returns the properties of selected active rung element
        /// </summary>
        /// <param name="element"></param>
        /// <param name="tagManagerProvider"></param>
        /// <param name="symbolTable"></param>
        /// <param name="ladder"></param>
        /// <param name="currentProgram"></param>
        /// <returns></returns>
        public LDRPropertyGridItem GetPropertiesOfSelectedInstruction(IRungElement element, ITagProvider tagManagerProvider, ISymbolTable symbolTable, ILadder ladder, IProgram currentProgram)
        {
            // The cursor ID drives both the PLC validity check and the editor choice; an
            // instruction that is not valid for the PLC returns null before any editor is built.
            int cursorType = 0;
            cursorType = GlobalFunctions.GetCursorIDFromCoilType(element.GetCoilType());
            if (!HelperFunctions.IsInstructionValidForPLC(cursorType))
            {
                return null;//Instruction Invalid for family
            }
            PropertySheetManager.PropertyClassess.LDRPropertySheetBase propertySheetEditor = null;
            // Each case picks the editor class for the cursor ID; some classes also receive the
            // ladder object, others only the element, tag provider, symbol table and program.
            // Callers must handle a null result both from the validity check and from the default
            // case.
            switch (cursorType)
            {
                // These IDs and 1267 below share the CommunicationInstruction editor.
                // LDRTextBoxWithButton sends the CommunicationSource rows of these same IDs to the
                // communication dialog.
                case 1194:
                case 1224:
                case 1225:
                case 1299:
                case 1300:
                    propertySheetEditor = new PropertySheetManager.PropertyClassess.CommunicationInstruction(element, tagManagerProvider, symbolTable, ladder, currentProgram);
                    break;


                case 1267:
                    propertySheetEditor = new PropertySheetManager.PropertyClassess.CommunicationInstruction(element, tagManagerProvider, symbolTable, ladder, currentProgram);
                    break;

                // SingleInputProperty; none of these IDs has a case in LDRTextBoxWithButton's
                // switch, so all their rows open the tag editor.
                case 1005:
                case 1006:
                case 1007:
                case 1008:
                case 1009:
                case 1010:
                case 1124:
                case 1125:
                case 1190:
                case 1191:
                case 1198:
                case 1200:
                case 1203:
                case 1204:
                case 1205:
                case 1206:
                case 1228:
                case 1229:
                case 1231:
                case 1233:
                case 1234:
                case 1235:
                case 1249:
                case 1250:
                case 1275:
                    propertySheetEditor = new PropertySheetManager.PropertyClassess.SingleInputProperty(element, tagManagerProvider, symbolTable, currentProgram);
                    break;

                // TwoInputPropertySheet; of these IDs, only 1301 has its own dialog handling in
                // LDRTextBoxWithButton, where its first tag row may open the special dialog.
                case 1011:
                case 1012:
                case 1013:
                case 1014:
                case 1015:
                case 1016:
                case 1017:
                case 1018:
                case 1019:
                case 1020:
                case 1021:
                case 1022:
                case 1023:
                case 1024:
                case 1025:
                case 1097:
                case 1169:
                case 1170:
                case 1192:
                case 1207:
                case 1209:
                case 1210:
                case 1215:
                case 1216:
                case 1217:
                case 1218:
                case 1219:
                case 1226:
                case 1230:
                case 1253:
                case 1254:
                case 1255:
                case 1256:
                case 1257:
                case 1258:
                case 1259:
                case 1260:
                case 1261:
                case 1262:
                case 1263:
                case 1264:
                case 1277:
                case 1278:
                case 1279:
                case 1280:
                case 1281:
                case 1282:
                case 1283:
                case 1284:
                case 1285:
                case 1286:
                case 1287:
                case 1288:
                case 1289:
                case 1290:
                case 1295:
                case 1296:
                case 1301:
                    propertySheetEditor = new PropertySheetManager.PropertyClassess.TwoInputPropertySheet(element, tagManagerProvider, symbolTable, currentProgram);
                    break;

                // 1241, 1242 and 1243 ask the PLC-type-dependent settings for a dialog style.
                // Either of the two named styles gives SpecialInstructionsPropertySheet, and any
                // other style gives TwoInputPropertySheet. LDRTextBoxWithButton routes these IDs
                // to the special dialog for non-tag rows whichever sheet is built.
                case 1241:
                    EnumPULSDialogBoxStyleTypes pulsDialogBoxType = PLCTypeDependentFunctionality.Instance.GetDialogBoxStyleForPULSInstruction();
                    if (pulsDialogBoxType == EnumPULSDialogBoxStyleTypes.A9RankedPulseDialog || pulsDialogBoxType == EnumPULSDialogBoxStyleTypes.ZenTellusPulseDialog)
                    {
                        propertySheetEditor = new PropertySheetManager.PropertyClassess.SpecialInstructionsPropertySheet(element, tagManagerProvider, symbolTable, currentProgram);
                    }
                    else
                    {
                        propertySheetEditor = new PropertySheetManager.PropertyClassess.TwoInputPropertySheet(element, tagManagerProvider, symbolTable, currentProgram);
                    }
                    break;

                case 1242:
                    EnumPWMDialogBoxStyleTypes pwmDialogBoxType = PLCTypeDependentFunctionality.Instance.GetDialogBoxStyleForPWMInstruction();
                    if (pwmDialogBoxType == EnumPWMDialogBoxStyleTypes.A9RankedPWMDialog || pwmDialogBoxType == EnumPWMDialogBoxStyleTypes.ZenTellusPWMDialog)
                    {
                        propertySheetEditor = new PropertySheetManager.PropertyClassess.SpecialInstructionsPropertySheet(element, tagManagerProvider, symbolTable, currentProgram);
                    }
                    else
                    {
                        propertySheetEditor = new PropertySheetManager.PropertyClassess.TwoInputPropertySheet(element, tagManagerProvider, symbolTable, currentProgram);
                    }
                    break;


                case 1243:
                    EnumRAMPDialogBoxStyleTypes rampDialogBoxType = PLCTypeDependentFunctionality.Instance.GetDialogBoxStyleForRAMPInstruction();
                    if (rampDialogBoxType == EnumRAMPDialogBoxStyleTypes.A9RankedRAMPDialog || rampDialogBoxType == EnumRAMPDialogBoxStyleTypes.ZenTellusRAMPDialog)
                    {
                        propertySheetEditor = new PropertySheetManager.PropertyClassess.SpecialInstructionsPropertySheet(element, tagManagerProvider, symbolTable, currentProgram);
                    }
                    else
                    {
                        propertySheetEditor = new PropertySheetManager.PropertyClassess.TwoInputPropertySheet(element, tagManagerProvider, symbolTable, currentProgram);
                    }
                    break;

                // 1600 always gets the special-instruction sheet, with no style check.
                case 1600:
                    propertySheetEditor = new PropertySheetManager.PropertyClassess.SpecialInstructionsPropertySheet(element, tagManagerProvider, symbolTable, currentProgram);
                    break;

                // ThreeInputPropertySheet, which also receives the ladder. Among these IDs,
                // LDRTextBoxWithButton routes the first tag row of 1297 and 1298 to the remote
                // host and email dialogs.
                case 1173:
                case 1175:
                case 1178:
                case 1179:
                case 1180:
                case 1181:
                case 1182:
                case 1183:
                case 1186:
                case 1187:
                case 1188:
                case 1189:
                case 1193:
                case 1195:
                case 1196:
                case 1197:
                case 1199:
                case 1208:
                case 1211:
                case 1212:
                case 1213:
                case 1214:
                case 1227:
                case 1237:
                case 1238:
                case 1265:
                case 1291:
                case 1292:
                case 1293:
                case 1297:
                case 1298:
                    propertySheetEditor = new PropertySheetManager.PropertyClassess.ThreeInputPropertySheet(element, tagManagerProvider, symbolTable, ladder, currentProgram);
                    break;

                // 1244 uses the same style check as 1241 to 1243, but falls back to
                // ThreeInputPropertySheet instead of the two-input sheet.
                case 1244:
                    EnumZRNDialogBoxStyleTypes zrnDialogBoxType = PLCTypeDependentFunctionality.Instance.GetDialogBoxStyleForZRNInstruction();
                    if (zrnDialogBoxType == EnumZRNDialogBoxStyleTypes.A9RankedZRNDialog || zrnDialogBoxType == EnumZRNDialogBoxStyleTypes.ZenTellusZRNDialog)
                    {
                        propertySheetEditor = new PropertySheetManager.PropertyClassess.SpecialInstructionsPropertySheet(element, tagManagerProvider, symbolTable, currentProgram);
                    }
                    else
                    {
                        propertySheetEditor = new PropertySheetManager.PropertyClassess.ThreeInputPropertySheet(element, tagManagerProvider, symbolTable, ladder, currentProgram);
                    }
                    break;

                // FourInputPropertySheet. For 1176 and 1177, LDRTextBoxWithButton opens the tag
                // editor only when the first child property is not read-only.
                case 1120:
                case 1123:
                case 1171:
                case 1172:
                case 1176:
                case 1177:
                case 1185:
                case 1201:
                case 1202:
                case 1222:
                case 1223:
                case 1245:
                case 1246:
                case 1247:
                case 1248:
                case 1294:
                    propertySheetEditor = new PropertySheetManager.PropertyClassess.FourInputPropertySheet(element, tagManagerProvider, symbolTable, currentProgram);
                    break;
                case 1239:
                case 1240:
                    propertySheetEditor = new PropertySheetManager.PropertyClassess.FiveInputPropertySheet(element, tagManagerProvider, symbolTable, ladder, currentProgram);
                    break;
                case 1236:
                    propertySheetEditor = new PropertySheetManager.PropertyClassess.XYFSIstruction(element, tagManagerProvider, symbolTable, currentProgram);
                    break;
                case 1251:
                case 1252:
                    propertySheetEditor = new PropertySheetManager.PropertyClassess.RunaStpaPropertySheet(element, tagManagerProvider, symbolTable, currentProgram);
                    break;
                // These six IDs share SpecialInstructionsPropertySheet without any style check.
                case 1269:
                case 1270:
                case 1271:
                case 1272:
                case 1273:
                case 1274:
                    propertySheetEditor = new PropertySheetManager.PropertyClassess.SpecialInstructionsPropertySheet(element, tagManagerProvider, symbolTable, currentProgram);
                    break;
                case 1174:
                case 1221:
                    propertySheetEditor = new PropertySheetManager.PropertyClassess.NSET(element, tagManagerProvider, symbolTable, currentProgram);
                    break;
                case 1302:
                case 1303:
                    propertySheetEditor = new PropertySheetManager.PropertyClassess.LoggingPropertySheet(element, tagManagerProvider, symbolTable, ladder, currentProgram);
                    break;
                case 1268:
                    propertySheetEditor = new PropertySheetManager.PropertyClassess.CWRDCWWTPropertySheet(element, tagManagerProvider, symbolTable, ladder, currentProgram);
                    break;
                case 1306:
                    propertySheetEditor = new PropertySheetManager.PropertyClassess.ARAMPPropertySheetBase(element, tagManagerProvider, symbolTable, ladder, currentProgram);
                    break;
                // 1403 and 1409 share one sheet class and 1410 gets PIDDPropertySheet, while
                // LDRTextBoxWithButton handles all three the same way.
                case 1403:
                case 1409:
                    propertySheetEditor = new PropertySheetManager.PropertyClassess.PIDFT1ATouchPropertySheet(element, tagManagerProvider, symbolTable, ladder, currentProgram);
                    break;
                case 1304:
                case 1305:
                    propertySheetEditor = new PropertySheetManager.PropertyClassess.FourInput.TimerInstructionPropertySheet(element, tagManagerProvider, symbolTable, currentProgram);
                    break;
                case 1307:
                    propertySheetEditor = new PropertySheetManager.PropertyClassess.MSGPropertySheetBase(element, tagManagerProvider, symbolTable, ladder, currentProgram);
                    break;

                case 1404:
                    propertySheetEditor = new PropertySheetManager.PropertyClassess.ScalePropertySheetBase(element, tagManagerProvider, symbolTable, ladder, currentProgram);
                    break;
                case 1405:
                    propertySheetEditor = new PropertySheetManager.PropertyClassess.FLWAPropertySheetBase(element, tagManagerProvider, symbolTable, ladder, currentProgram);
                    break;
                case 1406:
                    propertySheetEditor = new PropertySheetManager.PropertyClassess.FLWPPropertySheetBase(element, tagManagerProvider, symbolTable, ladder, currentProgram);
                    break;
                case 1407:
                    propertySheetEditor = new PropertySheetManager.PropertyClassess.ABSPropertSheet(element, tagManagerProvider, symbolTable, currentProgram);
                    break;
                case 1408:
                    propertySheetEditor = new PropertySheetManager.PropertyClassess.JOGControlPropertSheet(element, tagManagerProvider, symbolTable, currentProgram);
                    break;
                case 1500:
                    propertySheetEditor = new PropertySheetManager.PropertyClassess.UmacroPropertySheet(element, tagManagerProvider, symbolTable, ladder, currentProgram);
                    break;
                case 1410:

                    propertySheetEditor = new PropertySheetManager.PropertyClassess.PIDDPropertySheet(element, tagManagerProvider, symbolTable, ladder, currentProgram);
                    break;
                case 1411:
                     propertySheetEditor = new PropertySheetManager.PropertyClassess.MOVCPropertySheet(element, tagManagerProvider, symbolTable, ladder, currentProgram);
                    break;
                // Any cursor ID without a case yields null, even when it passed the validity check
                // above.
                default:
                    return null;
            }

            // Every editor built here gets its own set of handlers pointing at this instance, so
            // all editors report to the same owner delegates and events.
            propertySheetEditor.GetSymbolRef += new PropertySheetBase.getSymbolReferences(this.SymbolRef);
            propertySheetEditor.GetSymbolRefMacroInstruct += new PropertySheetBase.getSymbolRefMacroInstruction(this.SymbolRefMacroInstruct);
            propertySheetEditor.GetSymbolRefConfigurationInstruction += new PropertySheetBase.getSymbolRefConfigurationInstruction(this.SymbolRefConfigurationInstruction);
            propertySheetEditor.DelRefreshPropertySheet += new PropertySheetBase.delRefreshPropertySheet(this.RefreshPropertySheet);
            propertySheetEditor.AfterPropertyUpdationCompleted += new EventHandler(propertySheetEditor_AfterPropertyUpdationCompleted);
            propertySheetEditor.DelUpdateSpecialInstructionRung += new PropertySheetBase.delUpdateSpecialInstructionRung(this.UpdateSpecialInstructionRung);
            propertySheetEditor.UpdateRungElementForPropertySheet += new EventHandler(propertyCollection_UpdateRungElementForPropertySheet);
            // Initialization runs after all handlers are attached, so any callback it raises is
            // already forwarded to the owner.
            propertySheetEditor.InitializeDisplayProperties();
            // Returns the editor's PropertyInfo as the grid item; the cast throws
            // InvalidCastException if it is not an LDRPropertyGridItem. Example: cursor ID 1302
            // returns the grid item of a LoggingPropertySheet.
            return (LDRPropertyGridItem)propertySheetEditor.PropertyInfo;
        }
        /// <summary>
        /// propertyCollection_UpdateRungElementForPropertySheet is used to update the reference to categories
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void propertyCollection_UpdateRungElementForPropertySheet(object sender, EventArgs e)
        {
            // Re-raises the event to the owner with the same sender and arguments; with no
            // subscriber this throws NullReferenceException.
            UpdateRungElementForPropertySheet(sender, e);
        }

        /// <summary>
        /// AfterPropertyUpdationCompleted is called after Property Updation complete
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void propertySheetEditor_AfterPropertyUpdationCompleted(object sender, EventArgs e)
        {
            AfterPropertyUpdationCompleted(sender, e);
        }
        /// <summary>
        /// SymbolRef -symbol reference sent to ladder for read/write/both
        /// </summary>
        /// <param name="symbolReference"></param>
        /// <param name="instructionId"></param>
        /// <param name="dataType"></param>
        public void SymbolRef(List<OperandStruct> symbolReference, int instructionId, EnumDataTypes dataType)
        {
            // The reference is stored before forwarding, so operandList is the same list instance
            // the owner receives.
            operandList = symbolReference;
            GetSymbolReference(symbolReference, instructionId, dataType);
        }

        /// <summary>
        /// Follows the same pattern as SymbolRef: the list replaces operandList, and the call is
        /// forwarded with the communication data array passed through unchanged.
        /// </summary>
        public void SymbolRefMacroInstruct(List<OperandStruct> symbolReference, int instructionId, string[] CommuncationData)
        {
            operandList = symbolReference;
            GetSymbolRefMacroInstruction(symbolReference, instructionId, CommuncationData);
        }
        public void SymbolRefConfigurationInstruction(List<OperandStruct> symbolReference, int instructionId, IRungElementConfiguration configurationData)
        {
            operandList = symbolReference;
            GetSymbolRefConfigurationInstruction(symbolReference, instructionId, configurationData);
        }
        /// <summary>
        /// RefreshPropertySheet to refresh the propertysheet
        /// </summary>
        public void RefreshPropertySheet()
        {
            // Forwards to the owner's refresh delegate, which must be assigned before any editor
            // asks for a refresh.
            DelRefreshPropertySheet();
        }

        /// <summary>
        /// UpdateSpecialInstructionRung for restrore the unsaved changes
        /// </summary>
        /// <returns></returns>
        public int UpdateSpecialInstructionRung(int coilId, params int[] settingTap)
        {
            // settingTap gathers any extra integers, and the call is passed on with the same
            // array; the owner's integer result is returned to the caller. Example: a call with
            // (2024, 1) forwards coilId 2024 and an array holding 1, while a call with (10012)
            // forwards an empty array.
            return DelUpdateSpecialInstructionRung(coilId, settingTap);
        }
    }
}
