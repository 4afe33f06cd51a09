using System.Collections;
using System.Collections.Generic;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.ConfigurationManagement;

namespace WindLDR.DataClasses.PLCs
{
    /// <summary>
    /// The code-file sections every PLC keeps (timer, counter, label and sum-check information)
    /// and the comment-download and size rules that a PLC family may replace.
    /// </summary>
    public partial class PLC : IPlc
    {
        public List<byte> TimerInformationData
        {
            get { return this.timerInformationData; }
            set { this.timerInformationData = value; }
        }

        public List<byte> CounterInformationData
        {
            get { return this.counterInformationData; }
            set { this.counterInformationData = value; }
        }

        public List<byte> LabelInformationData
        {
            get { return this.labelAdressInformationData; }
            set { this.labelAdressInformationData = value; }
        }

        public List<byte> SumCheckData
        {
            get { return this.sumCheckInformationData; }
            set { this.sumCheckInformationData = value; }
        }

        public int RestoreMacro
        {
            get { return this.restoreMacro; }
            set { this.restoreMacro = value; }
        }

        public string ProtectionPassword
        {
            get { return this.protectionPassword; }
            set { this.protectionPassword = value; }
        }

        /// <summary>
        /// The size of the timer section of the code file: the buffer the PLC type was given.
        /// </summary>
        public virtual int GetTimerInformationSize()
        {
            return this.timerInformationData == null ? 0 : this.timerInformationData.Count;
        }

        public virtual int GetCounterInformationSize()
        {
            return this.counterInformationData == null ? 0 : this.counterInformationData.Count;
        }

        public virtual int GetLabelAdressInformationSize()
        {
            return this.labelAdressInformationData == null ? 0 : this.labelAdressInformationData.Count;
        }

        public virtual int GetCheckSumSize()
        {
            return this.sumCheckInformationData == null ? 0 : this.sumCheckInformationData.Count;
        }

        /// <summary>
        /// The coil type of the instruction with the given mnemonic command; 0 when the PLC has no
        /// such instruction.
        /// </summary>
        public virtual int GetCoilTypeFromMnemonicCommand(string command)
        {
            InstructionListInstruction instruction = ConfigurationManager.Instance.GetInstruction(command);
            return instruction == null ? 0 : instruction.InstructionId;
        }

        /// <summary>
        /// The label table is kept as read from the code file; PLC families whose code file holds
        /// a label address table rebuild it.
        /// </summary>
        public virtual void SetLabelAddressTable(ILadder ladder, long codefileSize)
        {
        }

        /// <summary>
        /// Comment data goes after the user program without a jump code unless the PLC family
        /// needs one.
        /// </summary>
        public virtual int GetCommentDownloadJumpCodeSize()
        {
            return 0;
        }

        /// <summary>
        /// The room left for comments in the largest code file the PLC accepts.
        /// </summary>
        public virtual int GetMaximumSizeForCommentDownload()
        {
            return (int)this.GetMaximumCodeFileSizeInByte() - this.GetCommentDownloadJumpCodeSize();
        }

        public virtual void GetJumpCodesForCommentDownload(ArrayList binaryCodes)
        {
        }

        /// <summary>
        /// The user program with the timer, counter, label and sum-check sections and the function
        /// area settings.
        /// </summary>
        public virtual long GetTotalCodeSize(long userProgramSize)
        {
            return userProgramSize + this.GetTimerInformationSize() + this.GetCounterInformationSize()
                + this.GetLabelAdressInformationSize() + this.GetCheckSumSize() + this.GetFunctionAreaSettingsSize();
        }
    }
}
