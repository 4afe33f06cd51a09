/*
 * Stores ladder printing options: four margins, two on/off choices for rung output, a zoom value
 * and a scaling choice. Values are plain fields with no range checks, so a negative margin or a
 * zero zoom is stored as given.
 */
using WindLDR.CommonInterfaces;
using WindLDR.Globals.Enums;

namespace WindLDR.DataClasses.PrintManagement
{
    public class LadderSettings:ILadderSettings
    {
        /// <summary>
        /// All four margins start at 5; this class does not fix a unit.
        /// </summary>
        int ladderListMarginLeft = 5;
        int ladderListMarginRight = 5;
        int ladderListMarginTop = 5;
        int ladderListMarginBottom = 5;
        bool printRungContinously = true;
        bool printRungNumbers = true;
        /// <summary>
        /// Backs the PrintZoomFactor property, whatever the field name says. It starts at 1.0f and
        /// is returned exactly as stored, with no conversion between factor and percent.
        /// </summary>
        float printZoomPercentage = 1.0f;
        /// <summary>
        /// Not initialized, so it begins at the ScalingOptions zero value.
        /// </summary>
        ScalingOptions selectedScalingOption;
        public int LadderListMarginLeft
        {
            get
            {
                return ladderListMarginLeft;
            }
            set
            {
                ladderListMarginLeft = value;
            }
        }        
        public int LadderListMarginRight
        {
            get
            {
                return ladderListMarginRight;
            }
            set
            {
                ladderListMarginRight = value;
            }
        }        
        public int LadderListMarginTop
        {
            get
            {
                return ladderListMarginTop;
            }
            set
            {
                ladderListMarginTop = value;
            }
        }
        public int LadderListMarginBottom
        {
            get
            {
                return ladderListMarginBottom;
            }
            set
            {
                ladderListMarginBottom = value;
            }
        }
        /// <summary>
        /// Both rung flags start true and are independent of each other.
        /// </summary>
        public bool PrintRungContinously
        {
            get
            {
                return printRungContinously;
            }
            set
            {
                printRungContinously = value;
            }
        }
        public bool PrintRungNumbers
        {
            get
            {
                return printRungNumbers;
            }
            set
            {
                printRungNumbers = value;
            }
        }        
        public float PrintZoomFactor
        {
            get
            {
                return printZoomPercentage;
            }
            set
            {
                printZoomPercentage = value;
            }
        }        
        public ScalingOptions ScalingOptionSelected
        {
            get
            {
                return selectedScalingOption;
            }
            set
            {
                selectedScalingOption = value;
            }
        }
    }
}
