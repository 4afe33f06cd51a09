/*
 * Provides controller-dependent lookups shared by derived types. Data register range counts come
 * from the TagValidator singleton. Analog input and output address lists are built by calling
 * per-location range methods on the runtime object and merging the results. Those calls go through
 * dynamic dispatch or a cast to IPLCTypeDependentFunctionality, so a derived class must supply the
 * matching methods.
 */
using System.Collections.Generic;
using System.Linq;
using WindLDR.Globals.Enums;

namespace WindLDR.Globals.PLCTypeDependentFunctionalities
{
    public class PLCTypeDep_Base
    {
        /// <summary>
        /// Protected, so only derived classes can create an instance; the type is set once here and
        /// has no public setter.
        /// </summary>
        protected PLCTypeDep_Base(EnumPLCTypes type) { PLCType = type; }
        protected EnumPLCTypes PLCType { get; private set; }

        /// <summary>
        /// Whether the data registers come in two ranges (lower and upper), as the controller's
        /// device ranges list them.
        /// </summary>
        public bool IsPLCHavingMultipleDataRegisterRange()
        {
            return GetDataRegisterRangeCount() == 2;
        }

        /// <summary>
        /// Whether the data registers come in three ranges (lower, middle and upper).
        /// </summary>
        public bool IsPLCHavingTripleRangeDataRegister()
        {
            return GetDataRegisterRangeCount() == 3;
        }

        /// <summary>
        /// Counts only the start list returned for DataRegister. PLCType is not consulted, so the
        /// answer follows whatever the validator reports.
        /// </summary>
        private static int GetDataRegisterRangeCount()
        {
            List<int> starts = new List<int>();
            List<int> ends = new List<int>();
            WindLDR.TagManager.TagValidator.Instance.GetPLCTagRange(EnumOperandTypes.DataRegister, ref starts, ref ends);
            return starts.Count;
        }

        // Analog I/P
        public List<int> GetAnalogInputAddressRangeBase()
        {
            // Resolved at run time on the derived type; if it has no matching overload, a
            // RuntimeBinderException is thrown.
            List<int> builtIn = ((dynamic)this).GetAnalogInputAddressRange(EnumModuleTypesOfAnalogInputForPIDs.CPUBuiltIn);
            List<int> cartridge = ((dynamic)this).GetAnalogInputAddressRange(EnumModuleTypesOfAnalogInputForPIDs.Cartridge);
            // Union keeps the built-in order, then appends new cartridge values and drops
            // duplicates: [0,1] and [1,2] give [0,1,2].
            return builtIn.Union(cartridge).ToList();
        }
        public List<int> GetAnalogInputAddressRangeBaseForCartridgeSlotAll()
        {
            var temp = new List<int>();
            // The cast throws InvalidCastException unless the derived class implements the
            // interface.
            temp.AddRange(((IPLCTypeDependentFunctionality)this).GetAnalogInputAddressRange(EnumAnalogIOLocation.CartridgeSlot1));
            temp.AddRange(((IPLCTypeDependentFunctionality)this).GetAnalogInputAddressRange(EnumAnalogIOLocation.CartridgeSlot2));
            temp.AddRange(((IPLCTypeDependentFunctionality)this).GetAnalogInputAddressRange(EnumAnalogIOLocation.CartridgeSlot3));
            // Distinct keeps each first occurrence, so slot 1 addresses lead the result.
            return temp.Distinct().ToList();
        }
        // Analog O/P
        public List<int> GetAnalogOutputAddressRangeBase()
        {
            // Uses the same dynamic dispatch and Union merge as the input version.
            List<int> builtIn = ((dynamic)this).GetAnalogOutputAddressRange(EnumModuleTypesOfAnalogOutputForPIDs.CPUBuiltIn);
            List<int> cartridge = ((dynamic)this).GetAnalogOutputAddressRange(EnumModuleTypesOfAnalogOutputForPIDs.Cartridge);
            return builtIn.Union(cartridge).ToList();
        }
        public List<int> GetAnalogOutputAddressRangeBaseForCartridgeSlotAll()
        {
            var temp = new List<int>();
            temp.AddRange(((IPLCTypeDependentFunctionality)this).GetAnalogOutputAddressRange(EnumAnalogIOLocation.CartridgeSlot1));
            temp.AddRange(((IPLCTypeDependentFunctionality)this).GetAnalogOutputAddressRange(EnumAnalogIOLocation.CartridgeSlot2));
            temp.AddRange(((IPLCTypeDependentFunctionality)this).GetAnalogOutputAddressRange(EnumAnalogIOLocation.CartridgeSlot3));
            return temp.Distinct().ToList();
        }
    }
}
