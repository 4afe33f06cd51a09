/*
 * Holds two sets of expansion data register settings. Each set has a preset flag, a DrNo value, a
 * quantity, two optional relays with their own Use flags, and two ushort arrays: one for internal
 * contents and one for what the dialog box shows. The constructor fills in defaults and gives both
 * array pairs a length of zero through the Initialize methods. Those methods resize an array pair
 * and keep its leading values. CompareTo checks every setting and array element of both ranges.
 * SettingsChanged is a flag that the class itself only clears.
 */
using System;
using System.Collections.Generic;

using WindLDR.CommonInterfaces;

namespace WindLDR.DataClasses
{
    public class ExpansionDataRegisterSettings : IExpansionDataRegisterSettings
    {
        public ExpansionDataRegisterSettings()
        {
            // Range 1
            this.UsePresetRange1 = false;
            // Range 2 gets the same defaults below, so two freshly built objects compare equal
            // through CompareTo.
            this.DrNoRange1 = 2000;
            this.QuantityRange1 = 1;
            // Range 1-option setting
            this.UseInitializingRelayRange1 = false;
            // -1 is the value each relay number holds while its Use flag is false at construction.
            this.InitializingRelayRange1 = -1;
            this.UseBackupRelayRange1 = false;
            this.BackupRelayRange1 = -1;

            // Range 2
            this.UsePresetRange2 = false;
            this.DrNoRange2 = 2000;
            this.QuantityRange2 = 1;
            // Range 2-option setting
            this.UseInitializingRelayRange2 = false;
            this.InitializingRelayRange2 = -1;
            this.UseBackupRelayRange2 = false;
            this.BackupRelayRange2 = -1;

            // The arrays are still null here, so each call creates empty arrays for its range.
            // QuantityRange1 = 1 does not size them, and they stay zero-length until a caller
            // resizes them.
            this.InitializeExDataRegisterRange1(0);
            this.InitializeExDataRegisterRange2(0);
            // Cleared last so that construction itself counts as no change. No property setter in
            // this class sets the flag, so it changes only when a caller assigns it.
            this.SettingsChanged = false;
        }

        // Range 1
        public bool UsePresetRange1
        {
            get
            {
                return this.usePresetRange1;
            }

            set
            {
                this.usePresetRange1 = value;
            }
        }

        public short DrNoRange1
        {
            get
            {
                return this.drNoRange1;
            }

            set
            {
                this.drNoRange1 = value;
            }
        }

        public short QuantityRange1
        {
            get
            {
                return this.quantityRange1;
            }

            set
            {
                this.quantityRange1 = value;
            }
        }

        // Range 1-option setting
        public bool UseInitializingRelayRange1
        {
            get
            {
                return this.useInitializingRelayRange1;
            }

            set
            {
                this.useInitializingRelayRange1 = value;
            }
        }

        public short InitializingRelayRange1
        {
            get
            {
                return this.initializingRelayRange1;
            }

            set
            {
                this.initializingRelayRange1 = value;
            }
        }

        public bool UseBackupRelayRange1
        {
            get
            {
                return this.useBackupRelayRange1;
            }

            set
            {
                this.useBackupRelayRange1 = value;
            }
        }

        public short BackupRelayRange1
        {
            get
            {
                return this.backupRelayRange1;
            }

            set
            {
                this.backupRelayRange1 = value;
            }
        }

        /// <summary>
        /// The getter returns the stored array itself, so writes into it change this object's
        /// settings directly. The setter keeps the caller's array rather than a copy.
        /// </summary>
        public ushort[] ArrExDataRegistersRange1
        {
            get
            {
                return this.arrExDataRegistersRange1;
            }

            set
            {
                this.arrExDataRegistersRange1 = value;
            }
        }

        /// <summary>
        /// Kept in step with ArrExDataRegistersRange1 only by the Initialize methods, which resize
        /// both together; this setter can give it any length.
        /// </summary>
        public ushort[] ArrDisplayExDataRegistersRange1
        {
            get
            {
                return this.arrDisplayExDataRegistersRange1;
            }

            set
            {
                this.arrDisplayExDataRegistersRange1 = value;
            }
        }

        // Range 2
        public bool UsePresetRange2
        {
            get
            {
                return this.usePresetRange2;
            }

            set
            {
                this.usePresetRange2 = value;
            }
        }

        public short DrNoRange2
        {
            get
            {
                return this.drNoRange2;
            }

            set
            {
                this.drNoRange2 = value;
            }
        }

        public short QuantityRange2
        {
            get
            {
                return this.quantityRange2;
            }

            set
            {
                this.quantityRange2 = value;
            }
        }
        
        // Range 2-option setting
        public bool UseInitializingRelayRange2
        {
            get
            {
                return this.useInitializingRelayRange2;
            }

            set
            {
                this.useInitializingRelayRange2 = value;
            }
        }

        public short InitializingRelayRange2
        {
            get
            {
                return this.initializingRelayRange2;
            }

            set
            {
                this.initializingRelayRange2 = value;
            }
        }

        public bool UseBackupRelayRange2
        {
            get
            {
                return this.useBackupRelayRange2;
            }

            set
            {
                this.useBackupRelayRange2 = value;
            }
        }

        public short BackupRelayRange2
        {
            get
            {
                return this.backupRelayRange2;
            }

            set
            {
                this.backupRelayRange2 = value;
            }
        }

        public ushort[] ArrExDataRegistersRange2
        {
            get
            {
                return this.arrExDataRegistersRange2;
            }

            set
            {
                this.arrExDataRegistersRange2 = value;
            }
        }

        public ushort[] ArrDisplayExDataRegistersRange2
        {
            get
            {
                return this.arrDisplayExDataRegistersRange2;
            }

            set
            {
                this.arrDisplayExDataRegistersRange2 = value;
            }
        }

        /// <summary>
        /// CompareTo does not compare this flag, so two objects that differ only here compare
        /// equal.
        /// </summary>
        public bool SettingsChanged
        {
            get
            {
                return this.settingsChanged;
            }

            set
            {
                this.settingsChanged = value;
            }
        }

        /// <summary>
        /// Resizes both range-1 arrays to arrCount and keeps their leading values. For example,
        /// with an old array [5, 6, 7], arrCount 2 gives [5, 6] and arrCount 5 gives [5, 6, 7, 0,
        /// 0]. A negative count returns at once and leaves the arrays untouched, while zero empties
        /// them.
        /// </summary>
        public void InitializeExDataRegisterRange1(short arrCount)
        {
            // These start as empty arrays so that, when no array exists yet, the copy below copies
            // nothing instead of reading null.
            ushort[] deltaArrExDataRegisters = new ushort[0];
            ushort[] deltaArrDisplayExDataRegisters = new ushort[0];

            if (arrCount < 0)
                return;

            try
            {
                // store previous data
                if (this.arrExDataRegistersRange1 != null)
                {
                    // The old references are saved before the fields are replaced. The new arrays
                    // are fresh objects, so an array a caller got earlier from the getter is no
                    // longer the one this object holds.
                    deltaArrExDataRegisters = this.arrExDataRegistersRange1;
                    deltaArrDisplayExDataRegisters = this.arrDisplayExDataRegistersRange1;
                }

                // Create new array
                this.arrExDataRegistersRange1 = new ushort[arrCount];
                this.arrDisplayExDataRegistersRange1 = new ushort[arrCount];

                // set new array to previous contents
                if (deltaArrExDataRegisters != null)
                {
                    // When the array grows or keeps its size, the whole old array is copied to the
                    // front and the new tail stays zero. The display array is copied by its own
                    // length.
                    if (deltaArrExDataRegisters.Length <= arrCount)
                    {
                        deltaArrExDataRegisters.CopyTo(this.arrExDataRegistersRange1, 0);
                        deltaArrDisplayExDataRegisters.CopyTo(this.arrDisplayExDataRegistersRange1, 0);
                    }
                    else
                    {
                        // When the array shrinks, only the first arrCount elements of each array
                        // are kept and the rest are dropped.
                        for (int index = 0; index < arrCount; index++)
                        {
                            arrExDataRegistersRange1[index] = deltaArrExDataRegisters[index];
                            arrDisplayExDataRegistersRange1[index] = deltaArrDisplayExDataRegisters[index];
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception from allocation or copying goes on to the caller. By then the
                // fields may already hold the new arrays.
                throw e;
            }
        }

        /// <summary>
        /// Performs the same resize as InitializeExDataRegisterRange1, but on the range-2 arrays;
        /// the two ranges never share arrays.
        /// </summary>
        public void InitializeExDataRegisterRange2(short arrCount)
        {
            ushort[] deltaArrExDataRegisters = new ushort[0];
            ushort[] deltaArrDisplayExDataRegisters = new ushort[0];

            if (arrCount < 0)
                return;

            try
            {
                // store previous data
                if (this.arrExDataRegistersRange2 != null)
                {
                    deltaArrExDataRegisters = this.arrExDataRegistersRange2;
                    deltaArrDisplayExDataRegisters = this.arrDisplayExDataRegistersRange2;
                }

                // Create new array
                this.arrExDataRegistersRange2 = new ushort[arrCount];
                this.arrDisplayExDataRegistersRange2 = new ushort[arrCount];

                // set new array to previous contents
                if (deltaArrExDataRegisters != null)
                {
                    if (deltaArrExDataRegisters.Length <= arrCount)
                    {
                        deltaArrExDataRegisters.CopyTo(this.arrExDataRegistersRange2, 0);
                        deltaArrDisplayExDataRegisters.CopyTo(this.arrDisplayExDataRegistersRange2, 0);
                    }
                    else
                    {
                        for (int index = 0; index < arrCount; index++)
                        {
                            arrExDataRegistersRange2[index] = deltaArrExDataRegisters[index];
                            arrDisplayExDataRegistersRange2[index] = deltaArrDisplayExDataRegisters[index];
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns true only when every scalar setting and every element of all four arrays match,
        /// and stops at the first difference it finds.
        /// </summary>
        public bool CompareTo(IExpansionDataRegisterSettings otherExDataRegisterSettings)
        {
            // compare range 1
            if (this.usePresetRange1 != otherExDataRegisterSettings.UsePresetRange1) return false;
            if (this.drNoRange1 != otherExDataRegisterSettings.DrNoRange1 ||
                this.quantityRange1 != otherExDataRegisterSettings.QuantityRange1 ||
                this.useInitializingRelayRange1 != otherExDataRegisterSettings.UseInitializingRelayRange1 ||
                this.initializingRelayRange1 != otherExDataRegisterSettings.InitializingRelayRange1 ||
                this.useBackupRelayRange1 != otherExDataRegisterSettings.UseBackupRelayRange1 ||
                this.backupRelayRange1 != otherExDataRegisterSettings.BackupRelayRange1) return false;

            // Lengths are compared before the element loop, so arrays of different sizes return
            // false without indexing past the end of the shorter one.
            int iExDataRegistersLength = this.arrExDataRegistersRange1.Length;
            ushort[] otherArrExDataRegisters = otherExDataRegisterSettings.ArrExDataRegistersRange1;
            if (iExDataRegistersLength != otherArrExDataRegisters.Length) return false;

            for (int i = 0; i < iExDataRegistersLength; ++i)
            {
                if (this.arrExDataRegistersRange1[i] != otherArrExDataRegisters[i]) return false;
            }

            // Display arrays are compared as well, so equal internal contents with different
            // display contents still make the objects unequal.
            int iDisplayExDataRegistersLength = this.arrDisplayExDataRegistersRange1.Length;
            ushort[] otherArrDisplayExDataRegisters = otherExDataRegisterSettings.ArrDisplayExDataRegistersRange1;
            if (iDisplayExDataRegistersLength != otherArrDisplayExDataRegisters.Length) return false;

            for (int i = 0; i < iDisplayExDataRegistersLength; ++i)
            {
                if (this.arrDisplayExDataRegistersRange1[i] != otherArrDisplayExDataRegisters[i]) return false;
            }

            // compare range 2
            if (this.usePresetRange2 != otherExDataRegisterSettings.UsePresetRange2) return false;
            if (this.drNoRange2 != otherExDataRegisterSettings.DrNoRange2 ||
                this.quantityRange2 != otherExDataRegisterSettings.QuantityRange2 ||
                this.useInitializingRelayRange2 != otherExDataRegisterSettings.UseInitializingRelayRange2 ||
                this.initializingRelayRange2 != otherExDataRegisterSettings.InitializingRelayRange2 ||
                this.useBackupRelayRange2 != otherExDataRegisterSettings.UseBackupRelayRange2 ||
                this.backupRelayRange2 != otherExDataRegisterSettings.BackupRelayRange2) return false;

            // The length and array variables from range 1 are reused for the same checks on range
            // 2.
            iExDataRegistersLength = this.arrExDataRegistersRange2.Length;
            otherArrExDataRegisters = otherExDataRegisterSettings.ArrExDataRegistersRange2;
            if (iExDataRegistersLength != otherArrExDataRegisters.Length) return false;

            for (int i = 0; i < iExDataRegistersLength; ++i)
            {
                if (this.arrExDataRegistersRange2[i] != otherArrExDataRegisters[i]) return false;
            }

            iDisplayExDataRegistersLength = this.arrDisplayExDataRegistersRange2.Length;
            otherArrDisplayExDataRegisters = otherExDataRegisterSettings.ArrDisplayExDataRegistersRange2;
            if (iDisplayExDataRegistersLength != otherArrDisplayExDataRegisters.Length) return false;

            for (int i = 0; i < iDisplayExDataRegistersLength; ++i)
            {
                if (this.arrDisplayExDataRegistersRange2[i] != otherArrDisplayExDataRegisters[i]) return false;
            }
            return true;
        }

        private bool usePresetRange1;
        private short drNoRange1;
        private short quantityRange1;
        private bool useInitializingRelayRange1;
        private short initializingRelayRange1;
        private bool useBackupRelayRange1;
        private short backupRelayRange1;
        private ushort[] arrExDataRegistersRange1;          // contents of expansion data register to be handled internal only
        private ushort[] arrDisplayExDataRegistersRange1;   // for display of USER at the dialog box

        private bool usePresetRange2;
        private short drNoRange2;
        private short quantityRange2;
        private bool useInitializingRelayRange2;
        private short initializingRelayRange2;
        private bool useBackupRelayRange2;
        private short backupRelayRange2;
        private ushort[] arrExDataRegistersRange2;          // contents of expansion data register to be handled internal only
        private ushort[] arrDisplayExDataRegistersRange2;   // for display of USER at the dialog box

        private bool settingsChanged;
    };
}
