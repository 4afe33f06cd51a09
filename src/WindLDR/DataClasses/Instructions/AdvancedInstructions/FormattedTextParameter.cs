using System;
using System.Collections.Generic;
using CommonInterfaces;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// This class stores information about a Text with Effect parameter: direct text entries or
    /// the ID of a text in the text list, shown with blink, invert and scroll options.
    /// </summary>
    [Serializable()]
    public class FormattedTextParameter : IMSGInstructionParaData
    {
        bool isBlinkOptionSelected = false;
        bool isInvertOptionSelected = false;
        bool isScrollSelected = false;
        bool isDirectText = true;
        int formattedTextID = 0;
        List<MSGParameter> formattedTextList = new List<MSGParameter>();

        public FormattedTextParameter()
        {
        }

        /// <summary>
        /// Copies the settings and clones every direct text entry.
        /// </summary>
        public IMSGInstructionParaData DeepClone()
        {
            FormattedTextParameter clone = new FormattedTextParameter();
            clone.IsBlinkOptionSelected = this.isBlinkOptionSelected;
            clone.IsInvertOptionSelected = this.isInvertOptionSelected;
            clone.IsScrollSelected = this.isScrollSelected;
            clone.IsDirectText = this.isDirectText;
            clone.FormattedTextID = this.formattedTextID;
            this.formattedTextList.ForEach(parameter => clone.FormattedTextList.Add(parameter.DeepClone()));
            return clone;
        }

        /// <summary>
        /// This flag indicates weather the text has to be blinked or not.
        /// </summary>
        public bool IsBlinkOptionSelected
        {
            get { return isBlinkOptionSelected; }
            set { isBlinkOptionSelected = value; }
        }

        /// <summary>
        /// This flag indicates weather the text has to be inverted or not.
        /// </summary>
        public bool IsInvertOptionSelected
        {
            get { return isInvertOptionSelected; }
            set { isInvertOptionSelected = value; }
        }

        /// <summary>
        /// This flag indicates weather the text has to be scrolled or not.
        /// </summary>
        public bool IsScrollSelected
        {
            get { return isScrollSelected; }
            set { isScrollSelected = value; }
        }

        /// <summary>
        /// True when the text is held in FormattedTextList; false when it is the text list entry
        /// FormattedTextID.
        /// </summary>
        public bool IsDirectText
        {
            get { return isDirectText; }
            set { isDirectText = value; }
        }

        /// <summary>
        /// ID of the text in the text list used by indirect text.
        /// </summary>
        public int FormattedTextID
        {
            get { return formattedTextID; }
            set { formattedTextID = value; }
        }

        /// <summary>
        /// Text entries of direct text.
        /// </summary>
        public List<MSGParameter> FormattedTextList
        {
            get { return formattedTextList; }
            set { formattedTextList = value; }
        }
    }
}
