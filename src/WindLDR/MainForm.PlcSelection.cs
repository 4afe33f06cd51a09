using System.Windows.Forms;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.DialogManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;

namespace WindLDR
{
    public partial class MainForm
    {
        /// <summary>
        /// Configuration > PLC Selection: the type chosen in the PLC list becomes the project's,
        /// after the warning of what the change does. A ladder program keeps its rungs and takes
        /// the type's PLC and the compatible part of its settings; an FBD program is cleared for a new ladder project of the
        /// type. The editor is shown anew for the type.
        /// </summary>
        private void SelectPlcType()
        {
            if (!PLCTypeDependentFunctionality.Instance.SupportsPLCSelectionDialog())
            {
                return;
            }
            string plcName = new DialogManager.dialogManager().ShowPLCList(false);
            EnumPLCTypes plcType = GlobalFunctions.GetEnumPLCTypeFromPLCName(plcName);
            if (plcType == EnumPLCTypes.Undefined || (plcType == GlobalFunctions.PLCType && fbdEditor == null)
                || MessageBox.Show(this, HelperFunctions.GetPLCChangeMessageText(plcName, FT1AProgramType.LadderDiagram), GlobalFunctions.GetMessageBoxTitle(),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
            {
                return;
            }
            if (fbdEditor != null)
            {
                if (!SaveModifiedProject())
                {
                    return;
                }
                CloseFbdProgram();
                GlobalFunctions.PLCType = plcType;
                NewProject();
            }
            else
            {
                // The settings of the type take what is compatible of the settings before.
                IPlc oldPlc = ladder.GetPlc();
                GlobalFunctions.PLCType = plcType;
                ladder.SetPlc(plcType);
                new FASFunctions().ChangeFunctionAreaSettings(ladder.GetPlc().GetFunctionAreaSettings(), ladder.GetPlc(), oldPlc.GetFunctionAreaSettings(), oldPlc, ladder);
                ladder.GetPlc().GetFunctionAreaSettings().IsModified = true;
                // Every rung is converted again, so its devices are checked against the new type.
                ladder.SetIsModifiedForAllPrograms(true);
            }
            ShowLadderEditor();
        }
    }
}
