/*
 * Turns the operand slot an expanded property asks for into display text taken from the rung
 * element shown in the property grid. The first GetAllocationNumber picks an operand index from
 * the cursor ID of the element's coil type. It then reads that operand's allocation number, swaps
 * in a symbol-table tag name where one exists, and blanks most values that begin with "U". The
 * second overload serves named properties: "Digits" takes a three-character prefix of operand 0,
 * and "Point_" properties join a pair of operands. Both overloads reach the element and symbol
 * table by casting PropertyInfo to LDRPropertyGridItem.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using WindLDR.GlobalPropertySheetManager.PropertyClassess;
using WindLDR.Globals.Functions;
using PropertySheetManager.GirdProperties;
using WindLDR.DataClasses;

namespace PropertySheetManager.PropertyClassess
{
    [System.ComponentModel.TypeConverter(typeof(WindLDR.GlobalPropertySheetManager.Control.HelperClassess.LDRExpandedPropertyConverter))]
    class LDRExpandedProperty : ExpandedProperty
    {
        /// <summary>
        /// All state comes from the base class. Every method here casts PropertyInfo to
        /// LDRPropertyGridItem, so a grid item of any other type throws InvalidCastException on
        /// first use.
        /// </summary>
        public LDRExpandedProperty(PropertyGridItem propertyInfo) : base(propertyInfo) { }

        /// <summary>
        /// Gets the allocation number of the property
        /// </summary>
        /// <param name="operandNumber">operand number of the clocked instruction</param>
        /// <returns></returns>
        public override String GetAllocationNumber(int operandNumber)
        {
            // Stays empty only when no branch assigns it, which happens for cursor 1268 with a
            // slot outside 0 to 3.
            string value = String.Empty;
            //Return back to the calling function if its OtherInstructionSelection
            if(operandNumber == -1)
            {
                return String.Empty;
            }
            // The cursor ID is the only thing that chooses the branch below, and so the rule for
            // mapping the zero-based slot to an operand index.
            int cursorID = GlobalFunctions.GetCursorIDFromCoilType(((LDRPropertyGridItem)PropertyInfo).RungElement.GetCoilType());
            switch (cursorID)
            {
                // In this group the slot is ignored and operand 1 is always read.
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
                case 1233:
                case 1249:
                    value = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(1).AllocationNumber;
                    break;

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
                    // Slot 0 reads operand 0 and every other slot reads operand 1; slot 3, for
                    // example, still yields operand 1.
                    if(operandNumber == 0)
                    {
                        value = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(0).AllocationNumber;
                    }
                    else
                    {
                        value = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(1).AllocationNumber;
                    }
                    break;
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
                case 1295:
                case 1296:
                    // Same two-way split shifted by one: slot 0 reads operand 1 and any other slot
                    // reads operand 2.
                    if (operandNumber == 0)
                    {
                        value = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(1).AllocationNumber;
                    }
                    else
                    {
                        value = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(2).AllocationNumber;
                    }
                    break;
                case 1241:
                case 1242:
                case 1243:
                case 1244:
                    // Slot n reads operand n+1, so slot 0 gives operand 1 and slot 2 gives operand
                    // 3. The many case groups below that use this same expression behave
                    // identically. The index is not range-checked here, so a slot beyond the
                    // element's operands gets whatever GetOperand does for that index.
                    value = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(operandNumber + 1).AllocationNumber;
                    break;
                case 1600:
                    value = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(operandNumber + 1).AllocationNumber;
                    break;
                case 1194:
                case 1224:
                case 1225:
                case 1267:
                case 1299:
                case 1300:
                    // Shifted by two: slot 0 reads operand 2 and any other slot reads operand 3.
                    if(operandNumber == 0)
                    {
                        value = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(2).AllocationNumber;
                    }
                    else
                    {
                        value = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(3).AllocationNumber;
                    }
                    break;
                case 1251:
                case 1252:
                    value = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(operandNumber + 1).AllocationNumber;
                    break;
                case 1239:
                case 1240:
                    value = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(operandNumber + 1).AllocationNumber;
                    break;
                case 1174:
                case 1221:
                    value = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(operandNumber + 1).AllocationNumber;
                    break;
                case 1236:
                    value = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(operandNumber + 1).AllocationNumber;
                    break;
                case 1403:
                case 1409:
                    value = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(operandNumber + 1).AllocationNumber;
                    break;
                case 1410:
                    value = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(operandNumber + 1).AllocationNumber;
                    break;
                case 1411:
                    value = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(operandNumber + 1).AllocationNumber;
                    break;
                case 1404:
                    value = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(operandNumber + 1).AllocationNumber;
                    break;
                case 1405:
                    value = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(operandNumber + 1).AllocationNumber;
                    break;
                case 1226:
                    value = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(operandNumber + 1).AllocationNumber;
                    break;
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
                case 1301:
                case 1302:
                case 1303:
                    value = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(operandNumber + 1).AllocationNumber;
                    break;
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
                    value = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(operandNumber + 1).AllocationNumber;
                    break;
                case 1217:
                case 1218:
                    value = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(operandNumber + 1).AllocationNumber;
                    break;
                case 1269:
                case 1270:
                case 1271:
                case 1272:
                    value = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(operandNumber + 1).AllocationNumber;
                    break;
                    
                // The mapping here is not linear: slot 0 reads operand 2, slot 1 reads operand 1,
                // slot 2 reads operand 5 and slot 3 reads operand 6. Operands 3 and 4 are never
                // reached, and any other slot leaves value empty.
                case 1268:
                    if(operandNumber == 0)
                    {
                        value = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(2).AllocationNumber;
                    }
                    if(operandNumber == 1)
                    {
                        value = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(1).AllocationNumber;
                    }
                    if(operandNumber == 2)
                    {
                        value = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(5).AllocationNumber;
                    }
                    if(operandNumber == 3)
                    {
                        value = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(6).AllocationNumber;
                    }
                    break;
                case 1304:
                case 1305:
                    // Slot 2 is moved to 3 before the +1 shift, so slots 0 to 3 read operands 1,
                    // 2, 4 and 4. Operand 3 is never read for these cursors.
                    if(operandNumber == 2)
                    {
                        operandNumber = 3;
                    }
                    value = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(operandNumber + 1).AllocationNumber;
                    break;
                case 1306:
                    value = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(operandNumber + 1).AllocationNumber;
                    break;
                case 1406:
                    value = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(operandNumber + 1).AllocationNumber;
                    break;
                case 1407:
                    value = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(operandNumber + 1).AllocationNumber;
                    break;
                case 1408:
                    value = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(operandNumber + 1).AllocationNumber;
                    break;
                case 1500:
                    // Slot 0 reads operand 1; if its text parses as an int, it is replaced by
                    // UserDefineMacro.ConvertToExternalNo of that number. Non-numeric text is kept
                    // unchanged. Other slots use the plain n+1 mapping.
                    if(operandNumber == 0)
                    {
                        value = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(operandNumber + 1).AllocationNumber;
                        int number = 0;
                        if(int.TryParse(value, out number))
                        {
                            value = UserDefineMacro.ConvertToExternalNo(number).ToString();
                        }
                    }
                    else
                    {
                        value = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(operandNumber + 1).AllocationNumber;
                    }
                    break;

                default:
                    // Any cursor ID not listed reads operand 0 for every slot.
                    value = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(0).AllocationNumber;
                    break;

            }
            // The lookup runs for every branch, including the empty value left by an unmatched
            // slot of cursor 1268.
            string tagName = ((LDRPropertyGridItem)PropertyInfo).SymbolTable.GetTagName(value);
            // Slot 0 of cursors 1302 and 1303 keeps the raw allocation number. Everywhere else, a
            // non-empty tag name replaces the value.
            if(operandNumber != 0 || (cursorID != 1302 && cursorID != 1303))
            {
                if(!tagName.Equals(string.Empty))
                {
                    value = tagName;
                }
            }
            // This check runs after tag substitution, so a tag name beginning with "U" is also
            // cleared. A value such as "U10" becomes empty, while a lone "U" survives because the
            // length must exceed one. The single exception is slot 0 of cursors 1302 and 1303,
            // which returns the untouched value.
            if(value.Length > 1 && value.Substring(0,1).Equals("U"))
            {
                if(operandNumber == 0)
                {
                    if(cursorID == 1302 || cursorID == 1303)
                    {
                        return value;
                    }
                }
                value = String.Empty;
            }
            return value;
        }

        /// <summary>
        /// Gets the allocation number of an operand based on the specified property name
        /// </summary>
        /// <param name="operandNumber">operand number of the cursor</param>
        /// <param name="propertyName">property name of the operand</param>
        /// <returns></returns>
        public override String GetAllocationNumber(int operandNumber, string propertyName)
        {
            string value = string.Empty;
            // Substring(0,3) needs at least three characters in operand 0's allocation number,
            // otherwise it throws ArgumentOutOfRangeException. For example, "ABCDE" yields "ABC".
            if(propertyName.Equals("Digits"))
            {
                value = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(0).AllocationNumber.Substring(0,3);
                //Setting both edit box/named value and expanded property to same, the search happens in both instances
                base.ExpandedPropertyValue = value;
            }
            else if(propertyName.Contains("Point_"))
            {
                // Each point owns two consecutive operands starting at index 2. Slot 0 reads
                // operands 2 and 3, and slot 1 reads operands 4 and 5. Unlike the first overload,
                // a value starting with "U" is replaced by its tag name rather than blanked.
                value = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(operandNumber * 2 + 2).AllocationNumber;
                if(value.Length > 1 && value.Substring(0,1).Equals("U"))
                {
                    value = ((LDRPropertyGridItem)PropertyInfo).SymbolTable.GetTagName(value);
                }
                // The second coordinate gets the same "U" check and tag lookup as the first,
                // independently.
                string y = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(operandNumber * 2 + 3).AllocationNumber;
                if (y.Length > 1 && y.Substring(0, 1).Equals("U"))
                {
                    y = ((LDRPropertyGridItem)PropertyInfo).SymbolTable.GetTagName(y);
                }
                // Joined with " , " into one display string; for example, values A and B give "A ,
                // B".
                value = value + " , " + y;
            }

            // A property name that matches neither "Digits" nor contains "Point_" returns an empty
            // string, and no operand is read.
            return value;
        }
    }
}
