/*
 * Maps each EnumPLCTypes value to a display name and to a new IPLCTypeDependentFunctionality
 * object for its model family, and keeps one such object in a shared static slot exposed through
 * Instance. GetInstance and CreateInstance only build and return objects; nothing is stored until
 * a caller assigns Instance or SetFT1ATouchType fills an empty slot. The address helpers expand a
 * start/end range, whose last decimal digit counts only 0 to 7, into a list of numbers or into
 * M-prefixed four-digit labels.
 */
using System.Collections.Generic;

namespace WindLDR.Globals.PLCTypeDependentFunctionalities {
	public static class PLCTypeDependentFunctionality {		
		#region Private Fields
		/// <summary>
		/// Starts null; only Instance's setter and SetFT1ATouchType write it.
		/// </summary>
		private static IPLCTypeDependentFunctionality instance;
		#endregion

		#region Public Methods		
		/// <summary>
		/// Gets PLC name from enum value
		/// </summary>
		/// <param name="plcType">an enum value of PLC type</param>
		/// <returns>a string represents a PLC name.</returns>
		public static string GetPLCNames(Globals.Enums.EnumPLCTypes plcType) {
			// Pure lookup that does not touch the shared instance; each enum value needs its own
			// case here, or the call throws.
			switch(plcType) {
				case WindLDR.Globals.Enums.EnumPLCTypes.OpenNet:		return "OpenNet";
				case WindLDR.Globals.Enums.EnumPLCTypes.HG2G_V:			return "HG2G-V";
				case WindLDR.Globals.Enums.EnumPLCTypes.HG5_4_3G_V:		return "HG5G/4G/3G-V";
				case WindLDR.Globals.Enums.EnumPLCTypes.FC4A_C10R2:		return "FC4A-C10R2X";
            	case WindLDR.Globals.Enums.EnumPLCTypes.FC4A_C16R2:		return "FC4A-C16R2X";
            	case WindLDR.Globals.Enums.EnumPLCTypes.FC4A_C24R2:		return "FC4A-C24R2X";
            	case WindLDR.Globals.Enums.EnumPLCTypes.FC4A_D20:		return "FC4A-D20X3";
            	case WindLDR.Globals.Enums.EnumPLCTypes.FC4A_D20R:		return "FC4A-D20RX1";
            	case WindLDR.Globals.Enums.EnumPLCTypes.FC4A_D40:		return "FC4A-D40X3";
				case WindLDR.Globals.Enums.EnumPLCTypes.FC5A_C10R2:		return "FC5A-C10R2X";
				case WindLDR.Globals.Enums.EnumPLCTypes.FC5A_C16R2:		return "FC5A-C16R2X";
				case WindLDR.Globals.Enums.EnumPLCTypes.FC5A_C24R2:		return "FC5A-C24R2X";
				case WindLDR.Globals.Enums.EnumPLCTypes.FC5A_D16R:		return "FC5A-D16RX1";
				case WindLDR.Globals.Enums.EnumPLCTypes.FC5A_D32:		return "FC5A-D32X3";
				case WindLDR.Globals.Enums.EnumPLCTypes.FC5A_D12:		return "FC5A-D12X1E";
            	case WindLDR.Globals.Enums.EnumPLCTypes.FC6A_C16XXXE:	return "FC6A-C16XXXE";
            	case WindLDR.Globals.Enums.EnumPLCTypes.FC6A_C24XXXE:	return "FC6A-C24XXXE";
            	case WindLDR.Globals.Enums.EnumPLCTypes.FC6A_C40XXXE:	return "FC6A-C40XXXE";
				case WindLDR.Globals.Enums.EnumPLCTypes.FC6A_C40XXXEJ:	return "FC6A-C40XXXEJ";
            	case WindLDR.Globals.Enums.EnumPLCTypes.FC6A_D16XXCEE:	return "FC6A-D16XXCEE";
            	case WindLDR.Globals.Enums.EnumPLCTypes.FC6A_D32XXCEE:	return "FC6A-D32XXCEE";
            	case WindLDR.Globals.Enums.EnumPLCTypes.FC6B_C16XXX:	return "FC6B-C16XXX";
            	case WindLDR.Globals.Enums.EnumPLCTypes.FC6B_C24XXX:	return "FC6B-C24XXX";
            	case WindLDR.Globals.Enums.EnumPLCTypes.FC6B_C40XXX:	return "FC6B-C40XXX";
            	case WindLDR.Globals.Enums.EnumPLCTypes.FC6B_D16XXC:	return "FC6B-D16XXC";
            	case WindLDR.Globals.Enums.EnumPLCTypes.FC6B_D32XXC:	return "FC6B-D32XXC";
				case WindLDR.Globals.Enums.EnumPLCTypes.FT1A_X12:		return "FT1A-12";
				case WindLDR.Globals.Enums.EnumPLCTypes.FT1A_X24:		return "FT1A-24";
				case WindLDR.Globals.Enums.EnumPLCTypes.FT1A_X40:		return "FT1A-40";
				case WindLDR.Globals.Enums.EnumPLCTypes.FT1A_X48:		return "FT1A-48";
				case WindLDR.Globals.Enums.EnumPLCTypes.FT1A_TOUCH:		return "FT1A Touch";
				case WindLDR.Globals.Enums.EnumPLCTypes.FT2A_TOUCH:		return "FT2A Touch";
				case WindLDR.Globals.Enums.EnumPLCTypes.FT1J:			return "FT1J";
				
				// Any value not listed, including an undefined integer cast to the enum, ends
				// here.
				default:
					throw new System.Exception("Invalid specification of PLC type.");
			}
		}
        #endregion
        #region Public Properties        
		/// <summary>
		/// Plain get/set over the shared field: reading never creates an object, so it returns null
		/// until something assigns it.
		/// </summary>
		public static IPLCTypeDependentFunctionality Instance {
			get {
				return instance;
			} set {
				instance = value;
			}
		}        
        #endregion
        
        #region Public Methods
		/// <summary>
		/// Returns a new object on every call and leaves the shared field alone; several models
		/// share one class, e.g. FC5A_C10R2, FC5A_C16R2 and FC5A_C24R2 all get
		/// PLCTypeDep_FC5ABrick, which is still passed the exact enum value.
		/// </summary>
		public static IPLCTypeDependentFunctionality GetInstance(Globals.Enums.EnumPLCTypes plcType) {
			switch(plcType) {                
			#region FC4A
				case WindLDR.Globals.Enums.EnumPLCTypes.OpenNet:
					return new PLCTypeDep_OpenNet(plcType);
				case WindLDR.Globals.Enums.EnumPLCTypes.FC4A_C10R2:
				case WindLDR.Globals.Enums.EnumPLCTypes.FC4A_C16R2:				
				case WindLDR.Globals.Enums.EnumPLCTypes.FC4A_C24R2:
					return new PLCTypeDep_FC4ABrick(plcType);
				case WindLDR.Globals.Enums.EnumPLCTypes.FC4A_D20:
				case WindLDR.Globals.Enums.EnumPLCTypes.FC4A_D20R:
				case WindLDR.Globals.Enums.EnumPLCTypes.FC4A_D40:
					return new PLCTypeDep_FC4ABook(plcType);
			#endregion
				case WindLDR.Globals.Enums.EnumPLCTypes.FC5A_C10R2:
				case WindLDR.Globals.Enums.EnumPLCTypes.FC5A_C16R2:				
				case WindLDR.Globals.Enums.EnumPLCTypes.FC5A_C24R2:
					return new PLCTypeDep_FC5ABrick(plcType);
				case WindLDR.Globals.Enums.EnumPLCTypes.FC5A_D16R:
				case WindLDR.Globals.Enums.EnumPLCTypes.FC5A_D32:
				case WindLDR.Globals.Enums.EnumPLCTypes.FC5A_D12:
					return new PLCTypeDep_FC5ABook(plcType);
			#region FT1A
				case WindLDR.Globals.Enums.EnumPLCTypes.FT1A_X12:
				case WindLDR.Globals.Enums.EnumPLCTypes.FT1A_X24:
				case WindLDR.Globals.Enums.EnumPLCTypes.FT1A_X40:
				case WindLDR.Globals.Enums.EnumPLCTypes.FT1A_X48:
					return new PLCTypeDep_FT1AProLite(plcType);
				case WindLDR.Globals.Enums.EnumPLCTypes.FT1A_TOUCH:
					return new PLCTypeDep_FT1ATouch(plcType);
			#endregion
			#region FC6
				case WindLDR.Globals.Enums.EnumPLCTypes.FC6A_C16XXXE:
				case WindLDR.Globals.Enums.EnumPLCTypes.FC6A_C24XXXE:				
				case WindLDR.Globals.Enums.EnumPLCTypes.FC6A_C40XXXE:
				case WindLDR.Globals.Enums.EnumPLCTypes.FC6A_C40XXXEJ:
					return new PLCTypeDep_FC6ABrick(plcType);
				
				case WindLDR.Globals.Enums.EnumPLCTypes.FC6B_C16XXX:
				case WindLDR.Globals.Enums.EnumPLCTypes.FC6B_C24XXX:				
				case WindLDR.Globals.Enums.EnumPLCTypes.FC6B_C40XXX:
					return new PLCTypeDep_FC6BBrick(plcType);
				
				case WindLDR.Globals.Enums.EnumPLCTypes.FC6A_D16XXCEE:
				case WindLDR.Globals.Enums.EnumPLCTypes.FC6A_D32XXCEE:
					return new PLCTypeDep_FC6ABook(plcType);

				case WindLDR.Globals.Enums.EnumPLCTypes.FC6B_D16XXC:
				case WindLDR.Globals.Enums.EnumPLCTypes.FC6B_D32XXC:
					return new PLCTypeDep_FC6BBook(plcType);
			#endregion				
			#region HG2G-V, HG5G-V, HG4G-V, HG3G-V
				case WindLDR.Globals.Enums.EnumPLCTypes.HG2G_V:
				case WindLDR.Globals.Enums.EnumPLCTypes.HG5_4_3G_V:
					return new PLCTypeDep_HGxG_V(plcType);
			#endregion
				case WindLDR.Globals.Enums.EnumPLCTypes.FT2A_TOUCH:
					return new PLCTypeDep_FT2ATouch(plcType);
				case WindLDR.Globals.Enums.EnumPLCTypes.FT1J:
					return new PLCTypeDep_FT1J(plcType);

				// Unlisted values throw, so a new enum member must be handled here as well as in
				// GetPLCNames.
				default:
					throw new System.Exception("An unknown PLC Type is specified.");
			}
		}
		
		/// <summary>
		/// Forwards to GetInstance, so it too returns a fresh object and leaves the shared field
		/// unchanged.
		/// </summary>
		public static IPLCTypeDependentFunctionality CreateInstance(Globals.Enums.EnumPLCTypes plcType) {
			return PLCTypeDependentFunctionality.GetInstance(plcType);
		}

		/// <summary>
		/// Fills an empty shared slot with an FT1A_TOUCH object before applying the touch type; if
		/// the slot already holds another model's object, the type is ignored and that object is
		/// returned unchanged.
		/// </summary>
		public static IPLCTypeDependentFunctionality SetFT1ATouchType(EnumFT1ATouchTypes FT1ATouchType) {
			if (null == instance) {
				instance = PLCTypeDependentFunctionality.CreateInstance(WindLDR.Globals.Enums.EnumPLCTypes.FT1A_TOUCH);
			}
			// The as-cast guards the explicit cast below, which would throw InvalidCastException
			// for other models.
			if (instance as PLCTypeDep_FT1ATouch != null)
				((PLCTypeDep_FT1ATouch)instance).SetFT1ATouchType(FT1ATouchType); 
			return instance;
		}

        /// <summary>
        /// Example: 5 to 12 gives 5, 6, 7, 10, 11, 12, formatted as M0005, M0006, M0007, M0010,
        /// M0011, M0012; a rejected range gives an empty list.
        /// </summary>
        public static List<string> GetStringListOfInternalRelayAddress(int startAddress, int endAddress) {
			List<int> addrList = GetStringListOfDeviceAddressForTALVINIAOctal(startAddress, endAddress);
			List <string> stringList = new List<string>();
			for (int i = 0; i < addrList.Count; i ++) {

				// The 0000 format pads to at least four digits; a larger address such as 12345
				// prints in full as M12345.
				stringList.Add(string.Format("M{0:0000}", addrList[i]));
			}
			return stringList;
		}

		/// <summary>
		/// Only the units digit is treated as octal: tens and higher digits may be 8 or 9, e.g. 77
		/// is followed by 80 and 87 by 90.
		/// </summary>
		public static List<int> GetStringListOfDeviceAddressForTALVINIAOctal(int startAddress, int endAddress) {
			// Yields the last decimal digit of a non-negative address, e.g. 137 - 130 = 7.
			System.Func<int, int> convAddress2SolidOctal = delegate(int address) { return address - (address / 10) * 10; };
			List<int> addressList = new List<int>();
			// Endpoints ending in 8 or 9, or an end below the start, return an empty list rather
			// than throwing.
			if((convAddress2SolidOctal(startAddress) > 7) || (convAddress2SolidOctal(endAddress) > 7) || (endAddress < startAddress)) {
				return addressList;
			} else {
				int i = startAddress;				
				while(i <= endAddress) {
					addressList.Add(i);
					++i;
					// After stepping onto a units digit of 8, jump to the next multiple of ten: 18
					// becomes (18/10)*10+10 = 20. A 9 is never reached because 8 is skipped first.
					if(convAddress2SolidOctal(i) > 7) {
						i = (i / 10) * 10 + 10;
					}
				}
				return addressList;
			}
		}		
		#endregion
	}
}
