/*
 * Bundles one input, one control and one output settings object with a VisibleSettings integer
 * into a rung element configuration. The constructor creates fresh default instances of all three
 * parts so none starts null, and DeepClone builds an independent copy by deep-cloning each part.
 */
using System;
using CommonInterfaces;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.DataClasses.Instructions;
using WindLDR.DataClasses.Online;

using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.RungManagement;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    [Serializable()]
    public class PIDTouchSettings : IRungElementConfiguration
    {
        #region variables

        PIDTouchInputSetting aPIDTouchInputSetting=null;
        PIDTouchOutputSetting aPIDTouchOutputSetting = null;
        PIDTouchControlSetting aPIDTouchControlSetting = null;
        int visibleSettigs = 0;
        #endregion

        #region Constructors
        public PIDTouchSettings()
         {
            aPIDTouchInputSetting = new PIDTouchInputSetting();
            aPIDTouchControlSetting = new PIDTouchControlSetting();
            aPIDTouchOutputSetting = new PIDTouchOutputSetting();
            VisibleSettings = 0;
        }
        #endregion

        #region Properties
        public PIDTouchInputSetting PIDTouchInputSettings
        {
            get { return aPIDTouchInputSetting; }
            set { aPIDTouchInputSetting = value; }
        }
        public PIDTouchControlSetting PIDTouchControlSettingss
        {
            get { return aPIDTouchControlSetting; }
            set { aPIDTouchControlSetting = value; }
        }

        public PIDTouchOutputSetting PIDTouchOutputSettingss
        {
            get { return aPIDTouchOutputSetting; }
            set { aPIDTouchOutputSetting = value; }
        }

        public int VisibleSettings
        {
            get { return visibleSettigs; }
            set { visibleSettigs = value; }
        }
        #endregion


        public IRungElementConfiguration DeepClone()
        {
            // Calls DeepClone on the current value of each of the three parts, so all must be
            // non-null. The clones replace the default parts made by the new object's own
            // constructor.
            return new PIDTouchSettings() 
               { 
                   PIDTouchControlSettingss=this.PIDTouchControlSettingss.DeepClone(),
                   PIDTouchInputSettings=this.PIDTouchInputSettings.DeepClone(),
                   PIDTouchOutputSettingss=this.PIDTouchOutputSettingss.DeepClone(),
                   VisibleSettings=this.VisibleSettings
               };
        }
    }
}
