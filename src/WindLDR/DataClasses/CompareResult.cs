/*
 * Holds the outcome of comparing the program in the editor with the one read from the PLC.
 * CompareResultRow is a tree node that pairs a ladder-side string and a PLC-side string under a
 * name. Its equality flag is fixed at construction and can then only be narrowed by AddChildNode
 * as children are attached. CompareResult gathers four such row trees (FAS, HMI module, expansion
 * module, circuit diagram) along with the two program editors and symbol tables, and it keeps
 * plain flags that callers set for user program, expansion data registers, comments and custom
 * HTML. Its section equality properties read IsEqual on the matching root row, so a difference
 * reaches them only if children are attached through AddChildNode.
 */
using System;
using System.Collections.Generic;
using WindLDR.CommonInterfaces.TagManager;
using CommonInterfaces;

namespace WindLDR.DataClasses
{
    /// <summary>
    /// One node of a comparison tree. IsEqual has no setter, so after construction it changes only
    /// through AddChildNode, which can turn it false but never back to true.
    /// </summary>
    public class CompareResultRow : WindLDR.CommonInterfaces.ICompareResultRow
    {
        private string name;
        private string ladderValue;
        private string plcValue;
        private bool isEqual;

        /// <summary>
        /// Set by AddChildNode or by the HasChildRows setter, so it can disagree with the actual
        /// list when the HasChildRows or ChildRows setters are used.
        /// </summary>
        private bool hasChildRows;

        private List<WindLDR.CommonInterfaces.ICompareResultRow> childRows;

        /// <summary>
        /// Starts with empty strings and isEqual true, so a container row built this way counts as
        /// equal until an unequal child is added; hasChildRows keeps its default false.
        /// </summary>
        public CompareResultRow()
        {
            this.name = string.Empty;
            this.ladderValue = string.Empty;
            this.plcValue = string.Empty;
            this.isEqual = true;
            this.childRows = new List<CommonInterfaces.ICompareResultRow>();
        }

        /// <summary>
        /// Equality uses the string == comparison, which is ordinal and case-sensitive, so "10" and
        /// "010" are unequal while two null values count as equal.
        /// </summary>
        public CompareResultRow(string itemName, string ladderValue, string plcValue)
        {
            this.name = itemName;

            this.ladderValue = ladderValue;
            this.plcValue = plcValue;
            this.isEqual = (ladderValue == plcValue);
            this.hasChildRows = false;
            this.childRows = new List<CommonInterfaces.ICompareResultRow>();
        }

        /// <summary>
        /// Equality comes from isEqualValue rather than from the strings, so a row may show
        /// identical text and still be marked unequal, or the reverse.
        /// </summary>
        public CompareResultRow(string itemName, string ladderValue, string plcValue, bool isEqualValue)
        {
            this.name = itemName;
            this.ladderValue = ladderValue;
            this.plcValue = plcValue;
            this.isEqual = isEqualValue;
            this.hasChildRows = false;
            this.childRows = new List<CommonInterfaces.ICompareResultRow>();
        }

        public CompareResultRow(string itemName, string ladderValue, string plcValue, string protectedValue)
        {
            this.name = itemName;
            this.ladderValue = this.plcValue = protectedValue;
            // ladderValue and plcValue here are the parameters, which hide the fields just
            // overwritten: arguments "1" and "2" with protectedValue "***" show "***" on both
            // sides yet give IsEqual false. A null ladderValue argument throws
            // NullReferenceException.
            this.isEqual = ladderValue.Equals(plcValue);
            this.hasChildRows = false;
            this.childRows = new List<CommonInterfaces.ICompareResultRow>();
        }

        #region ICompareResultRow Members

        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        public string LadderValue
        {
            get
            {
                return this.ladderValue;
            }
            set
            {
                this.ladderValue = value;
            }
        }
        
        public string PLCValue
        {
            get
            {
                return this.plcValue;
            }
            set
            {
                this.plcValue = value;
            }
        }

        public bool IsEqual
        {
            get
            {
                return this.isEqual;
            }
        }

        public bool HasChildRows
        {
            get
            {
                return this.hasChildRows;
            }
            set
            {
                this.hasChildRows = value;
            }
        }

        /// <summary>
        /// Explicit interface implementation, reachable only through ICompareResultRow. Replacing
        /// the list here, or adding to it directly, updates neither hasChildRows nor isEqual.
        /// </summary>
        List<WindLDR.CommonInterfaces.ICompareResultRow> WindLDR.CommonInterfaces.ICompareResultRow.ChildRows
        {
            get
            {
                return this.childRows;
            }
            set
            {
                this.childRows = value;
            }
        }

        /// <summary>
        /// The child's IsEqual is ANDed in at the time of the call, and a child that later turns
        /// unequal by gaining its own unequal child is not reflected here, so each child should be
        /// built fully before it is added. Example: a parent at true that gets a true child stays
        /// true; a false child then makes it false, and any later true child leaves it false.
        /// </summary>
        public void AddChildNode(WindLDR.CommonInterfaces.ICompareResultRow childNode)
        {
            this.childRows.Add(childNode);
            this.hasChildRows = true;
            this.isEqual &= childNode.IsEqual;
        }

        /// <summary>
        /// Looks at direct children only and ignores this row's own IsEqual; an empty list returns
        /// false.
        /// </summary>
        public bool IsChildHasDifferentValues()
        {
            foreach (WindLDR.CommonInterfaces.ICompareResultRow item in this.childRows)
            {
                if (item.IsEqual == false)
                    return true;
            }
            return false;
        }
	#endregion
    }

    public class CompareResult : WindLDR.CommonInterfaces.ICompareResult
    {

        #region Member Variables

        private CommonInterfaces.ICompareResultRow compareFASResult;
        private CommonInterfaces.ICompareResultRow compareHMIModuleSettingResult;
        private CommonInterfaces.ICompareResultRow compareExpansionModuleSettingResult;
        private IProgramEditor userProgram;
        private IProgramEditor plcProgram;
        private ISymbolTable userSymbolTable;
        private ISymbolTable plcSymbolTable;
        private bool isExDREnabled;
        private bool isCommentEnabled;
        private bool isUserProgramEqual;
        private bool isExDREqual;
        private bool isCommentEqual;
        private bool isCustomHTMLEqual;
        private bool isCustomHTMLEnabled;
        private WindLDR.CommonInterfaces.ICompareResultRow compareCircuitDiagram;

        #endregion

        #region Constructor

        /// <summary>
        /// The section rows start as empty, equal rows, so IsFASEqual, IsHMIDataEqual and
        /// IsExpansionDataEqual are true until unequal children are added. IsUserProgramEqual,
        /// IsCommentsEnabled and IsExpansionDataRegistersEnabled start true, while the remaining
        /// equality flags and IsCustomHTMLEnabled keep the default false until set.
        /// </summary>
        public CompareResult()
        {
            this.compareFASResult = new CompareResultRow();
            this.compareHMIModuleSettingResult = new CompareResultRow();
            this.compareExpansionModuleSettingResult = new CompareResultRow();
            this.compareCircuitDiagram = new CompareResultRow();
            this.isUserProgramEqual = true;
            this.isCommentEnabled = true;
            this.isExDREnabled = true;
        }

        #endregion

        #region Properties

        public CommonInterfaces.ICompareResultRow CompareFASResult
        {
            get
            {
                return this.compareFASResult;
            }
            set
            {
                this.compareFASResult = value;
            }
        }

        public IProgramEditor UserProgram
        {
            get
            {
                return this.userProgram;
            }
            set
            {
                this.userProgram = value;
            }
        }

        public IProgramEditor PLCProgram
        {
            get
            {
                return this.plcProgram;
            }
            set
            {
                this.plcProgram = value;
            }
        }

        /// <summary>
        /// Casts the editor to ILadder and then to IProgram to reach its mnemonic list. An editor
        /// that lacks either interface throws InvalidCastException, and an unset editor throws
        /// NullReferenceException when the member is read.
        /// </summary>
        public WindLDR.CommonInterfaces.LadderCompiler.IMnemonicList UserMnemonicList
        {
            get
            {
                return ((WindLDR.CommonInterfaces.RungManagement.IProgram)(WindLDR.CommonInterfaces.RungManagement.ILadder)this.userProgram).MnemonicList;
            }
            
        }

        public WindLDR.CommonInterfaces.LadderCompiler.IMnemonicList PLCMnemonicList
        {
            get
            {
                // Same cast chain as UserMnemonicList, applied to the PLC-side program.
                return ((WindLDR.CommonInterfaces.RungManagement.IProgram)(WindLDR.CommonInterfaces.RungManagement.ILadder)this.plcProgram).MnemonicList;
            }
            
        }

        public ISymbolTable UserSymbolTable
        {
            get
            {
                return this.userSymbolTable;
            }
            set
            {
                this.userSymbolTable = value;
            }
        }

        public ISymbolTable PLCSymbolTable
        {
            get
            {
                return this.plcSymbolTable;
            }
            set
            {
                this.plcSymbolTable = value;
            }
        }


        public bool IsExpansionDataRegistersEnabled
        {
            get
            {
                return this.isExDREnabled;
            }
            set
            {
                this.isExDREnabled = value;
            }
        }

        public bool IsCommentsEnabled
        {
            get
            {
                return this.isCommentEnabled;
            }
            set
            {
                this.isCommentEnabled = value;
            }
        }

        public bool IsCustomHTMLEnabled
        {
            get
            {
                return this.isCustomHTMLEnabled;
            }
            set
            {
                this.isCustomHTMLEnabled = value;
            }
        }

        /// <summary>
        /// True only if the root FAS row was not built unequal and no unequal child was attached to
        /// it through AddChildNode; assigning null to CompareFASResult makes this throw.
        /// </summary>
        public bool IsFASEqual
        {
            get
            {
                return this.compareFASResult.IsEqual;
            }
        }

        public bool IsUserProgramEqual
        {
            get
            {
                return this.isUserProgramEqual;
            }
            set
            {
                this.isUserProgramEqual = value;
            }
        }

        public bool IsExpansionDataRegistersEqual
        {
            get
            {
                return this.isExDREqual;
            }
            set
            {
                this.isExDREqual = value;
            }
        }

        public bool IsCommentsEqual
        {
            get
            {
                return this.isCommentEqual;
            }
            set
            {
                this.isCommentEqual = value;
            }
        }

        public bool IsCustomHTMLEqual
        {
            get
            {
                return this.isCustomHTMLEqual;
            }
            set
            {
                this.isCustomHTMLEqual = value;
            }
        }

        public WindLDR.CommonInterfaces.ICompareResultRow CompareCircuitDiagram
        {
            get
            {
                return this.compareCircuitDiagram;
            }
            set
            {
                this.compareCircuitDiagram = value;
            }
        }

        /// <summary>
        /// Like IsFASEqual, reads the root row's IsEqual without a null check.
        /// </summary>
        public bool IsHMIDataEqual
        {
            get
            {
                return this.compareHMIModuleSettingResult.IsEqual;
            }
        }

        /// <summary>
        /// Reads the expansion module root row the same way, so a null row throws here as well.
        /// </summary>
        public bool IsExpansionDataEqual
        {
            get
            {
                return this.compareExpansionModuleSettingResult.IsEqual;
            }
        }

        public CommonInterfaces.ICompareResultRow CompareHMIModuleSettingResult
        {
            get
            {
                return this.compareHMIModuleSettingResult;
            }
            set
            {
                this.compareHMIModuleSettingResult = value;
            }
        }

        public CommonInterfaces.ICompareResultRow CompareExpansionModuleSettingResult
        {
            get
            {
                return this.compareExpansionModuleSettingResult;
            }
            set
            {
                this.compareExpansionModuleSettingResult = value;
            }
        }
	#endregion

        #region Member Functions

        /// <summary>
        /// Asks only the user-side program for its PLC, so UserProgram must be set before this
        /// call; the PLC-side program is not consulted.
        /// </summary>
        public bool IsMicroSmartOrFT1A()
        {
            return userProgram.GetPlc().IsMicroSmartOrFT1A();
        }

        /// <summary>
        /// Walks two levels. For a top-level row with HasChildRows set, only its children's IsEqual
        /// flags are checked and the row's own flag is ignored; a row without children is judged by
        /// its own flag. Grandchildren are not visited directly and count only through their
        /// parent's IsEqual. An empty diagram gives true.
        /// </summary>
        public bool IsWindLDRandPLCCircuitEqual()
        {
            foreach (WindLDR.CommonInterfaces.ICompareResultRow item in this.compareCircuitDiagram.ChildRows)
            {
                if (item.HasChildRows == true)
                {
                    foreach (WindLDR.CommonInterfaces.ICompareResultRow innerItem in item.ChildRows)
                    {
                        if (innerItem.IsEqual == false)
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    if (item.IsEqual == false)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        #endregion
    }
}
