/*
 * Reads an analog source macro instruction whose operands may name analog module types and whose
 * communication data describes module slots. ReadOperand turns a known module type name into an
 * AnalogModule symbol, adding it to the symbol table when missing, and passes other texts to
 * ValidateAndAddSymbol. Read runs the base macro read and, for files older than version 140,
 * rebuilds the communication data through UpdateCommunicationData. That walk steps through the
 * slots and inserts two "0" entries after each slot of two module types. The PLC type given to the
 * constructor decides how many slots the walk covers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.MacroInstructions;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.TagManager;

namespace WindLDR.Serialization.Instructions.MacroInstructions
{
    /// <summary>
    /// Provides reading and writing A/N source ladder elements
    /// </summary>
    internal class ANSTSerializer : MacroInstructionSerializer
    {
        /// <summary>
        /// The PLC type is kept only to size the slot walk in UpdateCommunicationData.
        /// </summary>
        public ANSTSerializer( ISymbolTable symbolTable, int ladderFileVersion, EnumPLCTypes plcType )
            : base( symbolTable, ladderFileVersion )
        {
            PLCType = plcType;
        }


        /// <summary>
        /// Operand texts that exactly match one of these names are read as analog module symbols.
        /// </summary>
        private static string[] moduleTypeNames = new string[] { "L03A1", "L03AP1", "J2A1", "K1A1", "J4CN1", "J8C1", "J8AT1", "K2C1", "K4A1" };

        EnumPLCTypes PLCType;
        /// <summary>
        /// A per-instance list built from the names, so IsOperandModuleType can use Contains.
        /// </summary>
        List<string> moduleTypes = new List<string>( moduleTypeNames );

        protected override OperandStruct ReadOperand( BinaryReader binaryReader )
        {
            int operandLength = binaryReader.ReadInt32();

            // A zero length gives an empty operand and reads no string bytes.
            if( operandLength == 0 )
                return new OperandStruct();

            string operandString = ReadString( binaryReader, operandLength );
            ISymbol symbol = null;
            if( IsOperandModuleType( operandString ) )
            {
                // Looks the name up as an AnalogModule; if absent, a new symbol with that name is
                // added, so later reads reuse it.
                symbol = SymbolTable.Find( operandString, EnumOperandFieldType.AnalogModule, false );
                if( symbol == null )
                {
                    symbol = new Symbol( operandString, string.Empty, operandString, true );
                    symbol.SetSymbolType( EnumOperandFieldType.AnalogModule );
                    SymbolTable.Add( symbol );
                }
                symbol.SetIsUsed( true );
            }
            else
            {
                symbol = ValidateAndAddSymbol( operandString, SymbolTable );
            }

            return CreateOperandStruct( symbol );
        }

        public override IRungElement Read( int coilType, BinaryReader binaryReader )
        {
            IRungElement returnValue = base.Read( coilType, binaryReader );

            // Files of version 140 or later already hold the extended communication data and are
            // returned as read.
            if( LadderFileVersion < 140 )
            {
                List<string> newCommData = UpdateCommunicationData( returnValue );
                // The old contents are cleared before the rebuilt list is stored from index 0, so
                // no stale entry stays past the new end.
                returnValue.DestroyCommunicationDataContents();
                for( int i = 0; i < newCommData.Count; ++i )
                {
                    returnValue.SetCommunicationData( i, newCommData[ i ] );
                }
            }
            return returnValue;
        }

        private bool IsOperandModuleType( string operandString )
        {
            return moduleTypes.Contains( operandString );
        }


        /// <summary>
        /// Walks the communication data slot by slot, skipping each slot's settings by a fixed
        /// count, and returns a copy with two "0" entries inserted after each qualifying slot.
        /// jConfigLevel indexes the element's unchanged data, while jCommDataDeci indexes the copy,
        /// which grows with each insertion.
        /// </summary>
        private List<string> UpdateCommunicationData( IRungElement rungElement )
        {
            int jConfigLevel = 0;
            int jCommDataDeci = 0;

            int numConfMin = 0;
            // A slot is enabled only while fewer slots than operands minus one have been enabled;
            // with 3 operands, at most 2 slots are.
            int numConfMax = rungElement.GetOperandList().Count - 1;

            int jModuleGroup = 0;

            // Number of stored entries; once jConfigLevel reaches it, the remaining slots read as
            // empty.
            int numCommUnienSt = rungElement.GetCommunicationDataItemsInContainer();

            // Number of module slots scanned: 7, or 4 for Valteren_005 and Valteren_005R.
            int numConfigMax = 7; // Seral communication unit (SU) module

            if( this.PLCType == EnumPLCTypes.Valteren_005 || PLCType == EnumPLCTypes.Valteren_005R )
            {
                numConfigMax = 4; // Seral communication unit (SU) module
            }
            ValterenAnalogModule[] valterenAnalogModuleArray = new ValterenAnalogModule[ numConfigMax ];

            List<string> communicationDataOld = new List<string>();

            for( int i = 0; i < numCommUnienSt; i++ )
            {
                string temp = rungElement.GetCommunicationData( i );
                communicationDataOld.Add( temp );
            }

            for( int i = 0; i < numConfigMax; i++ )
            {
                valterenAnalogModuleArray[ i ] = new ValterenAnalogModule();

                // <== 2-1  Settings module type (Analog I/O)
                string moduleTypeText = "-1";
                // Past the end of the stored data the default "-1" stays, which marks the slot as
                // empty.
                if( jConfigLevel < numCommUnienSt )
                {
                    moduleTypeText = rungElement.GetCommunicationData( jConfigLevel++ );
                    jCommDataDeci++;
                }

                // Convert.ToInt32 throws a FormatException on non-numeric text, so each type entry
                // must hold an integer.
                int analogModuleType = Convert.ToInt32( moduleTypeText );
                if( analogModuleType != -1 && numConfMin < numConfMax )
                {
                    valterenAnalogModuleArray[ i ].SetModuleFileType( (ValterenAnalogModule.Analog_Module_Type_for_File)analogModuleType );
                    numConfMin++;
                }
                else
                {
                    // A disabled slot has used at most its type entry, so the next slot reads the
                    // entry right after it.
                    valterenAnalogModuleArray[ i ].SetEnabled( false );
                    continue;
                }
                // ==>
                if( valterenAnalogModuleArray[ i ].IsModuleGroup() == ValterenAnalogModule.Module_Group.Analog_I_O_module )
                {
                    // An analog I/O slot has 3 groups of 4 entries; with its type entry it spans
                    // 13 entries.
                    for( int l = 0; l < 3; l++ )
                    {
                        // <== 2-2  Upper/lower limit alarm
                        jConfigLevel++; jCommDataDeci++;
                        jConfigLevel++; jCommDataDeci++;
                        jConfigLevel++; jCommDataDeci++;
                        jConfigLevel++; jCommDataDeci++;
                        // ==>
                    }
                    // Each analog I/O slot gets the next group index, counting 0, 1, 2 in slot
                    // order.
                    valterenAnalogModuleArray[ i ].SetDRallocation( ValterenAnalogModules.GetGroupTopOperand( ValterenAnalogModule.Module_Group.Analog_I_O_module, jModuleGroup++ ) );

                }
                else
                {
                    // <== 2-3  Head slot (First slot) and number of slots
                    jConfigLevel++; jCommDataDeci++;
                    // Other slots start with two entries for head slot and number of slots.
                    jConfigLevel++; jCommDataDeci++;
                    // ==>

                    for( int l = 0; l < 8; l++ )
                    {
                        // Then come 8 groups of 6 entries, so such a slot spans 1 + 2 + 48 = 51
                        // entries.
                        jConfigLevel++; jCommDataDeci++;
                        jConfigLevel++; jCommDataDeci++;
                        jConfigLevel++; jCommDataDeci++;
                        jConfigLevel++; jCommDataDeci++;
                        jConfigLevel++; jCommDataDeci++;
                        jConfigLevel++; jCommDataDeci++;
                    }

                    if( valterenAnalogModuleArray[ i ].GetModuleType() == ValterenAnalogModule.Analog_Module_Type.FC4A_J8AT1 )
                    {
                        // A J8AT1 slot has 2 further groups of 5 entries, giving 61 in all.
                        for( int l = 0; l < 2; l++ )
                        {
                            jConfigLevel++; jCommDataDeci++;
                            jConfigLevel++; jCommDataDeci++;
                            jConfigLevel++; jCommDataDeci++;
                            jConfigLevel++; jCommDataDeci++;
                            jConfigLevel++; jCommDataDeci++;
                        }
                    }

                    // For J4CN1 and J8C1, two "0" entries are inserted in the copy right after the
                    // slot, and only jCommDataDeci advances past them. Example: a J4CN1 in the
                    // first slot spans entries 0 to 50, so the zeros land at 51 and 52. The next
                    // slot's type entry, still read at 51 through jConfigLevel, sits at 53 in the
                    // copy.
                    if( valterenAnalogModuleArray[ i ].GetModuleType() == ValterenAnalogModule.Analog_Module_Type.FC4A_J4CN1 ||
                        valterenAnalogModuleArray[ i ].GetModuleType() == ValterenAnalogModule.Analog_Module_Type.FC4A_J8C1 )
                    {
                        communicationDataOld.Insert( jCommDataDeci++, "0" ); // TC/RTD module (wire disconnection detection circuit release time:0)
                        communicationDataOld.Insert( jCommDataDeci++, "0" ); // TC module (cold junction temprature compensation value change period:0)
                    }
                }
            }

            // Entries past the walked slots are kept as they were, shifted by any insertions.
            return communicationDataOld;
        }
    }
}
