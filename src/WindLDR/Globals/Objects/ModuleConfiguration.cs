/*
 * Describes one module entry of a configuration: its type number, type key, type text, input and
 * output specifications, a note and a quantity. The parameterless constructor fills each text
 * field with "-" and sets the quantity to 1. The copy constructor takes every field from an
 * existing entry but uses the quantity passed in, so one entry can be duplicated with a different
 * count.
 */
using WindLDR.Globals.Enums;

namespace WindLDR.Globals.Objects {
    /// <summary>
    /// To store module configuration
    /// </summary>
    public class ModuleConfiguration {
        private string typeNo;
        private ModuleTypeKey typeKey;
        private string type;
        private string inputSpecification;
        private string outputSpecification;
        private string note;
        private int quantity;


        public string TypeNo {
            get => typeNo;
            set => typeNo = value;
        }

        public ModuleTypeKey TypeKey {
            get => typeKey;
            set => typeKey = value;
        }

        public string Type {
            get => type;
            set => type = value;
        }

        public string InputSpecification {
            get => inputSpecification;
            set => inputSpecification = value;
        }

        public string OutputSpecification {
            get => outputSpecification;
            set => outputSpecification = value;
        }

        public string Note {
            get => note;
            set => note = value;
        }

        public int Quantity {
            get => quantity;
            set => quantity = value;
        }

        public ModuleConfiguration() {
            typeNo = "-";
            // A new entry counts as a digital input module until TypeKey is set.
            typeKey = ModuleTypeKey.DIGITAL_INPUT_MODULE;
            type = "-";
            inputSpecification = "-";
            outputSpecification = "-";
            note = "-";
            quantity = 1;
        }

        /// <summary>
        /// moduleConfiguration must not be null, because its fields are read directly; quantity is
        /// not checked, so zero or a negative count is stored as given.
        /// </summary>
        public ModuleConfiguration(ModuleConfiguration moduleConfiguration, int quantity) {
            // Strings are immutable and the type key is an enum value, so the copy shares no
            // changeable state with the source.
            typeNo = moduleConfiguration.typeNo;
            typeKey = moduleConfiguration.typeKey;
            type = moduleConfiguration.type;
            inputSpecification = moduleConfiguration.inputSpecification;
            outputSpecification = moduleConfiguration.outputSpecification;
            note = moduleConfiguration.note;
            this.quantity = quantity;
        }
    }
}
