/*
 * Keeps one shared store of two script instruction DataSets (WLR and WNV), the script format
 * options and a function-list flag, and converts between eDataType values and data-type combo-box
 * labels for the two launchers. FillDataTypeCombo fills a combo with labels, SelectDataType
 * selects the label for a type, and GetDataType turns the chosen text back into a type. WLR labels
 * come from DataTypeHelperFunctions; WNV labels come from XMLResourceManager strings. Reading
 * Instance is the only way to reach this state, and the same object is returned on later reads.
 */
using System;
using System.Data;
using System.Windows.Forms;

using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.ScriptManager.Enums;
using WindLDR.ScriptManager.ScriptFormat;

namespace WindLDR.ScriptManager.ConfigurationManager
{
    /// <summary>
    /// Process-wide singleton holding script instruction sets, format options and data-type helpers
    /// for the WLR and WNV launchers.
    /// </summary>
    public class ConfigManager
    {

        //member fields

        private DataSet scriptInstructionsForWLR = new DataSet();
        /// <summary>
        /// Both instruction sets start as empty DataSets, so their getters return a non-null object
        /// until a setter stores something else.
        /// </summary>
        private DataSet scriptInstructionsForWNV = new DataSet();

        /// <summary>
        /// Default-constructed options; ScriptFormatSetting hands out and replaces this reference
        /// instead of copying it.
        /// </summary>
        private ScriptFormatOptions scriptFormatSettings = new ScriptFormatOptions();
        /// <summary>
        /// The script function list is shown until ShowScriptFunctionList is set to false.
        /// </summary>
        private bool showScriptFunctionList = true;

        /// <summary>
        /// Holds the single instance; stays null until Instance is first read.
        /// </summary>
        private static ConfigManager cfgManager;

        /// <summary>
        /// Private, so Instance is the only place an object of this class is created.
        /// </summary>
        private ConfigManager()
        {
        }
        /// <summary>
        /// Created lazily without locking, so it must be first reached from a single thread.
        /// </summary>
        public static ConfigManager Instance
        {
            get
            {
                if (cfgManager == null)
                {
                    cfgManager = new ConfigManager();
                }

                return cfgManager;
            }
        }
       
        /// <summary>
        /// Selects the entry matching dataType; if none matches, or the type is not listed for this
        /// launcher, the first entry is selected instead.
        /// </summary>
        public void SelectDataType(ComboBox cmbDataType, eDataType dataType, ScriptLauncher launcher)
        {
            // With an empty combo nothing is selected or changed, and this check also ensures
            // index 0 exists for the fallback further down.
            if (cmbDataType.Items.Count >= 1)
            {
                // Stays empty when dataType has no case under the given launcher, for example
                // E_DT_BCD4 with WLR.
                string sDataType = string.Empty;
                // Used only by the WNV branch.
                XMLResourceManager resManager = XMLResourceManager.Default;
                switch (launcher)
                {
                    case ScriptLauncher.WLR:
                        {
                            switch (dataType)
                            {
                                case eDataType.E_DT_WORD:
                                    // The WLR label comes from the same helper class that
                                    // FillDataTypeCombo uses to fill the WLR combo.
                                    sDataType = WindLDR.Globals.Functions.DataTypeHelperFunctions.SelectDataType(WindLDR.Globals.Enums.EnumDataTypes.Word);
                                    break;
                                case eDataType.E_DT_INTEGER:
                                    sDataType = WindLDR.Globals.Functions.DataTypeHelperFunctions.SelectDataType(WindLDR.Globals.Enums.EnumDataTypes.Integer);
                                    break;
                                case eDataType.E_DT_DOUBLE:
                                    sDataType = WindLDR.Globals.Functions.DataTypeHelperFunctions.SelectDataType(WindLDR.Globals.Enums.EnumDataTypes.Double);
                                    break;
                                case eDataType.E_DT_LONG:
                                    sDataType = WindLDR.Globals.Functions.DataTypeHelperFunctions.SelectDataType(WindLDR.Globals.Enums.EnumDataTypes.Long);
                                    break;
                                case eDataType.E_DT_FLOAT:
                                    sDataType = WindLDR.Globals.Functions.DataTypeHelperFunctions.SelectDataType(WindLDR.Globals.Enums.EnumDataTypes.Float);
                                    break;
                            }
                        }
                        break;
                    case ScriptLauncher.WNV:
                        {
                            switch (dataType)
                            {
                                case eDataType.E_DT_WORD:
                                    // FillDataTypeCombo adds WNV items through the GetMLString
                                    // overload that also takes a default label; this lookup passes
                                    // only the key, so a match depends on both calls yielding the
                                    // same text.
                                    sDataType = resManager.GetMLString("IDS_Word");
                                    break;
                                case eDataType.E_DT_INTEGER:
                                    sDataType = resManager.GetMLString("IDS_Integer");
                                    break;
                                case eDataType.E_DT_DOUBLE:
                                    sDataType = resManager.GetMLString("IDS_Double");
                                    break;
                                case eDataType.E_DT_LONG:
                                    sDataType = resManager.GetMLString("IDS_Long");
                                    break;
                                case eDataType.E_DT_FLOAT:
                                    sDataType = resManager.GetMLString("IDS_Float");
                                    break;
                                // BCD4 and BCD8 have cases only under WNV; under WLR they leave
                                // sDataType unset.
                                case eDataType.E_DT_BCD4:
                                    sDataType = resManager.GetMLString("IDS_BCD4");
                                    break;
                                case eDataType.E_DT_BCD8:
                                    sDataType = resManager.GetMLString("IDS_BCD8");
                                    break;
                            }
                        }
                        break;
                }
                // FindString matches by prefix, so the names placed in the combo must begin with
                // the same text built here.
                cmbDataType.SelectedIndex = cmbDataType.FindString(sDataType);
                // FindString gives -1 when no item begins with sDataType.
                if (cmbDataType.SelectedIndex == -1)
                {
                    cmbDataType.SelectedIndex = 0;
                }
            }
        }
        /// <summary>
        /// Maps combo text back to a type by its ending; empty text gives E_DT_INVALID_DATATYPE and
        /// unrecognised text falls back to E_DT_WORD.
        /// </summary>
        public eDataType GetDataType(string dataType, ScriptLauncher launcher)
        {
            // A null dataType throws here, since Equals is called on the string itself.
            if (dataType.Equals(string.Empty) == false)
            {
                // A launcher with neither case skips both branches and ends with
                // E_DT_INVALID_DATATYPE.
                switch (launcher)
                {
                    case ScriptLauncher.WLR:
                        {
                            // Suffixes are tested in order and the first match wins, so a label
                            // ending in "(L)" gives E_DT_LONG.
                            if (dataType.EndsWith("(W)") == true)
                            {
                                return eDataType.E_DT_WORD;
                            }
                            else if (dataType.EndsWith("(I)") == true)
                            {
                                return eDataType.E_DT_INTEGER;
                            }
                            else if (dataType.EndsWith("(D)") == true)
                            {
                                return eDataType.E_DT_DOUBLE;
                            }
                            else if (dataType.EndsWith("(L)") == true)
                            {
                                return eDataType.E_DT_LONG;
                            }
                            else if (dataType.EndsWith("(F)") == true)
                            {
                                return eDataType.E_DT_FLOAT;
                            }
                            // Any non-empty WLR text without a known suffix is read as a word
                            // type.
                            return eDataType.E_DT_WORD;
                        }
                    case ScriptLauncher.WNV:
                        {
                            if (dataType.EndsWith("(W)") == true)
                            {
                                return eDataType.E_DT_WORD;
                            }
                            else if (dataType.EndsWith("(I)") == true)
                            {
                                return eDataType.E_DT_INTEGER;
                            }
                            else if (dataType.EndsWith("(D)") == true)
                            {
                                return eDataType.E_DT_DOUBLE;
                            }
                            else if (dataType.EndsWith("(L)") == true)
                            {
                                return eDataType.E_DT_LONG;
                            }
                            else if (dataType.EndsWith("(F)") == true)
                            {
                                return eDataType.E_DT_FLOAT;
                            }
                            else if (dataType.EndsWith("4") == true)
                            {
                                return eDataType.E_DT_BCD4;
                            }
                            else if (dataType.EndsWith("8") == true)
                            {
                                return eDataType.E_DT_BCD8;
                            }
                            // The default label "Word" matches no suffix above and reaches this
                            // line, which also gives E_DT_WORD.
                            return eDataType.E_DT_WORD;
                        }
                }
            }

            // Reached only for empty text or a launcher that has no case above.
            return eDataType.E_DT_INVALID_DATATYPE;
        }
        /// <summary>
        /// WNV adds seven fixed entries in this order; GetDataType and SelectDataType depend on
        /// these labels.
        /// </summary>
        public void FillDataTypeCombo(ComboBox comobo, ScriptLauncher launcher)
        {
            // Clearing first keeps repeated calls from adding the same labels twice.
            comobo.Items.Clear();
            XMLResourceManager resManager = XMLResourceManager.Default;

            switch (launcher)
            {
                case ScriptLauncher.WLR:
                    // The false argument is passed unchanged to the shared WLR fill routine.
                    WindLDR.Globals.Functions.DataTypeHelperFunctions.FillDataTypes(comobo, false);
                    break;
                case ScriptLauncher.WNV:
                    {
                        // Each entry passes a resource key and a default English label to
                        // GetMLString. The order Word, Integer, Double, Long, Float, BCD4, BCD8
                        // fixes each label's index in the combo.
                        comobo.Items.Add(resManager.GetMLString("IDS_Word", "Word"));
                        comobo.Items.Add(resManager.GetMLString("IDS_Integer", "Integer"));
                        comobo.Items.Add(resManager.GetMLString("IDS_Double", "Double"));
                        comobo.Items.Add(resManager.GetMLString("IDS_Long", "Long"));
                        comobo.Items.Add(resManager.GetMLString("IDS_Float", "Float"));
                        comobo.Items.Add(resManager.GetMLString("IDS_BCD4", "BCD4"));
                        comobo.Items.Add(resManager.GetMLString("IDS_BCD8", "BCD8"));

                    }
                    break;
            }
        }

        /// <summary>
        /// The setter swaps the reference, so code still holding the old DataSet no longer sees
        /// what this property returns.
        /// </summary>
        public DataSet WLRScriptInstructions
        {
            get
            {
                return scriptInstructionsForWLR;
            }
            set
            {
                scriptInstructionsForWLR = value;
            }
        }
        /// <summary>
        /// Same shape as WLRScriptInstructions, for the WNV launcher's instruction set.
        /// </summary>
        public DataSet WNVScriptInstructions
        {
            get
            {
                return scriptInstructionsForWNV;
            }
            set
            {
                scriptInstructionsForWNV = value;
            }
        }

        /// <summary>
        /// Callers get the stored object itself, so changes they make to it are seen by every later
        /// reader of this property.
        /// </summary>
        public ScriptFormatOptions ScriptFormatSetting
        {
            get
            {
                return scriptFormatSettings;
            }
            set
            {
                scriptFormatSettings = value;
            }
        }

        /// <summary>
        /// Only stored here; nothing in this class reads the flag.
        /// </summary>
        public bool ShowScriptFunctionList
        {
            get
            {
                return showScriptFunctionList;
            }
            set
            {
                showScriptFunctionList = value;
            }
        }
    }
}
