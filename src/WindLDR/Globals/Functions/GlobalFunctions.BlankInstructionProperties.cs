/*
 * Builds the initial operand list for an instruction identified by a numeric id. Each recognised
 * id appends a fixed sequence of OperandStruct entries to the caller's list: default-constructed
 * ones, or typed ones carrying preset text. Some cases vary the count or the presets by reading
 * the static PLCType and CurrentPLC, or the dialog box style reported by the
 * PLCTypeDependentFunctionality singleton. A few cases also overwrite the caller's data type
 * through the ref parameter. The method returns whether the id was recognised; unrecognised ids
 * leave both the list and the data type exactly as passed in.
 */
using System;
using System.Collections.Generic;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;

namespace WindLDR.Globals.Functions
{
    public partial class GlobalFunctions
    {
		/// <summary>
		/// Entries are appended after whatever the list already holds, so positions match the
		/// layouts described below only when the caller passes an empty list. a_sDataType is
		/// written only by cases 1198 and 1239, so every other id returns the caller's value
		/// unchanged. Any matched id calls Add on symbolRefSource, so a null list throws there,
		/// while an unmatched id never touches it.
		/// </summary>
		public static bool GetBlankPropertiesForInstruction(int instructionId, ref List<OperandStruct> symbolRefSource, ref EnumDataTypes a_sDataType)
		{
			// Stays false when no case matches, and that false is the only signal the caller gets
			// that nothing was appended.
			bool bRetValue = false;

			// The default resource manager is read on every call, but only cases 1193 and 1227 use
			// it, to look up display text by resource key for their first operand.
			XMLResourceManager oResourceManager = XMLResourceManager.Default;

			switch (instructionId)
			{
				// Layout for this group is two default operands at indexes 0 and 1, with no typed
				// field and no preset text.
				case 1190:
				case 1191:
				case 1200:
				case 1228:
				case 1229:
				case 1233:
				case 1234:
				case 1235:
				case 1249:

					symbolRefSource.Add(new OperandStruct());
					symbolRefSource.Add(new OperandStruct());

					bRetValue = true;
					break;

				// Layout for this group is a single default operand, so the list grows by exactly
				// one entry.
				case 1005:
				case 1006:
				case 1007:
				case 1008:
				case 1009:
				case 1010:
				case 1231:

					symbolRefSource.Add(new OperandStruct());

					bRetValue = true;
					break;

				// Layout for this group is index 0 default and index 1 an AllocationNumberType
				// operand with empty text, giving two entries in total.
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
				case 1219:
				case 1230:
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
				case 1269:
				case 1270:
				case 1271:
				case 1272:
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

					symbolRefSource.Add(new OperandStruct());
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));

					bRetValue = true;
					break;

				// Same two default operands as the first group, but this id also forces the data
				// type to Integer, overwriting whatever the caller passed.
				case 1198:

					symbolRefSource.Add(new OperandStruct());
					symbolRefSource.Add(new OperandStruct());

					a_sDataType = EnumDataTypes.Integer;
					bRetValue = true;
					break;

				// Two default operands followed by an empty ConstantType operand at index 2,
				// giving three entries.
				case 1203:
				case 1204:
				case 1205:
				case 1206:

					symbolRefSource.Add(new OperandStruct());
					symbolRefSource.Add(new OperandStruct());
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConstantType, false, string.Empty));

					bRetValue = true;
					break;

				// The preset "0" on the first ConstantType operand means these ids start with a
				// filled-in value, not a blank one. The second operand is default.
				case 1124:
				case 1125:
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConstantType, false, "0"));
					symbolRefSource.Add(new OperandStruct());

					bRetValue = true;
					break;

				// The only entry is a ConstantType operand preset to "1", so the list grows by
				// one.
				case 1250:
				case 1275:
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConstantType, false, "1"));
					bRetValue = true;
					break;

				// Four default operands with no typed fields.
				case 1267:
					symbolRefSource.Add(new OperandStruct());
					symbolRefSource.Add(new OperandStruct());
					symbolRefSource.Add(new OperandStruct());
					symbolRefSource.Add(new OperandStruct());

					bRetValue = true;
					break;

				// The ConstantType operand comes first with empty text, and three default operands
				// follow at indexes 1 to 3.
				case 1224:
				case 1225:
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConstantType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct());
					symbolRefSource.Add(new OperandStruct());
					symbolRefSource.Add(new OperandStruct());

					bRetValue = true;
					break;

				// Same four-entry shape as the case above, except that index 0 is an empty
				// ConnectionType operand instead of a ConstantType one.
				case 1299:
				case 1300:
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConnectionType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct());
					symbolRefSource.Add(new OperandStruct());
					symbolRefSource.Add(new OperandStruct());

					bRetValue = true;
					break;

				// Four fixed entries come first: WordWrite "WRITE", two empty AllocationNumberType
				// operands and ConstantType "1". The tail then depends on the PLC family.
				case 1251:
				case 1252:
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.WordWrite, false, "WRITE"));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConstantType, false, "1"));
					// When IsFC6A holds, the tail is "1", "0", "1" for seven entries in all;
					// otherwise it is "0", "1" for six. The trailing constants therefore sit at
					// different indexes per family. For example, the "0" is at index 5 on FC6A and
					// index 4 elsewhere.
					if (IsFC6A(PLCType))
					{
						symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConstantType, false, "1"));
						symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConstantType, false, "0"));
						symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConstantType, false, "1"));
					}
					else
					{
						symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConstantType, false, "0"));
						symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConstantType, false, "1"));
					}
					bRetValue = true;
					break;

				// Both ids share the five trailing default operands added after the branch, so
				// each ends with six entries. Only the first entry and the data type differ
				// between them.
				case 1239:
				case 1240:
					// Needed because 1239 and 1240 fall into the same case label but differ in
					// their first operand.
					if (instructionId == 1239)
					{
						// For the four listed FC5A types or any type accepted by IsFC6A, the first
						// operand is a ModuleType preset to Constant.ZeroTo4095 and the data type
						// becomes Integer. Every other PLC type gets an empty ModuleType and
						// NoDataType.
						if ((PLCType == EnumPLCTypes.FC5A_C24R2)
							|| (PLCType == EnumPLCTypes.FC5A_D16R)
							|| (PLCType == EnumPLCTypes.FC5A_D32)
							|| (PLCType == EnumPLCTypes.FC5A_D12)
							|| IsFC6A(PLCType))
						{
							a_sDataType = EnumDataTypes.Integer;
							symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ModuleType, false, Globals.Constants.Constant.ZeroTo4095));
						}
						else
						{
							a_sDataType = EnumDataTypes.NoDataType;
							symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ModuleType, false, string.Empty));
						}
					}
					else
					{
						// For 1240 the first entry is a plain default operand, and a_sDataType is
						// not touched at all.
						symbolRefSource.Add(new OperandStruct());
					}

					symbolRefSource.Add(new OperandStruct());
					symbolRefSource.Add(new OperandStruct());
					symbolRefSource.Add(new OperandStruct());
					symbolRefSource.Add(new OperandStruct());
					symbolRefSource.Add(new OperandStruct());

					bRetValue = true;
					break;

				// Four entries: a default operand, ConstantType "0", an empty
				// AllocationNumberType, and a DataType whose preset is the literal text shown,
				// embedded spaces included.
				case 1194:

					symbolRefSource.Add(new OperandStruct());
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConstantType, false, "0"));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.DataType, false, "L    L"));

					bRetValue = true;
					break;

				// Two entries: a ConnectionType operand preset to "S1", then a default operand.
				case 1301:
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConnectionType, false, "S1"));
					symbolRefSource.Add(new OperandStruct());

					bRetValue = true;
					break;

				// Five entries: a default operand, an empty StringType at index 1, then three
				// empty AllocationNumberType operands at indexes 2 to 4.
				case 1302:
				case 1303:
					symbolRefSource.Add(new OperandStruct());
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.StringType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));

					bRetValue = true;
					break;

				// The first operand's text is the fixed literal "BCD4". Case 1227 instead builds
				// its text from the resource string for IDS_BCD plus "4". The two presets match
				// only when that resource returns "BCD".
				case 1226:

					symbolRefSource.Add (new OperandStruct(EnumOperandFieldType.BCD, false, "BCD4"));
					symbolRefSource.Add (new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add (new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add (new OperandStruct (EnumOperandFieldType.DataType, false, "L    L"));

					bRetValue = true;
					break;

				// Four entries for every id in this group: a default operand followed by three
				// empty AllocationNumberType operands.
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
				case 1195:
				case 1196:
				case 1197:
				case 1199:
				case 1208:
				case 1211:
				case 1212:
				case 1213:
				case 1214:
				case 1265:
				case 1291:

					symbolRefSource.Add(new OperandStruct());
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add (new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add (new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));

					bRetValue = true;
					break;

				// The first operand's preset is whatever the resource manager returns for IDS_ADD,
				// so the text follows the loaded resources rather than a literal. Three empty
				// AllocationNumberType operands follow.
				case 1193:
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.Add, false, oResourceManager.GetMLString("IDS_ADD")));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));

					bRetValue = true;
					break;

				// Same four-entry shape as case 1193, but the first operand is a BCD field whose
				// text is the resource value with "4" appended.
				case 1227:
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.BCD, false, oResourceManager.GetMLString("IDS_BCD") + "4"));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));

					bRetValue = true;
					break;

                // The entry count depends on the reported style. FT1AStyle or FC6AStyle gives five
                // ConnectionType operands, the first preset to "1". Any other style gives four
                // entries: DataType "1" plus three empty AllocationNumberType operands.
                case 1244:
                    // The style is fetched from the singleton on each call rather than cached
                    // here, so two calls can yield different layouts if the style it reports
                    // changes in between.
                    EnumZRNDialogBoxStyleTypes zrnDialogBoxStyle = PLCTypeDependentFunctionality.Instance.GetDialogBoxStyleForZRNInstruction();
                    if (zrnDialogBoxStyle == EnumZRNDialogBoxStyleTypes.FT1AStyle || zrnDialogBoxStyle == EnumZRNDialogBoxStyleTypes.FC6AStyle)
                    {
                        symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConnectionType, false, "1"));
                        symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConnectionType, false, string.Empty));
                        symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConnectionType, false, string.Empty));
                        symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConnectionType, false, string.Empty));
                        symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConnectionType, false, string.Empty));
                    }
                    else
                    {
                        symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.DataType, false, "1"));
                        symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
                        symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
                        symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
                    }
                    bRetValue = true;
                    break;

                // FC6AStyle or FT1AStyle gives four ConnectionType operands with "1" first. Any
                // other style gives three entries, whose first is an AllocationNumberType preset
                // to "1" instead of a ConnectionType. Code reading index 0 must allow for either
                // field type.
                case 1241:
                    EnumPULSDialogBoxStyleTypes plsDialogBoxStyle = PLCTypeDependentFunctionality.Instance.GetDialogBoxStyleForPULSInstruction();

                    if (plsDialogBoxStyle == EnumPULSDialogBoxStyleTypes.FC6AStyle || plsDialogBoxStyle == EnumPULSDialogBoxStyleTypes.FT1AStyle)
                    {
                        symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConnectionType, false, "1"));
                        symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConnectionType, false, string.Empty));
                        symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConnectionType, false, string.Empty));
                        symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConnectionType, false, string.Empty));
                    }
                    else
                    {
                        symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, "1"));
                        symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConnectionType, false, string.Empty));
                        symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConnectionType, false, string.Empty));
                    }
                    bRetValue = true;
                    break;

                // Same four-versus-three layout as the case above, driven by the style returned
                // for PWM instead of PULS.
                case 1242:
                    EnumPWMDialogBoxStyleTypes pwmDialogBoxStyle = PLCTypeDependentFunctionality.Instance.GetDialogBoxStyleForPWMInstruction();
                    if (pwmDialogBoxStyle == EnumPWMDialogBoxStyleTypes.FC6AStyle || pwmDialogBoxStyle == EnumPWMDialogBoxStyleTypes.FT1AStyle)
                    {
                        symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConnectionType, false, "1"));
                        symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConnectionType, false, string.Empty));
                        symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConnectionType, false, string.Empty));
                        symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConnectionType, false, string.Empty));
                    }
                    else
                    {
                        symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, "1"));
                        symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConnectionType, false, string.Empty));
                        symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConnectionType, false, string.Empty));
                    }
                    bRetValue = true;
                    break;

                // Same four-versus-three layout again, driven by the RAMP style. The order of the
                // two style comparisons differs from the PWM case, but the result is the same.
                case 1243:
                    EnumRAMPDialogBoxStyleTypes rampDialogBoxStyle = PLCTypeDependentFunctionality.Instance.GetDialogBoxStyleForRAMPInstruction();
                    if (rampDialogBoxStyle == EnumRAMPDialogBoxStyleTypes.FT1AStyle || rampDialogBoxStyle == EnumRAMPDialogBoxStyleTypes.FC6AStyle)
                    {
                        symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConnectionType, false, "1"));
                        symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConnectionType, false, string.Empty));
                        symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConnectionType, false, string.Empty));
                        symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConnectionType, false, string.Empty));
                    }
                    else
                    {
                        symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, "1"));
                        symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConnectionType, false, string.Empty));
                        symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConnectionType, false, string.Empty));
                    }
                    bRetValue = true;
                    break;

				// Four entries: a DataType operand preset to the text "12", then three empty
				// AllocationNumberType operands.
				case 1600:

					symbolRefSource.Add(new OperandStruct (EnumOperandFieldType.DataType, false, "12"));
					symbolRefSource.Add (new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));

					bRetValue = true;
					break;

				// The first entry is an EmptyField that still carries the preset "0", followed by
				// three empty AllocationNumberType operands.
				case 1292:
				case 1293:
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.EmptyField, false, "0"));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));

					bRetValue = true;
					break;

				// Four entries: an empty EmptyField, an empty ConstantType, then two empty
				// AllocationNumberType operands.
				case 1237:
				case 1238:
				case 1297:
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.EmptyField, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConstantType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));

					bRetValue = true;
					break;

				// Same four-entry shape as the group above, except that on types accepted by
				// IsFC6ABook the first entry becomes a ConstantType preset to "CPU" instead of an
				// empty EmptyField.
				case 1298:
					if (IsFC6ABook(PLCType))
					{
						symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConstantType, false, "CPU"));
					}
					else
					{
						symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.EmptyField, false, string.Empty));
					}
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConstantType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));

					bRetValue = true;
					break;

				// 1174 yields three entries (a default operand plus two AllocationNumberType
				// operands), while 1221 yields two. The final AllocationNumberType is therefore at
				// index 2 for 1174 and index 1 for 1221.
				case 1174:
				case 1221:
					symbolRefSource.Add(new OperandStruct());
					if (instructionId == 1174)
					{
						symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					}

					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));

					bRetValue = true;
					break;

				// Five entries: a DataType preset to "ON", then four empty AllocationNumberType
				// operands.
				case 1223:
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.DataType, false, "ON"));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));

					bRetValue = true;
					break;

				// Same five-entry shape as case 1223, with the DataType preset to "0" instead of
				// "ON".
				case 1222:
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.DataType, false, "0"));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));

					bRetValue = true;
					break;

				// Five entries for each id in this group: a default operand followed by four empty
				// AllocationNumberType operands.
				case 1120:
				case 1185:
				case 1245:
				case 1246:
				case 1247:
				case 1248:
				case 1294:
					symbolRefSource.Add(new OperandStruct());
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));

					bRetValue = true;
					break;

				// The trailing ConstantType operand is always added last, so its index moves with
				// the capability check. It sits at index 4 when the singleton reports support for
				// the extra operands, and at index 2 otherwise.
				case 1201:
				case 1202:
					symbolRefSource.Add(new OperandStruct());
					symbolRefSource.Add(new OperandStruct (EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					// When this returns true, two more empty AllocationNumberType operands are
					// inserted before the constant, growing the list from three entries to five.
					if (WindLDR.Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsS2_NB_BitsOperandForSFTandSFTR())
					{
						symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
						symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					}
					symbolRefSource.Add(new OperandStruct (EnumOperandFieldType.ConstantType, false, string.Empty));

					bRetValue = true;
					break;

				// Five entries: ConstantType "0", two empty ConstantType operands, then two empty
				// AllocationNumberType operands.
				case 1123:
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConstantType, false, "0"));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConstantType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConstantType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct (EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct (EnumOperandFieldType.AllocationNumberType, false, string.Empty));

					bRetValue = true;
					break;

				// A default operand and four empty AllocationNumberType operands are always added.
				// A RepeatCountType is appended unless CurrentPLC equals "OpenNet", giving six
				// entries in that case and five for "OpenNet".
				case 1171:
				case 1172:
				case 1176:
				case 1177:
					symbolRefSource.Add(new OperandStruct());
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct (EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct (EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct (EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					// Equals is called on CurrentPLC itself, so CurrentPLC must be non-null when
					// any of these four ids is requested.
					if (!CurrentPLC.Equals("OpenNet"))
					{
						symbolRefSource.Add(new OperandStruct (EnumOperandFieldType.RepeatCountType, false, string.Empty));
					}

					bRetValue = true;
					break;

				// Seven entries in every case. Only the first entry's SOT preset differs: "2" on
				// FC5A_D12 and "1" on every other type.
				case 1268:

					if (PLCType == EnumPLCTypes.FC5A_D12)
					{
						symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.SOT, false, "2"));
					}
					else
					{
						symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.SOT, false, "1"));
					}
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					// After SOT and an empty allocation number come a WordRead field, two
					// ConstantType operands preset to "1", and two more empty AllocationNumberType
					// operands.
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.WordRead, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConstantType, false, "1"));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConstantType, false, "1"));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));

					bRetValue = true;
					break;

				// 1217 starts with a ConstantType "1" and 1218 with an EmptyField "1". Both then
				// add two empty AllocationNumberType operands, for three entries each.
				case 1217:
				case 1218:
					if (instructionId == 1217)
					{
						symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConstantType, false, "1"));
					}
					else
					{
						symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.EmptyField, false, "1"));
					}

					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));

					// Returning here skips bRetValue but gives the same true result as the break
					// pattern used by the other cases.
					return true;

				// A default operand and four ModuleType operands preset to the literal text shown
				// give five entries.
				case 1274:
					symbolRefSource.Add(new OperandStruct());
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ModuleType, false, "L03A1"));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ModuleType, false, "L03A1"));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ModuleType, false, "L03A1"));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ModuleType, false, "L03A1"));
					// Three more identical ModuleType presets are added unless the type is an FC4A
					// or FC5A brick. That gives eight entries on other types and five on bricks.
					if (!IsFC4ABrick(PLCType) && !IsFC5ABrick(PLCType))
					{
						symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ModuleType, false, "L03A1"));
						symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ModuleType, false, "L03A1"));
						symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ModuleType, false, "L03A1"));
					}

					bRetValue = true;
					break;

				// Four entries: a default operand followed by three empty AllocationNumberType
				// operands, matching the group at case 1173.
				case 1273:
					symbolRefSource.Add(new OperandStruct());
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct (EnumOperandFieldType.AllocationNumberType, false, string.Empty));

					bRetValue = true;
					break;

				// Five entries: a default operand followed by four empty AllocationNumberType
				// operands.
				case 1403:
					symbolRefSource.Add(new OperandStruct());
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct (EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct (EnumOperandFieldType.AllocationNumberType, false, string.Empty));

					bRetValue = true;
					break;

				// Six entries: a default operand, an empty ConstantType, an empty
				// AllocationNumberType, then three empty ConstantType operands at indexes 3 to 5.
				case 1236:
					symbolRefSource.Add(new OperandStruct());
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConstantType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct (EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct (EnumOperandFieldType.ConstantType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct (EnumOperandFieldType.ConstantType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct (EnumOperandFieldType.ConstantType, false, string.Empty));

					bRetValue = true;
					break;

				// Three entries: a DataType preset to "WTOW", then two empty AllocationNumberType
				// operands.
				case 1253:
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.DataType, false, "WTOW"));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));

					bRetValue = true;
					break;

				// Five entries, with ConstantType "1" at index 3 between empty
				// AllocationNumberType operands at indexes 1, 2 and 4.
				case 1304:
				case 1305:
					symbolRefSource.Add(new OperandStruct());
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConstantType, false, "1"));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));

					bRetValue = true;
					break;

				// AllocationNumber is set on the local operand before it is passed to Add, so the
				// entry in the list carries "1". The five following entries are empty
				// AllocationNumberType operands, for six in total.
				case 1306:
					OperandStruct firstOperand = new OperandStruct();
					firstOperand.AllocationNumber = "1";
					symbolRefSource.Add(firstOperand);
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));

					bRetValue = true;
					break;

				// Two entries: an empty AllocationNumberType operand first, then a ConstantType
				// preset to "0".
				case 1307:
					symbolRefSource.Add(new OperandStruct (EnumOperandFieldType.AllocationNumberType,false,string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConstantType, false, "0"));

					bRetValue = true;
					break;

				// Six entries: a default operand followed by five empty AllocationNumberType
				// operands.
				case 1404:
					symbolRefSource.Add(new OperandStruct());
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));

					bRetValue = true;
					break;

				// Identical six-entry layout to case 1404.
				case 1405:
					symbolRefSource.Add(new OperandStruct());
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));

					bRetValue = true;
					break;

				// Nine entries: a default operand followed by eight empty AllocationNumberType
				// operands, the longest layout built here.
				case 1410:
					symbolRefSource.Add(new OperandStruct());
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));

					bRetValue = true;
					break;

				// Six entries, the same layout as cases 1404 and 1405.
				case 1406:
					symbolRefSource.Add(new OperandStruct());
					symbolRefSource.Add(new OperandStruct (EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct (EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct (EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct (EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct (EnumOperandFieldType.AllocationNumberType, false, string.Empty));

					bRetValue = true;
					break;

				// Two entries, both AllocationNumberType, with the first preset to "1" and the
				// second empty.
				case 1407:
					symbolRefSource.Add(new OperandStruct (EnumOperandFieldType.AllocationNumberType, false, "1"));
					symbolRefSource.Add(new OperandStruct (EnumOperandFieldType.AllocationNumberType, false, string.Empty));

					bRetValue = true;
					break;

				// Five entries: an EmptyField carrying "1", then four empty AllocationNumberType
				// operands.
				case 1408:
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.EmptyField, false, "1"));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, string.Empty));

					bRetValue = true;
					break;

				// Five entries: a default operand followed by four empty AllocationNumberType
				// operands.
				case 1409:
					symbolRefSource.Add(new OperandStruct());
					symbolRefSource.Add(new OperandStruct (EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct (EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct (EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct (EnumOperandFieldType.AllocationNumberType, false, string.Empty));

					bRetValue = true;
					break;

				// Three entries: a default operand and two empty AllocationNumberType operands.
				case 1500:
					symbolRefSource.Add(new OperandStruct());
					symbolRefSource.Add(new OperandStruct (EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct (EnumOperandFieldType.AllocationNumberType, false, string.Empty));

					bRetValue = true;
					break;

				// Four entries, with empty StringType operands at indexes 1 and 3 around an empty
				// AllocationNumberType at index 2.
				case 1411:
					symbolRefSource.Add(new OperandStruct());
					symbolRefSource.Add(new OperandStruct (EnumOperandFieldType.StringType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct (EnumOperandFieldType.AllocationNumberType, false, string.Empty));
					symbolRefSource.Add(new OperandStruct (EnumOperandFieldType.StringType, false, string.Empty));

					bRetValue = true;
					break;

			}

			// Reached by every id except 1217 and 1218, which return early. The value is true for
			// any case that appended operands and false when no case matched.
			return bRetValue;
		}
	}
}
