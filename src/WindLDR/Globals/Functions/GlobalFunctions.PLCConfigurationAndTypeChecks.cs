/*
 * Maps each PLC model in EnumPLCTypes to the XML data files and display name the editor uses for
 * it, and answers which model family a given value belongs to. SetPLCConfigurationInformation
 * writes four file-name fields plus enumPLCTypes and currentPLC, which are static state shared
 * across GlobalFunctions. GetTagRangeFileNameForPLC returns just the tag range name for a model
 * and leaves that state alone. The Is... predicates build family checks by OR-ing smaller leaf
 * checks on single enum values. Most IsEnable... checks do not read their plcType argument and
 * instead ask the shared PLCTypeDependentFunctionality.Instance; IsEnableMCProtocol asks
 * GetInstance(plcType).
 */
using System;
using WindLDR.Globals.Enums;
using WindLDR.Globals.PLCTypeDependentFunctionalities;

namespace WindLDR.Globals.Functions
{
  public partial class GlobalFunctions
  {
    #region " Static conversion functions "
    /// <summary>
    /// Set the file paths
    /// Set the other Globals common data like enumPLCTypes
    /// </summary>
    private static void SetPLCConfigurationInformation(EnumPLCTypes plcType)
    {
      // Every branch, default included, assigns all six fields: instruction set, instruction info,
      // tag range and instruction tag range file names, then enumPLCTypes and currentPLC. No value
      // from a previously selected model survives a call, and the fields always change together as
      // one configuration.
      switch (plcType)
      {
        // The OpenNet case assigns exactly the same six values as the default branch, so an
        // explicit OpenNet and an unknown value end in the same state.
        case EnumPLCTypes.OpenNet:
          plcInstructionSetFileName = "OpenNetIns.xml";
          plcInstructionInfoFileName = "OpenNetInstructionInfo.xml";
          plcTagRangeFileName = "OpenNetTagRange.xml";
          plcInstructionTangRangeFileName = "OpenNetInstructionTagRange.xml";

          enumPLCTypes = EnumPLCTypes.OpenNet;
          currentPLC = "OpenNet";
          break;
        // All six FC4A models share FC4A-InstructionInfo.xml and FC4AInstructionTagRange.xml; only
        // the instruction set and tag range files are per model. The currentPLC display string is
        // not the file stem: here the files use "FC4A-C10R2" but currentPLC is "FC4A-C10R2X".
        case EnumPLCTypes.FC4A_C10R2:
          plcInstructionSetFileName = "FC4A-C10R2Ins.xml";
          plcInstructionInfoFileName = "FC4A-InstructionInfo.xml";
          plcTagRangeFileName = "FC4A-C10R2TagRange.xml";
          plcInstructionTangRangeFileName = "FC4AInstructionTagRange.xml";

          enumPLCTypes = EnumPLCTypes.FC4A_C10R2;
          currentPLC = "FC4A-C10R2X";
          break;
        case EnumPLCTypes.FC4A_C16R2:
          plcInstructionSetFileName = "FC4A-C16R2Ins.xml";
          plcInstructionInfoFileName = "FC4A-InstructionInfo.xml";
          plcTagRangeFileName = "FC4A-C16R2TagRange.xml";
          plcInstructionTangRangeFileName = "FC4AInstructionTagRange.xml";

          enumPLCTypes = EnumPLCTypes.FC4A_C16R2;
          currentPLC = "FC4A-C16R2X";
          break;
        case EnumPLCTypes.FC4A_C24R2:
          plcInstructionSetFileName = "FC4A-C24R2Ins.xml";
          plcInstructionInfoFileName = "FC4A-InstructionInfo.xml";
          plcTagRangeFileName = "FC4A-C24R2TagRange.xml";
          plcInstructionTangRangeFileName = "FC4AInstructionTagRange.xml";

          enumPLCTypes = EnumPLCTypes.FC4A_C24R2;
          currentPLC = "FC4A-C24R2X";
          break;
        case EnumPLCTypes.FC4A_D20:
          plcInstructionSetFileName = "FC4A-D20Ins.xml";
          plcInstructionInfoFileName = "FC4A-InstructionInfo.xml";
          plcTagRangeFileName = "FC4A-D20TagRange.xml";
          plcInstructionTangRangeFileName = "FC4AInstructionTagRange.xml";

          enumPLCTypes = EnumPLCTypes.FC4A_D20;
          currentPLC = "FC4A-D20X3";
          break;
        case EnumPLCTypes.FC4A_D20R:
          plcInstructionSetFileName = "FC4A-D20RIns.xml";
          plcInstructionInfoFileName = "FC4A-InstructionInfo.xml";
          plcTagRangeFileName = "FC4A-D20RTagRange.xml";
          plcInstructionTangRangeFileName = "FC4AInstructionTagRange.xml";

          enumPLCTypes = EnumPLCTypes.FC4A_D20R;
          currentPLC = "FC4A-D20RX1";
          break;
        case EnumPLCTypes.FC4A_D40:
          plcInstructionSetFileName = "FC4A-D40Ins.xml";
          plcInstructionInfoFileName = "FC4A-InstructionInfo.xml";
          plcTagRangeFileName = "FC4A-D40TagRange.xml";
          plcInstructionTangRangeFileName = "FC4AInstructionTagRange.xml";

          enumPLCTypes = EnumPLCTypes.FC4A_D40;
          currentPLC = "FC4A-D40X3";
          break;
        // FC5A models split by their info file: the three C models load
        // FC5A-Brick-InstructionInfo.xml, while the D16R, D32 and D12 models below load
        // FC5A-Book-InstructionInfo.xml. All of them share FC5AInstructionTagRange.xml.
        case EnumPLCTypes.FC5A_C10R2:
          plcInstructionSetFileName = "FC5A-C10R2Ins.xml";
          plcInstructionInfoFileName = "FC5A-Brick-InstructionInfo.xml";
          plcTagRangeFileName = "FC5A-C10R2TagRange.xml";
          plcInstructionTangRangeFileName = "FC5AInstructionTagRange.xml";

          enumPLCTypes = EnumPLCTypes.FC5A_C10R2;
          currentPLC = "FC5A-C10R2X";
          break;
        case EnumPLCTypes.FC5A_C16R2:
          plcInstructionSetFileName = "FC5A-C16R2Ins.xml";
          plcInstructionInfoFileName = "FC5A-Brick-InstructionInfo.xml";
          plcTagRangeFileName = "FC5A-C16R2TagRange.xml";
          plcInstructionTangRangeFileName = "FC5AInstructionTagRange.xml";

          enumPLCTypes = EnumPLCTypes.FC5A_C16R2;
          currentPLC = "FC5A-C16R2X";
          break;
        case EnumPLCTypes.FC5A_C24R2:
          plcInstructionSetFileName = "FC5A-C24R2Ins.xml";
          plcInstructionInfoFileName = "FC5A-Brick-InstructionInfo.xml";
          plcTagRangeFileName = "FC5A-C24R2TagRange.xml";
          plcInstructionTangRangeFileName = "FC5AInstructionTagRange.xml";

          enumPLCTypes = EnumPLCTypes.FC5A_C24R2;
          currentPLC = "FC5A-C24R2X";
          break;
        case EnumPLCTypes.FC5A_D16R:
          plcInstructionSetFileName = "FC5A-D16RIns.xml";
          plcInstructionInfoFileName = "FC5A-Book-InstructionInfo.xml";
          plcTagRangeFileName = "FC5A-D16RTagRange.xml";
          plcInstructionTangRangeFileName = "FC5AInstructionTagRange.xml";

          enumPLCTypes = EnumPLCTypes.FC5A_D16R;
          currentPLC = "FC5A-D16RX1";
          break;
        case EnumPLCTypes.FC5A_D32:
          plcInstructionSetFileName = "FC5A-D32Ins.xml";
          plcInstructionInfoFileName = "FC5A-Book-InstructionInfo.xml";
          plcTagRangeFileName = "FC5A-D32TagRange.xml";
          plcInstructionTangRangeFileName = "FC5AInstructionTagRange.xml";

          enumPLCTypes = EnumPLCTypes.FC5A_D32;
          currentPLC = "FC5A-D32X3";
          break;
        case EnumPLCTypes.FC5A_D12:
          plcInstructionSetFileName = "FC5A-D12Ins.xml";
          plcInstructionInfoFileName = "FC5A-Book-InstructionInfo.xml";
          plcTagRangeFileName = "FC5A-D12TagRange.xml";
          plcInstructionTangRangeFileName = "FC5AInstructionTagRange.xml";

          enumPLCTypes = EnumPLCTypes.FC5A_D12;
          currentPLC = "FC5A-D12X1E";
          break;
        // The four FT1A controller models and FT1A_TOUCH share FT1A-InstructionInfo.xml and
        // FT1AInstructionTagRange.xml. Their currentPLC strings drop the "X" and use only the
        // number, for example FT1A_X12 becomes "FT1A-12".
        case EnumPLCTypes.FT1A_X12:
          plcInstructionSetFileName = "FT1A-X12Ins.xml";
          plcInstructionInfoFileName = "FT1A-InstructionInfo.xml";
          plcTagRangeFileName = "FT1A-X12TagRange.xml";
          plcInstructionTangRangeFileName = "FT1AInstructionTagRange.xml";

          enumPLCTypes = EnumPLCTypes.FT1A_X12;
          currentPLC = "FT1A-12";
          break;
        case EnumPLCTypes.FT1A_X24:
          plcInstructionSetFileName = "FT1A-X24Ins.xml";
          plcInstructionInfoFileName = "FT1A-InstructionInfo.xml";
          plcTagRangeFileName = "FT1A-X24TagRange.xml";
          plcInstructionTangRangeFileName = "FT1AInstructionTagRange.xml";

          enumPLCTypes = EnumPLCTypes.FT1A_X24;
          currentPLC = "FT1A-24";
          break;
        case EnumPLCTypes.FT1A_X40:
          plcInstructionSetFileName = "FT1A-X40Ins.xml";
          plcInstructionInfoFileName = "FT1A-InstructionInfo.xml";
          plcTagRangeFileName = "FT1A-X40TagRange.xml";
          plcInstructionTangRangeFileName = "FT1AInstructionTagRange.xml";

          enumPLCTypes = EnumPLCTypes.FT1A_X40;
          currentPLC = "FT1A-40";
          break;
        case EnumPLCTypes.FT1A_X48:
          plcInstructionSetFileName = "FT1A-X48Ins.xml";
          plcInstructionInfoFileName = "FT1A-InstructionInfo.xml";
          plcTagRangeFileName = "FT1A-X48TagRange.xml";
          plcInstructionTangRangeFileName = "FT1AInstructionTagRange.xml";

          enumPLCTypes = EnumPLCTypes.FT1A_X48;
          currentPLC = "FT1A-48";
          break;
        // The touch model's instruction set file is named "FT1A-Touch.xml", not in the
        // "<model>Ins.xml" pattern the other cases use. Its display name contains a space rather
        // than a hyphen.
        case EnumPLCTypes.FT1A_TOUCH:
          plcInstructionSetFileName = "FT1A-Touch.xml";
          plcInstructionInfoFileName = "FT1A-InstructionInfo.xml";
          plcTagRangeFileName = "FT1A-TouchTagRange.xml";
          plcInstructionTangRangeFileName = "FT1AInstructionTagRange.xml";

          enumPLCTypes = EnumPLCTypes.FT1A_TOUCH;
          currentPLC = "FT1A Touch";
          break;

        // All FC6A and FC6B cases point at the same FC6AInstructionTagRange.xml. For every FC6A
        // brick model, currentPLC equals the file-name stem.
        case EnumPLCTypes.FC6A_C16XXXE:
          plcInstructionSetFileName = "FC6A-C16XXXEIns.xml";
          plcInstructionInfoFileName = "FC6A-Brick-InstructionInfo.xml";
          plcTagRangeFileName = "FC6A-C16XXXETagRange.xml";
          plcInstructionTangRangeFileName = "FC6AInstructionTagRange.xml";

          enumPLCTypes = EnumPLCTypes.FC6A_C16XXXE;
          currentPLC = "FC6A-C16XXXE";
          break;
        case EnumPLCTypes.FC6A_C24XXXE:
          plcInstructionSetFileName = "FC6A-C24XXXEIns.xml";
          plcInstructionInfoFileName = "FC6A-Brick-InstructionInfo.xml";
          plcTagRangeFileName = "FC6A-C24XXXETagRange.xml";
          plcInstructionTangRangeFileName = "FC6AInstructionTagRange.xml";

          enumPLCTypes = EnumPLCTypes.FC6A_C24XXXE;
          currentPLC = "FC6A-C24XXXE";
          break;
        case EnumPLCTypes.FC6A_C40XXXE:
          plcInstructionSetFileName = "FC6A-C40XXXEIns.xml";
          plcInstructionInfoFileName = "FC6A-Brick-InstructionInfo.xml";
          plcTagRangeFileName = "FC6A-C40XXXETagRange.xml";
          plcInstructionTangRangeFileName = "FC6AInstructionTagRange.xml";

          enumPLCTypes = EnumPLCTypes.FC6A_C40XXXE;
          currentPLC = "FC6A-C40XXXE";
          break;

        // The FC6B brick models have their own instruction set and tag range files. For the
        // instruction info and instruction tag range they reuse the FC6A brick files.
        case EnumPLCTypes.FC6B_C16XXX:
          plcInstructionSetFileName = "FC6B-C16XXXIns.xml";
          plcInstructionInfoFileName = "FC6A-Brick-InstructionInfo.xml";
          plcTagRangeFileName = "FC6B-C16XXXTagRange.xml";
          plcInstructionTangRangeFileName = "FC6AInstructionTagRange.xml";

          enumPLCTypes = EnumPLCTypes.FC6B_C16XXX;
          currentPLC = "FC6B-C16XXX";
          break;
        case EnumPLCTypes.FC6B_C24XXX:
          plcInstructionSetFileName = "FC6B-C24XXXIns.xml";
          plcInstructionInfoFileName = "FC6A-Brick-InstructionInfo.xml";
          plcTagRangeFileName = "FC6B-C24XXXTagRange.xml";
          plcInstructionTangRangeFileName = "FC6AInstructionTagRange.xml";

          enumPLCTypes = EnumPLCTypes.FC6B_C24XXX;
          currentPLC = "FC6B-C24XXX";
          break;
        case EnumPLCTypes.FC6B_C40XXX:
          plcInstructionSetFileName = "FC6B-C40XXXIns.xml";
          plcInstructionInfoFileName = "FC6A-Brick-InstructionInfo.xml";
          plcTagRangeFileName = "FC6B-C40XXXTagRange.xml";
          plcInstructionTangRangeFileName = "FC6AInstructionTagRange.xml";

          enumPLCTypes = EnumPLCTypes.FC6B_C40XXX;
          currentPLC = "FC6B-C40XXX";
          break;

        // FC6A_C40XXXEJ has its own set and tag range files. Like the other brick models it uses
        // the FC6A brick info file.
        case EnumPLCTypes.FC6A_C40XXXEJ:
          plcInstructionSetFileName = "FC6A-C40XXXEJIns.xml";
          plcInstructionInfoFileName = "FC6A-Brick-InstructionInfo.xml";
          plcTagRangeFileName = "FC6A-C40XXXEJTagRange.xml";
          plcInstructionTangRangeFileName = "FC6AInstructionTagRange.xml";

          enumPLCTypes = EnumPLCTypes.FC6A_C40XXXEJ;
          currentPLC = "FC6A-C40XXXEJ";
          break;

        // FC6A D models are the only FC6A/FC6B cases that load FC6A-Book-InstructionInfo.xml.
        case EnumPLCTypes.FC6A_D16XXCEE:
          plcInstructionSetFileName = "FC6A-D16XXCEEIns.xml";
          plcInstructionInfoFileName = "FC6A-Book-InstructionInfo.xml";
          plcTagRangeFileName = "FC6A-D16XXCEETagRange.xml";
          plcInstructionTangRangeFileName = "FC6AInstructionTagRange.xml";

          enumPLCTypes = EnumPLCTypes.FC6A_D16XXCEE;
          currentPLC = "FC6A-D16XXCEE";
          break;
        case EnumPLCTypes.FC6A_D32XXCEE:
          plcInstructionSetFileName = "FC6A-D32XXCEEIns.xml";
          plcInstructionInfoFileName = "FC6A-Book-InstructionInfo.xml";
          plcTagRangeFileName = "FC6A-D32XXCEETagRange.xml";
          plcInstructionTangRangeFileName = "FC6AInstructionTagRange.xml";

          enumPLCTypes = EnumPLCTypes.FC6A_D32XXCEE;
          currentPLC = "FC6A-D32XXCEE";
          break;

        // The FC6B D models point at FC6A-Brick-InstructionInfo.xml, not the Book file used by the
        // FC6A D models above. A change to either info file affects them accordingly.
        case EnumPLCTypes.FC6B_D16XXC:
          plcInstructionSetFileName = "FC6B-D16XXCIns.xml";
          plcInstructionInfoFileName = "FC6A-Brick-InstructionInfo.xml";
          plcTagRangeFileName = "FC6B-D16XXCTagRange.xml";
          plcInstructionTangRangeFileName = "FC6AInstructionTagRange.xml";

          enumPLCTypes = EnumPLCTypes.FC6B_D16XXC;
          currentPLC = "FC6B-D16XXC";
          break;
        case EnumPLCTypes.FC6B_D32XXC:
          plcInstructionSetFileName = "FC6B-D32XXCIns.xml";
          plcInstructionInfoFileName = "FC6A-Brick-InstructionInfo.xml";
          plcTagRangeFileName = "FC6B-D32XXCTagRange.xml";
          plcInstructionTangRangeFileName = "FC6AInstructionTagRange.xml";

          enumPLCTypes = EnumPLCTypes.FC6B_D32XXC;
          currentPLC = "FC6B-D32XXC";
          break;

        // HG5_4_3G_V and HG2G_V load the same four HGxG-V files. After this call only enumPLCTypes
        // and currentPLC tell the two models apart.
        case EnumPLCTypes.HG5_4_3G_V:
          plcInstructionSetFileName = "HGxG-VIns.xml";
          plcInstructionInfoFileName = "HGxG-V-InstructionInfo.xml";
          plcTagRangeFileName = "HGxG-VTagRange.xml";
          plcInstructionTangRangeFileName = "HGxG-VInstructionTagRange.xml";

          enumPLCTypes = EnumPLCTypes.HG5_4_3G_V;
          currentPLC = "HG5G/4G/3G-V";
          break;

        case EnumPLCTypes.HG2G_V:
          plcInstructionSetFileName = "HGxG-VIns.xml";
          plcInstructionInfoFileName = "HGxG-V-InstructionInfo.xml";
          plcTagRangeFileName = "HGxG-VTagRange.xml";
          plcInstructionTangRangeFileName = "HGxG-VInstructionTagRange.xml";

          enumPLCTypes = EnumPLCTypes.HG2G_V;
          currentPLC = "HG2G-V";
          break;

        // FT2A_TOUCH and FT1J each have their own four files and share none of them with another
        // family.
        case EnumPLCTypes.FT2A_TOUCH:
          plcInstructionSetFileName = "FT2A-TouchIns.xml";
          plcInstructionInfoFileName = "FT2A-InstructionInfo.xml";
          plcTagRangeFileName = "FT2A-TouchTagRange.xml";
          plcInstructionTangRangeFileName = "FT2AInstructionTagRange.xml";

          enumPLCTypes = EnumPLCTypes.FT2A_TOUCH;
          currentPLC = "FT2A Touch";
          break;

        case EnumPLCTypes.FT1J:
          plcInstructionSetFileName = "FT1JIns.xml";
          plcInstructionInfoFileName = "FT1J-InstructionInfo.xml";
          plcTagRangeFileName = "FT1JTagRange.xml";
          plcInstructionTangRangeFileName = "FT1JInstructionTagRange.xml";

          enumPLCTypes = EnumPLCTypes.FT1J;
          currentPLC = "FT1J";
          break;

        // Any enum value without a case falls back to the full OpenNet configuration, including
        // enumPLCTypes = OpenNet. The stored type can therefore differ from the argument; for
        // example, a value added to EnumPLCTypes without a case here would leave enumPLCTypes
        // reading OpenNet.
        default:
          plcInstructionSetFileName = "OpenNetIns.xml";
          plcInstructionInfoFileName = "OpenNetInstructionInfo.xml";
          plcTagRangeFileName = "OpenNetTagRange.xml";
          plcInstructionTangRangeFileName = "OpenNetInstructionTagRange.xml";

          enumPLCTypes = EnumPLCTypes.OpenNet;
          currentPLC = "OpenNet";
          break;
      }
    }

    /// <summary>
    /// Returns the same tag range file name that SetPLCConfigurationInformation would store for the
    /// model, but writes no shared field. This lets callers look up another model's tag range file
    /// without switching the current configuration.
    /// </summary>
    public static string GetTagRangeFileNameForPLC(EnumPLCTypes plcType)
    {
      // Every branch overwrites this initial empty string. The result can only be empty if
      // PLCTagRangeFileName is.
      string strDesiredFileName = string.Empty;

      switch (plcType)
      {
        // Each listed case repeats the plcTagRangeFileName literal from
        // SetPLCConfigurationInformation. Renaming a tag range file means editing both switches,
        // or the two will disagree for that model.
        case EnumPLCTypes.OpenNet:
          strDesiredFileName = "OpenNetTagRange.xml";
          break;
        case EnumPLCTypes.FC4A_C10R2:
          strDesiredFileName = "FC4A-C10R2TagRange.xml";
          break;
        case EnumPLCTypes.FC4A_C16R2:
          strDesiredFileName = "FC4A-C16R2TagRange.xml";
          break;
        case EnumPLCTypes.FC4A_C24R2:
          strDesiredFileName = "FC4A-C24R2TagRange.xml";
          break;
        case EnumPLCTypes.FC4A_D20:
          strDesiredFileName = "FC4A-D20TagRange.xml";
          break;
        case EnumPLCTypes.FC4A_D20R:
          strDesiredFileName = "FC4A-D20RTagRange.xml";
          break;
        case EnumPLCTypes.FC4A_D40:
          strDesiredFileName = "FC4A-D40TagRange.xml";
          break;
        case EnumPLCTypes.FC5A_C10R2:
          strDesiredFileName = "FC5A-C10R2TagRange.xml";
          break;
        case EnumPLCTypes.FC5A_C16R2:
          strDesiredFileName = "FC5A-C16R2TagRange.xml";
          break;
        case EnumPLCTypes.FC5A_C24R2:
          strDesiredFileName = "FC5A-C24R2TagRange.xml";
          break;
        case EnumPLCTypes.FC5A_D16R:
          strDesiredFileName = "FC5A-D16RTagRange.xml";
          break;
        case EnumPLCTypes.FC5A_D32:
          strDesiredFileName = "FC5A-D32TagRange.xml";
          break;
        case EnumPLCTypes.FC5A_D12:
          strDesiredFileName = "FC5A-D12TagRange.xml";
          break;
        case EnumPLCTypes.FT1A_X12:
          strDesiredFileName = "FT1A-X12TagRange.xml";
          break;
        case EnumPLCTypes.FT1A_X24:
          strDesiredFileName = "FT1A-X24TagRange.xml";
          break;
        case EnumPLCTypes.FT1A_X40:
          strDesiredFileName = "FT1A-X40TagRange.xml";
          break;
        case EnumPLCTypes.FT1A_X48:
          strDesiredFileName = "FT1A-X48TagRange.xml";
          break;
        case EnumPLCTypes.FT1A_TOUCH:
          strDesiredFileName = "FT1A-TouchTagRange.xml";
          break;
        case EnumPLCTypes.FC6A_C16XXXE:
          strDesiredFileName = "FC6A-C16XXXETagRange.xml";
          break;
        case EnumPLCTypes.FC6A_C24XXXE:
          strDesiredFileName = "FC6A-C24XXXETagRange.xml";
          break;
        case EnumPLCTypes.FC6A_C40XXXE:
          strDesiredFileName = "FC6A-C40XXXETagRange.xml";
          break;
        case EnumPLCTypes.FC6B_C16XXX:
          strDesiredFileName = "FC6B-C16XXXTagRange.xml";
          break;
        case EnumPLCTypes.FC6B_C24XXX:
          strDesiredFileName = "FC6B-C24XXXTagRange.xml";
          break;
        case EnumPLCTypes.FC6B_C40XXX:
          strDesiredFileName = "FC6B-C40XXXTagRange.xml";
          break;
        case EnumPLCTypes.FC6A_C40XXXEJ:
          strDesiredFileName = "FC6A-C40XXXEJTagRange.xml";
          break;
        case EnumPLCTypes.FC6A_D16XXCEE:
          strDesiredFileName = "FC6A-D16XXCEETagRange.xml";
          break;
        case EnumPLCTypes.FC6A_D32XXCEE:
          strDesiredFileName = "FC6A-D32XXCEETagRange.xml";
          break;
        case EnumPLCTypes.FC6B_D16XXC:
          strDesiredFileName = "FC6B-D16XXCTagRange.xml";
          break;
        case EnumPLCTypes.FC6B_D32XXC:
          strDesiredFileName = "FC6B-D32XXCTagRange.xml";
          break;
        case EnumPLCTypes.FT2A_TOUCH:
          strDesiredFileName = "FT2A-TouchTagRange.xml";
          break;
        case EnumPLCTypes.FT1J:
          strDesiredFileName = "FT1JTagRange.xml";
          break;
        // The HG5_4_3G_V and HG2G_V values have no case here and reach this branch. The result is
        // then the value of PLCTagRangeFileName for the current configuration, not a name derived
        // from plcType. For example, if the current setup is OpenNet, asking for HG2G_V yields
        // whatever PLCTagRangeFileName holds for OpenNet.
        default:
          strDesiredFileName = PLCTagRangeFileName; 
          break;
      }

      return strDesiredFileName;
    }

    /// <summary>
    /// Leaf family check: the three FC4A C models count as brick. Any other value, including every
    /// FC5A model, returns false.
    /// </summary>
    public static bool IsFC4ABrick(EnumPLCTypes plcType)
    {
      if ((plcType == EnumPLCTypes.FC4A_C10R2) || (plcType == EnumPLCTypes.FC4A_C16R2) || (plcType == EnumPLCTypes.FC4A_C24R2))
        return true;
      return false;
    }

    /// <summary>
    /// The three FC4A D models (D20, D20R, D40) count as book. The brick and book sets do not
    /// overlap.
    /// </summary>
    public static bool IsFC4ABook(EnumPLCTypes plcType)
    {
      if ((plcType == EnumPLCTypes.FC4A_D20) || (plcType == EnumPLCTypes.FC4A_D20R) || (plcType == EnumPLCTypes.FC4A_D40))
        return true;
      return false;
    }

    /// <summary>
    /// FC5A brick set: the C10R2, C16R2 and C24R2 values only.
    /// </summary>
    public static bool IsFC5ABrick(EnumPLCTypes plcType)
    {
      if ((plcType == EnumPLCTypes.FC5A_C10R2) || (plcType == EnumPLCTypes.FC5A_C16R2) || (plcType == EnumPLCTypes.FC5A_C24R2))
        return true;
      return false;
    }

    /// <summary>
    /// FC5A book set: D16R, D32 and D12, matching the cases that load the FC5A Book info file.
    /// </summary>
    public static bool IsFC5ABook(EnumPLCTypes plcType)
    {
      if ((plcType == EnumPLCTypes.FC5A_D16R) || (plcType == EnumPLCTypes.FC5A_D32) || (plcType == EnumPLCTypes.FC5A_D12))
        return true;
      return false;
    }

    /// <summary>
    /// True for six values, the union of the FC4A brick and book sets.
    /// </summary>
    public static bool IsFC4A(EnumPLCTypes plcType)
    {
      if (IsFC4ABrick(plcType) || IsFC4ABook(plcType))
        return true;
      return false;
    }

    public static bool IsFC5A(EnumPLCTypes plcType)
    {
      if (IsFC5ABrick(plcType) || IsFC5ABook(plcType))
        return true;
      return false;
    }

    /// <summary>
    /// True for the twelve FC4A and FC5A values. No FC6A, FC6B, FT1A or other model is included.
    /// </summary>
    public static bool IsMicroSmart(EnumPLCTypes plcType)
    {
      if (IsFC4A(plcType) || IsFC5A(plcType))
        return true;
      return false;
    }

    public static bool IsOpenNet(EnumPLCTypes plcType)
    {
      if (plcType == EnumPLCTypes.OpenNet)
        return true;
      return false;
    }

    /// <summary>
    /// True for five values: the four FT1A controllers plus FT1A_TOUCH.
    /// </summary>
    public static bool IsFT1A(EnumPLCTypes plcType)
    {
      if (IsFT1AController(plcType) || IsFT1ADisplay(plcType))
        return true;
      return false;
    }

    /// <summary>
    /// Only the X12, X24, X40 and X48 controller values. The touch model is checked separately by
    /// IsFT1ADisplay.
    /// </summary>
    public static bool IsFT1AController(EnumPLCTypes plcType)
    {
      if ((plcType == EnumPLCTypes.FT1A_X12) || (plcType == EnumPLCTypes.FT1A_X24) || (plcType == EnumPLCTypes.FT1A_X40) || (plcType == EnumPLCTypes.FT1A_X48))
        return true;
      return false;
    }

    public static bool IsFT1ADisplay(EnumPLCTypes plcType)
    {
      if (plcType == EnumPLCTypes.FT1A_TOUCH)
        return true;
      return false;
    }

    /// <summary>
    /// True for eleven values, because it goes through IsFC6ABrick and IsFC6ABook, which also
    /// include the FC6B cut-down models. For example, IsFC6A(FC6B_C16XXX) returns true.
    /// </summary>
    public static bool IsFC6A(EnumPLCTypes plcType)
    {
      if (IsFC6ABrick(plcType) || IsFC6ABook(plcType))
        return true;
      return false;
    }

    /// <summary>
    /// Brick is the union of three disjoint sets: standard (three FC6A C models), cut-down (three
    /// FC6B C models) and CAN (one model), seven values in all.
    /// </summary>
    public static bool IsFC6ABrick(EnumPLCTypes plcType)
    {
      if (IsFC6ABrickStandard(plcType) || IsFC6ABrickCutDown(plcType) || IsFC6ABrickCAN(plcType))
        return true;
      return false;
    }

    public static bool IsFC6ABrickStandard(EnumPLCTypes plcType)
    {
      if ((plcType == EnumPLCTypes.FC6A_C16XXXE) || (plcType == EnumPLCTypes.FC6A_C24XXXE) || (plcType == EnumPLCTypes.FC6A_C40XXXE))
        return true;
      return false;
    }

    /// <summary>
    /// The cut-down set here is the FC6B C models. They are counted as FC6A bricks by the
    /// predicates above.
    /// </summary>
    public static bool IsFC6ABrickCutDown(EnumPLCTypes plcType)
    {
      if ((plcType == EnumPLCTypes.FC6B_C16XXX) || (plcType == EnumPLCTypes.FC6B_C24XXX) || (plcType == EnumPLCTypes.FC6B_C40XXX))
        return true;
      return false;
    }

    /// <summary>
    /// Only FC6A_C40XXXEJ is in the CAN set. It is not part of the standard brick set, although its
    /// file names follow the FC6A pattern.
    /// </summary>
    public static bool IsFC6ABrickCAN(EnumPLCTypes plcType)
    {
      if ((plcType == EnumPLCTypes.FC6A_C40XXXEJ))
        return true;
      return false;
    }

    /// <summary>
    /// Book is FC6A D16XXCEE and D32XXCEE (standard) plus FC6B D16XXC and D32XXC (cut-down), four
    /// values.
    /// </summary>
    public static bool IsFC6ABook(EnumPLCTypes plcType)
    {
      if (IsFC6ABookStandard(plcType) || IsFC6ABookCutDown(plcType))
        return true;
      return false;
    }

    public static bool IsFC6ABookStandard(EnumPLCTypes plcType)
    {
      if ((plcType == EnumPLCTypes.FC6A_D16XXCEE) || (plcType == EnumPLCTypes.FC6A_D32XXCEE))
        return true;
      return false;
    }

    public static bool IsFC6ABookCutDown(EnumPLCTypes plcType)
    {
      if ((plcType == EnumPLCTypes.FC6B_D16XXC) || (plcType == EnumPLCTypes.FC6B_D32XXC))
        return true;
      return false;
    }

    /// <summary>
    /// True for either HG value. The ternary yields the same bool as the comparison itself.
    /// </summary>
    public static bool IsHGxG_V(EnumPLCTypes plcType)
    {
      return (plcType == EnumPLCTypes.HG2G_V || plcType == EnumPLCTypes.HG5_4_3G_V) ? true : false;
    }

    /// <summary>
    /// Single-value check for FT2A_TOUCH. It does not overlap IsFT1ADisplay, which tests
    /// FT1A_TOUCH.
    /// </summary>
    public static bool IsFT2ATouch(EnumPLCTypes plcType)
    {
      return (plcType == EnumPLCTypes.FT2A_TOUCH) ? true : false;
    }

    public static bool IsFT1J(EnumPLCTypes plcType)
    {
      return (plcType == EnumPLCTypes.FT1J) ? true : false;
    }

    /// <summary>
    /// Decides by exclusion: false for the eighteen OpenNet, FC4A, FC5A and FT1A values. It is true
    /// for every other value, which includes FC6A, FC6B, HG, FT2A, FT1J and any enum value not
    /// named in this file.
    /// </summary>
    public static bool IsEnableUserDefinedMacro(EnumPLCTypes plcType)
    {
      if (IsOpenNet(plcType) || IsFC4A(plcType) || IsFC5A(plcType) || IsFT1A(plcType))
        return false;
      return true;
    }

    /// <summary>
    /// Uses the same exclusion set as IsEnableUserDefinedMacro, so the two methods always return
    /// the same result for a given value.
    /// </summary>
    public static bool IsEnableIndirectionDevice(EnumPLCTypes plcType)
    {
      if (IsOpenNet(plcType) || IsFC4A(plcType) || IsFC5A(plcType) || IsFT1A(plcType))
        return false;
      return true;
    }

    /// <summary>
    /// The plcType argument is not read. The answer comes from the shared
    /// PLCTypeDependentFunctionality.Instance, so it reflects whatever model that instance
    /// represents, whichever value the caller passes.
    /// </summary>
    public static bool IsEnableBACnetIP(EnumPLCTypes plcType)
    {
      return PLCTypeDependentFunctionality.Instance.SupportsBACnetIPSettingsForEthernetPort1FAS();
    }

    /// <summary>
    /// Like IsEnableBACnetIP, this ignores plcType and asks the shared instance, here about
    /// EtherNet/IP settings on the second Ethernet port.
    /// </summary>
    public static bool IsEnableEtherNetIP(EnumPLCTypes plcType)
    {
      return PLCTypeDependentFunctionality.Instance.SupportsEtherNetIPSettingsForEthernetPort2FAS();
    }

    /// <summary>
    /// Result comes entirely from the shared instance's SupportsDLOG2ndVersion; plcType is not
    /// consulted.
    /// </summary>
    public static bool IsEnableDLOG2nd(EnumPLCTypes plcType)
    {
      return PLCTypeDependentFunctionality.Instance.SupportsDLOG2ndVersion();
    }

    /// <summary>
    /// True only for the EditorOnWindLDR and AnotherWindow module configuration modes, and false
    /// for any other mode. The shared instance is asked once per comparison, and plcType is not
    /// read.
    /// </summary>
    public static bool IsEnableExpansionModules(EnumPLCTypes plcType)
    {
      if (PLCTypeDependentFunctionality.Instance.GetModuleConfigurationMode() == EnumModuleConfigurationMode.EditorOnWindLDR ||
          PLCTypeDependentFunctionality.Instance.GetModuleConfigurationMode() == EnumModuleConfigurationMode.AnotherWindow)
        return true;
      return false;
    }

    /// <summary>
    /// Ignores plcType and reports the shared instance's MQTT support for the first Ethernet port.
    /// </summary>
    public static bool IsEnableMQTTSettings(EnumPLCTypes plcType)
    {
      return PLCTypeDependentFunctionality.Instance.SupportsMQTTSettingsForEthernetPort1FAS();
    }

    /// <summary>
    /// Unlike the other IsEnable... methods, this one passes plcType to GetInstance, so the answer
    /// depends on the argument. It fetches that model's connection-mode list for
    /// EnumConnectionMode.Both and is true only if the list contains MCProtocolClient.
    /// </summary>
    public static bool IsEnableMCProtocol(EnumPLCTypes plcType)
    {
      return PLCTypeDependentFunctionality.GetInstance(plcType).GetConnectionsModeListForConnectionSettings(EnumConnectionMode.Both).Contains(EnumConnectionType.MCProtocolClient);
    }
    #endregion
  }
}
