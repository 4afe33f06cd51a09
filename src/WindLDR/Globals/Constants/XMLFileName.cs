/*
 * Holds, as string constants, the XML file names for instruction lists and info per controller
 * family, per-model instruction and tag range files, localized resource, tooltip, script and TCE
 * texts, and FBD instruction sets. Model groups repeat one pattern: an instructions file, a tag
 * range file and an instruction tag range file shared across the family, with the older groups
 * adding a constant range entry. Being const, each value is copied into every assembly compiled
 * against it, so a change takes effect only once those assemblies are rebuilt.
 */
namespace WindLDR.Globals.Constants
{
    public class XMLFileName
    {
        /// <summary>
        /// Cursor, Instructions and Icon are single files, not split per model or language.
        /// </summary>
        public const string Cursor = "Cursor.xml";
        /// <summary>
        /// The field name is singular, but the value is Instructions.xml, with an s.
        /// </summary>
        public const string Instruction = "Instructions.xml";
        public const string Icon = "Icon.xml";

        /// <summary>
        /// The value is all lower case, so on a case-sensitive file system the file on disk must be
        /// named exactly plclist.xml.
        /// </summary>
        public const string PLCLIst = "plclist.xml";

        /// <summary>
        /// InstructionInfo names follow Family-[Form-]InstructionInfo.xml, where the form is Brick
        /// or Book for a family that has both.
        /// </summary>
        public const string FC4AInstructionInfo = "FC4A-InstructionInfo.xml";
        public const string FC5ABrickInstructionInfo = "FC5A-Brick-InstructionInfo.xml";
        public const string FC5ABookInstructinInfo = "FC5A-Book-InstructionInfo.xml";
        public const string FT1AInstructinInfo = "FT1A-InstructionInfo.xml";
        /// <summary>
        /// Despite the FT6A prefix of the field, the value is the FC6A brick file.
        /// </summary>
        public const string FT6ABrickInstructionInfo = "FC6A-Brick-InstructionInfo.xml";
        public const string FC6ABookInstructionInfo = "FC6A-Book-InstructionInfo.xml";
        public const string HGxG_VInstructionInfo = "HGxG-V-InstructionInfo.xml";
        public const string FT2AInstructinInfo = "FT2A-InstructionInfo.xml";
        public const string FT1JInstructinInfo = "FT1J-InstructionInfo.xml";

        /// <summary>
        /// The OpenNet group has no model part: one instructions file, one tag range file and one
        /// instruction tag range file.
        /// </summary>
        public const string OpenNetInstruction = "OpenNetIns.xml";
        public const string OpenNetInstructionInfo = "OpenNetInstructionInfo.xml";
        public const string OpenNetPLCRange = "OpenNetTagRange.xml";
        public const string OpenNetInstructionTagRange = "OpenNetInstructionTagRange.xml";
        /// <summary>
        /// Unlike the other three OpenNet entries, this one holds an IDS_ identifier with no .xml
        /// extension.
        /// </summary>
        public const string OpenNetInstructionConstantRange = "IDS_OPENNET_INSTRUCTION_CONSTANT_XML";


        //C10R2 PLC
        public const string FC4AC10R2Instructions = "FC4A-C10R2Ins.xml";
        /// <summary>
        /// Each FC4A model group lists instructions, tag range, instruction tag range and constant
        /// range, in that order, and the model name appears only in the first two values.
        /// </summary>
        public const string FC4AC10R2PLCRange = "FC4A-C10R2TagRange.xml";
        /// <summary>
        /// All six FC4A groups, C10R2 to D40, share this one FC4AInstructionTagRange.xml, so
        /// editing that file changes every FC4A model.
        /// </summary>
        public const string FC4AC10R2InstructionTagRange = "FC4AInstructionTagRange.xml";
        /// <summary>
        /// Each FC4A constant range entry is an IDS_..._INSTRUCTION_CONSTANT_XML identifier, not a
        /// file name.
        /// </summary>
        public const string FC4AC10R2InstructionConstantRange = "IDS_FC4A_C10R2_INSTRUCTION_CONSTANT_XML";

        //C16R2 PLC
        public const string FC4AC16R2Instructions = "FC4A-C16R2Ins.xml";
        public const string FC4AC16R2PLCRange = "FC4A-C16R2TagRange.xml";
        public const string FC4AC16R2InstructionTagRange = "FC4AInstructionTagRange.xml";
        public const string FC4AC16R2InstructionConstantRange = "IDS_FC4A_C16R2_INSTRUCTION_CONSTANT_XML";
       
        //C24R2 PLC
        public const string FC4AC24R2Instructions = "FC4A-C24R2Ins.xml";
        public const string FC4AC24R2PLCRange = "FC4A-C24R2TagRange.xml";
        public const string FC4AC24R2InstructionTagRange = "FC4AInstructionTagRange.xml";
        public const string FC4AC24R2InstructionConstantRange = "IDS_FC4A_C24R2_INSTRUCTION_CONSTANT_XML";
   
        //D20TagRange
        public const string FC4AD20Instructions = "FC4A-D20Ins.xml";
        public const string FC4AD20PLCRange = "FC4A-D20TagRange.xml";
        public const string FC4AD20InstructionTagRange = "FC4AInstructionTagRange.xml";
        public const string FC4AD20InstructionConstantRange = "IDS_FC4A_D20_INSTRUCTION_CONSTANT_XML";

        //D20R TagRange
        public const string FC4AD20RInstructions = "FC4A-D20RIns.xml";
        public const string FC4AD20RPLCRange = "FC4A-D20RTagRange.xml";
        public const string FC4AD20RInstructionTagRange = "FC4AInstructionTagRange.xml";
        public const string FC4AD20RInstructionConstantRange = "IDS_FC4A_D20R_INSTRUCTION_CONSTANT_XML";

        //D40TagRange
        public const string FC4AD40Instructions = "FC4A-D40Ins.xml";
        public const string FC4AD40PLCRange = "FC4A-D40TagRange.xml";
        public const string FC4AD40InstructionTagRange = "FC4AInstructionTagRange.xml";
        public const string FC4AD40InstructionConstantRange = "IDS_FC4A_D40_INSTRUCTION_CONSTANT_XML";
     
        //FC5A C16R2
        public const string FC5AC16R2Instructions = "FC5A-C16R2Ins.xml";
        public const string FC5AC16R2PLCRange = "FC5A-C16R2TagRange.xml";
        /// <summary>
        /// The six FC5A groups, C16R2 to D12, all share FC5AInstructionTagRange.xml.
        /// </summary>
        public const string FC5AC16R2InstructionTagRange = "FC5AInstructionTagRange.xml";
        /// <summary>
        /// This identifier takes the form IDS_XML_FILENAME_..._RANGE, while the other FC5A entries
        /// use IDS_..._INSTRUCTION_CONSTANT_XML, so the names cannot be built from one pattern.
        /// </summary>
        public const string FC5AC16R2InstructionConstantRange = "IDS_XML_FILENAME_FC5A_C16R2_INSTRUCTION_CONSTANT_RANGE";
        
        //FC5A C10R2
        public const string FC5AC10R2Instructions = "FC5A-C10R2Ins.xml";
        public const string FC5AC10R2PLCRange = "FC5A-C10R2TagRange.xml";
        public const string FC5AC10R2InstructionTagRange = "FC5AInstructionTagRange.xml";
        public const string FC5AC10R2InstructionConstantRange = "IDS_FC5A_C10R2_INSTRUCTION_CONSTANT_XML";
     
        //FC5A C24R2 
        public const string FC5AC24R2Instructions = "FC5A-C24R2Ins.xml";
        public const string FC5AC24R2PLCRange = "FC5A-C24R2TagRange.xml";
        public const string FC5AC24R2InstructionTagRange = "FC5AInstructionTagRange.xml";
        public const string FC5AC24R2InstructionConstantRange = "IDS_FC5A_C24R2_INSTRUCTION_CONSTANT_XML";
     
        //FC5AD16R
        public const string FC5AD16RInstructins = "FC5A-D16RIns.xml";
        public const string FC5AD16RPLCRange = "FC5A-D16RTagRange.xml";
        /// <summary>
        /// The field names in this group are spelled Instructin and Instructins, and references
        /// must use that spelling.
        /// </summary>
        public const string FC5AD16RInstructinTagRange = "FC5AInstructionTagRange.xml";
        public const string FC5AD16RInstructinConstantRange = "IDS_FC5A_D16R_INSTRUCTION_CONSTANT_XML";
     
        //FC5AD32
        public const string FC5AD32Instructions = "FC5A-D32Ins.xml";
        public const string FC5AD32PLCRange = "FC5A-D32TagRange.xml";
        public const string FC5AD32InstructionTagRange = "FC5AInstructionTagRange.xml";
        public const string FC5AD32InstructionConstantRange = "IDS_FC5A_D32_INSTRUCTION_CONSTANT_XML";

        //FC5AD12
        public const string FC5AD12Instructions = "FC5A-D12Ins.xml";
        /// <summary>
        /// From FC5A D12 on, each group has three entries and no constant range entry.
        /// </summary>
        public const string FC5AD12PLCRange = "FC5A-D12TagRange.xml";
        public const string FC5AD12InstructionTagRange = "FC5AInstructionTagRange.xml";

        //FT1 - X12
        public const string FT1AX12Instructions = "FT1A-X12Ins.xml";
        public const string FT1AX12PLCRange = "FT1A-X12TagRange.xml";
        /// <summary>
        /// The five FT1A groups, X12 to Touch, share FT1AInstructionTagRange.xml.
        /// </summary>
        public const string FT1AX12InstructionTagRange = "FT1AInstructionTagRange.xml";

        //FT1- X24
        public const string FT1AX24Instructions = "FT1A-X24Ins.xml";
        public const string FT1AX24PLCRange = "FT1A-X24TagRange.xml";
        public const string FT1AX24InstructionTagRange = "FT1AInstructionTagRange.xml";

        //FT1 - X40
        public const string FT1AX40Instructions = "FT1A-X40Ins.xml";
        public const string FT1AX40PLCRange = "FT1A-X40TagRange.xml";
        public const string FT1AX40InstructionTagRange = "FT1AInstructionTagRange.xml";

        //FT1 - X48
        public const string FT1AX48Instructions = "FT1A-X48Ins.xml";
        public const string FT1AX48PLCRange = "FT1A-X48TagRange.xml";
        public const string FT1AX48InstructionTagRange = "FT1AInstructionTagRange.xml";

        //FT1 - XTOUCH
        public const string FT1ATOUCHInstructions = "FT1A-Touch.xml";
        /// <summary>
        /// The Touch values break the group pattern: the instructions file is FT1A-Touch.xml
        /// without Ins, and the tag range field is FT1ATouchTagRange rather than a PLCRange name.
        /// </summary>
        public const string FT1ATouchTagRange = "FT1A-TouchTagRange.xml";
        public const string FT1ATOUCHInstructionTagRange = "FT1AInstructionTagRange.xml";

        //FC6A C16XXXE
        public const string FC6AC16XXXEInstructions = "FC6A-C16XXXEIns.xml";
        public const string FC6AC16XXXEPLCRange = "FC6A-C16XXXETagRange.xml";
        /// <summary>
        /// Every FC6A and FC6B group here, eleven in all, names the same
        /// FC6AInstructionTagRange.xml.
        /// </summary>
        public const string FC6AC16XXXEInstructionTagRange = "FC6AInstructionTagRange.xml";
        
        //FC6A C24XXXE
        public const string FC6AC24XXXEInstructions = "FC6A-C24XXXEIns.xml";
        public const string FC6AC24XXXEPLCRange = "FC6A-C24XXXETagRange.xml";
        public const string FC6AC24XXXEInstructionTagRange = "FC6AInstructionTagRange.xml";
        
        //FC6A C40XXXE
        public const string FC6AC40XXXEInstructions = "FC6A-C40XXXEIns.xml";
        public const string FC6AC40XXXEPLCRange = "FC6A-C40XXXETagRange.xml";
        public const string FC6AC40XXXEInstructionTagRange = "FC6AInstructionTagRange.xml";
      
        //FC6B C16XXX
        public const string FC6BC16XXXInstructions = "FC6B-C16XXXIns.xml";
        /// <summary>
        /// FC6B file names drop the trailing E that the matching FC6A names carry; for example,
        /// FC6B-C16XXXIns.xml against FC6A-C16XXXEIns.xml.
        /// </summary>
        public const string FC6BC16XXXPLCRange = "FC6B-C16XXXTagRange.xml";
        public const string FC6BC16XXXInstructionTagRange = "FC6AInstructionTagRange.xml";
        //FC6B C24XXX
        public const string FC6BC24XXXInstructions = "FC6B-C24XXXIns.xml";
        public const string FC6BC24XXXPLCRange = "FC6B-C24XXXTagRange.xml";
        public const string FC6BC24XXXInstructionTagRange = "FC6AInstructionTagRange.xml";
        //FC6B C40XXX
        public const string FC6BC40XXXInstructions = "FC6B-C40XXXIns.xml";
        public const string FC6BC40XXXPLCRange = "FC6B-C40XXXTagRange.xml";
        public const string FC6BC40XXXInstructionTagRange = "FC6AInstructionTagRange.xml";

        //FC6A C40XXXEJ
        public const string FC6AC40XXXEJInstructions = "FC6A-C40XXXEJIns.xml";
        public const string FC6AC40XXXEJPLCRange = "FC6A-C40XXXEJTagRange.xml";
        public const string FC6AC40XXXEJInstructionTagRange = "FC6AInstructionTagRange.xml";

        //FC6A D16XXCEE
        public const string FC6AD16XXCEEInstructions = "FC6A-D16XXCEEIns.xml";
        public const string FC6AD16XXCEEPLCRange = "FC6A-D16XXCEETagRange.xml";
        public const string FC6AD16XXCEEInstructionTagRange = "FC6AInstructionTagRange.xml";
        
        //FC6A D32XXCEE
        public const string FC6AD32XXCEEInstructions = "FC6A-D32XXCEEIns.xml";
        public const string FC6AD32XXCEEPLCRange = "FC6A-D32XXCEETagRange.xml";
        public const string FC6AD32XXCEEInstructionTagRange = "FC6AInstructionTagRange.xml";
        
        //FC6B D16XXC
        public const string FC6BD16XXCInstructions = "FC6B-D16XXCIns.xml";
        public const string FC6BD16XXCPLCRange = "FC6B-D16XXCTagRange.xml";
        public const string FC6BD16XXCInstructionTagRange = "FC6AInstructionTagRange.xml";
       
        //FC6B D32XXC
        public const string FC6BD32XXCInstructions = "FC6B-D32XXCIns.xml";
        public const string FC6BD32XXCPLCRange = "FC6B-D32XXCTagRange.xml";
        public const string FC6BD32XXCInstructionTagRange = "FC6AInstructionTagRange.xml";

        //HGxG_V
        public const string HGxG_VInstructions = "HGxG-VIns.xml";
        public const string HGxG_VPLCRange = "HGxG-VTagRange.xml";
        /// <summary>
        /// HGxG_V has its own instruction tag range file, and its values use a hyphen where the
        /// field names use an underscore.
        /// </summary>
        public const string HGxG_VInstructionTagRange = "HGxG-VInstructionTagRange.xml";

        //FT2A - XTOUCH
        public const string FT2ATouchInstructions = "FT2A-TouchIns.xml";
        public const string FT2ATouchPLCRange = "FT2A-TouchTagRange.xml";
        public const string FT2ATOUCHInstructionTagRange = "FT2AInstructionTagRange.xml";

        //FT1J - CPU
        public const string FT1JInstructions = "FT1JIns.xml";
        public const string FT1JPLCRange = "FT1JTagRange.xml";
        public const string FT1JInstructionTagRange = "FT1JInstructionTagRange.xml";

        //FC6A EX Modules
        public const string FC6AExpansionModuleInfo = "FC6A-ExpansionModuleInfo.xml";
        
        //ResourceXmls
        public const string ResourcesInEnglish = "WindLDRResources.xml";
        /// <summary>
        /// The localized files add _JP, _DE, _SP or _CH to the base name, while the English file
        /// has no suffix.
        /// </summary>
        public const string ResourcesInJapanese = "WindLDRResources_JP.xml";
        public const string ResourcesInGerman = "WindLDRResources_DE.xml";
        public const string ResourcesInSpanish = "WindLDRResources_SP.xml";
        public const string ResourcesInChinese = "WindLDRResources_CH.xml";
        /// <summary>
        /// This has the same value as ResourcesInEnglish, so the default and the English resources
        /// are one file.
        /// </summary>
        public const string DefoultResources = "WindLDRResources.xml";

        /// <summary>
        /// In this set the English file carries _EN, and WNVDefaultResources below has the same
        /// value.
        /// </summary>
        public const string WNVResourcesInEnglish = "WNVResources_EN.xml";
        public const string WNVResourcesInJapanese = "WNVResources_JP.xml";
        public const string WNVResourcesInGerman = "WNVResources_DE.xml";
        public const string WNVResourcesInSpanish = "WNVResources_SP.xml";
        public const string WNVResourcesInChinese = "WNVResources_CH.xml";
        public const string WNVDefaultResources = "WNVResources_EN.xml";

        //ToolTipList
        public const string SuperToolTipListInEnglish = "SuperToolTipList.xml";
        /// <summary>
        /// As with WindLDRResources, only the English tooltip list has no language suffix.
        /// </summary>
        public const string SuperToolTipListInJapanese = "SuperToolTipList_JP.xml";
        public const string SuperToolTipListInGernam = "SuperToolTipList_DE.xml";
        public const string SuperToolTipListInSpanish = "SuperToolTipList_SP.xml";
        public const string SuperToolTipListInChinese = "SuperToolTipList_CH.xml";
       

        //Motion
        public const string WLRScriptResources_EN = "WLRScriptResources_EN.xml";
        /// <summary>
        /// All five script resource files carry a suffix, English included.
        /// </summary>
        public const string WLRScriptResources_JP = "WLRScriptResources_JP.xml";
        public const string WLRScriptResources_CH = "WLRScriptResources_CH.xml";
        public const string WLRScriptResources_DE = "WLRScriptResources_DE.xml";
        public const string WLRScriptResources_SP = "WLRScriptResources_SP.xml";

        //Monitor
        public const string ScriptInstructionsInEnglish = "WNVScriptResource_EN.xml";
        /// <summary>
        /// This set covers three languages only (English, Japanese and Chinese), and its values use
        /// the singular WNVScriptResource.
        /// </summary>
        public const string ScriptInstructionsInJapanese = "WNVScriptResource_JP.xml";
        public const string ScriptInstructionsInChinese = "WNVScriptResource_CH.xml";

        //TCE
        public const string TCEResourcesInEnglish = "TCE_EN.xml";
        /// <summary>
        /// The TCE files use the _EN form for English too, with the same four other suffixes.
        /// </summary>
        public const string TCEResourcesInJapanese = "TCE_JP.xml";
        public const string TCEResourcesInGerman = "TCE_DE.xml";
        public const string TCEResourcesInSpanish = "TCE_SP.xml";
        public const string TCEResourcesInChinese = "TCE_CH.xml";

        //FBD//
        public const string FT1AFBDInfo = "FT1AInsInfo.xml";

        /// <summary>
        /// There is one FBD instruction file per FT1A model, and all five share
        /// FT1AInstructionTagRangeFBD.xml, a different file from the FT1AInstructionTagRange.xml of
        /// the FT1A groups above.
        /// </summary>
        public const string FT1AX12FBDInstructions = "FT1AInsInfo_X12FBD.xml";
        public const string FT1AX12FBDInstructionTagRange = "FT1AInstructionTagRangeFBD.xml";

        public const string FT1AX24FBDInstructions = "FT1AInsInfo_X24FBD.xml";
        public const string FT1AX24FBDInstructionTagRange = "FT1AInstructionTagRangeFBD.xml";

        public const string FT1AX40FBDInstructions = "FT1AInsInfo_X40FBD.xml";
        public const string FT1AX40FBDInstructionTagRange = "FT1AInstructionTagRangeFBD.xml";

        public const string FT1AX48FBDInstructions = "FT1AInsInfo_X48FBD.xml";
        public const string FT1AX48FBDInstructionTagRange = "FT1AInstructionTagRangeFBD.xml";

        /// <summary>
        /// The Touch value inserts XFT1A-Touch between the underscore and FBD, unlike the X12 to
        /// X48 pattern.
        /// </summary>
        public const string FT1AXTouchFBDInstructions = "FT1AInsInfo_XFT1A-TouchFBD.xml";
        public const string FT1AXTouchFBDInstructionTagRange = "FT1AInstructionTagRangeFBD.xml";
    }
}
