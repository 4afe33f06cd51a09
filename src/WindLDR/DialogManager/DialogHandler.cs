using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Structures;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Opens the settings dialog of a monitored PID instruction from its monitor (Refer PID): the
    /// instruction's operands and settings are shown; only in edit mode does OK hand the edited
    /// ones back through the ref arguments.
    /// </summary>
    public class DialogHandler
    {
        /// <summary>
        /// Shows the PID (touch/FC6A PIDA) instruction dialog.
        /// </summary>
        public void ShowPIDTouchDialogg(ref int command, int symbolTableId, ref List<OperandStruct> symbolRefSource, ITagProvider tagManager,
            ref global::CommonInterfaces.IRungElementConfiguration rungElementConfigurationData, global::CommonInterfaces.IProgramEditor ladder, bool isInEditMode)
        {
            global::CommonInterfaces.IRungElementConfiguration settings = rungElementConfigurationData != null ? rungElementConfigurationData.DeepClone() : null;
            using (PIDInstructionFT1ATouchDialog dialog = new PIDInstructionFT1ATouchDialog(command, tagManager, symbolTableId, ladder, isInEditMode))
            {
                dialog.LoadSymbol(symbolRefSource, settings);
                List<OperandStruct> operands = null;
                dialog.GetSymbolRef = (list, id, dataType) => { operands = new List<OperandStruct>(list); };
                if (dialog.ShowDialog() == DialogResult.OK && isInEditMode && operands != null)
                {
                    symbolRefSource = operands;
                    rungElementConfigurationData = dialog.PIDTouchConfigurationData;
                }
            }
        }

        /// <summary>
        /// Shows the PIDD instruction dialog (whatever command the caller passes) through the
        /// dialog manager; in view mode the caller's operands and settings stay as they are.
        /// </summary>
        public void ShowPIDDDialog(ref int command, int symbolTableId, ref List<OperandStruct> symbolRefSource, ITagProvider tagManager,
            ref global::CommonInterfaces.IRungElementConfiguration rungElementConfigurationData, global::CommonInterfaces.IProgramEditor ladder, bool isInEditMode)
        {
            int piddCommand = CursorTypes.PIDD;
            List<OperandStruct> operands = new List<OperandStruct>(symbolRefSource);
            global::CommonInterfaces.IRungElementConfiguration settings = rungElementConfigurationData != null ? rungElementConfigurationData.DeepClone() : null;
            new dialogManager().ShowInstructionDialog(ref piddCommand, symbolTableId, ref operands, tagManager, ref settings, 0, ladder);
            if (isInEditMode)
            {
                symbolRefSource = operands;
                rungElementConfigurationData = settings;
            }
        }
    }
}
