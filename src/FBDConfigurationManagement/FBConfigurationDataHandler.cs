using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using FBCommonInterfaces;
using FBD.CommonEnumerations;
using WindLDR.Globals.Configuration;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace FBDConfigurationManagement
{
    /// <summary>
    /// Gives the function blocks the selected PLC supports, from the function block catalogue
    /// "PLCFunctionBlock.xml" in the configuration data's "FunctionBlocks" folder.
    /// </summary>
    public class FBConfigurationDataHandler
    {
        private const string CatalogueFileName = "PLCFunctionBlock.xml";
        private static FBConfigurationDataHandler instance;
        private PLCFunctionBlock catalogue;
        private EnumPLCTypes supportedPlcType;
        private PLCFunctionBlock supportedBlocks;

        /// <summary>
        /// The single handler of the program.
        /// </summary>
        public static FBConfigurationDataHandler Instance => instance ?? (instance = new FBConfigurationDataHandler());

        /// <summary>
        /// Returns the blocks of the catalogue that the selected PLC (GlobalFunctions.PLCType)
        /// supports, in the "FunctionBlock" table.
        /// </summary>
        public PLCFunctionBlock ReadFunctionBlocksSupportedByPLC()
        {
            EnumPLCTypes plcType = GlobalFunctions.PLCType;
            if (supportedBlocks != null && supportedPlcType == plcType)
                return supportedBlocks;

            PLCFunctionBlock result = new PLCFunctionBlock();
            foreach (PLCFunctionBlock.FunctionBlockRow row in ReadCatalogue().FunctionBlock.Rows)
            {
                string[] plcTypes = row.PLCTypes.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                if (plcTypes.Length == 0 || plcTypes.Any(p => p.Trim().Equals(plcType.ToString())))
                    result.FunctionBlock.ImportRow(row);
            }
            supportedPlcType = plcType;
            supportedBlocks = result;
            return result;
        }

        /// <summary>
        /// Returns the details of a block type, or null when the selected PLC does not support it.
        /// </summary>
        /// <param name="fbType">block type</param>
        public IFunctionBlockInfo GetInstructionInfo(FBType fbType)
        {
            string id = ((int)fbType).ToString();
            PLCFunctionBlock.FunctionBlockRow row = ReadFunctionBlocksSupportedByPLC().FunctionBlock.Rows
                .Cast<PLCFunctionBlock.FunctionBlockRow>().FirstOrDefault(r => id.Equals(r.ID));
            return row == null ? null : new FunctionBlockInfo(row);
        }

        private PLCFunctionBlock ReadCatalogue()
        {
            if (catalogue == null)
            {
                catalogue = new PLCFunctionBlock();
                using (Stream stream = ConfigurationDataManager.Instance.GetConfigurationDataResource(ConfigurationFolder.FunctionBlocks, CatalogueFileName))
                {
                    if (stream != null)
                        catalogue.ReadXml(stream, System.Data.XmlReadMode.IgnoreSchema);
                }
            }
            return catalogue;
        }
    }
}
