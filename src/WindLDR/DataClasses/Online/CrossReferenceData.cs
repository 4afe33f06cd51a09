/*
 * Holds one cross-reference entry describing where an operand is used: program, rung, position,
 * tag, symbol, comment state and related block details. Almost every member is a plain get/set
 * property over its own field. The exceptions are Point, whose setter also rebuilds the read-only
 * Location text, Clone, which gives a shallow copy, and CompareTo, which orders entries by symbol
 * name so lists of them can be sorted.
 */
using System;
using System.Drawing;
using WindLDR.CommonInterfaces.RungManagement;

namespace WindLDR.DataClasses.Online {
    public class CrossReferenceData : ICrossReferenceData, IComparable<ICrossReferenceData> {
        private int programID;
        private string programName;
        private int rungIndex;
        private string lineNumber;
        private string tagName;
        private string symbol;
        private string operandPrompt;
        private string dataType;
        private string repeatCount;
        private string commented;
        private string symbolName;
        private string location;
        /// <summary>
        /// Position of the reference, kept in step with the location string by the Point setter.
        /// </summary>
        private Point referencePoint;
        private int operandIndex;
        private string comment;
        private string fbdProgramName;
        private String blockType;
        private String fbdDataType;
        private string parameter;
        private string deviceAddress;

        public string Comment {
            get { return comment; }
            set { comment = value; }
        }

        public int OperandIndex {
            get { return operandIndex; }
            set { operandIndex = value;}
        }

        /// <summary>
        /// Read-only; it is only filled when Point is assigned, so it stays null until then.
        /// </summary>
        public string Location {
            get { return location; }
        }

        public Point Point {
            get { return referencePoint; }
            // Copies the coordinates and rebuilds the location text, so a point of X=3, Y=7 gives
            // Location "3,7".
            set {
                referencePoint.Y = value.Y;
                referencePoint.X = value.X;
                location = string.Format("{0},{1}", value.X, value.Y);
            }
        }

        public string Symbol {
            get { return symbol; }
            set { symbol = value; }
        }

        public string SymbolName {
            get { return symbolName; }
            set { symbolName = value; }
        }

        public string Commented {
            get { return commented; }
            set { commented = value; }
        }

        public string RepeatCount {
            get { return repeatCount; }
            set { repeatCount = value; }
        }

        public string DataType {
            get { return dataType; }
            set { dataType = value; }
        }

        public string OperandPrompt {
            get { return operandPrompt; }
            set { operandPrompt = value; }
        }

        public string TagName {
            get { return tagName; }
            set { tagName = value; }
        }

        public string LineNumber {
            get { return lineNumber; }
            set { lineNumber = value; }
        }

        public int RungIndex {
            get { return rungIndex; }
            set { rungIndex = value; }
        }

        public int ProgramID {
            get { return programID; }
            set { programID = value; }
        }

        public string ProgramName {
            get { return programName; }
            set { programName = value; }
        }

        public string FBDProgramName {
            get { return fbdProgramName; }
            set { fbdProgramName = value; }
        }

        public String BlockType {
            get { return blockType; }
            set { blockType = value; }
        }

        public String FBDDataType {
            get { return fbdDataType; }
            set { fbdDataType = value; }
        }

        public string Parameter {
            get { return parameter; }
            set { parameter = value; }
        }

        public string DeviceAddress {
            get { return deviceAddress; }
            set { deviceAddress = value; }
        }

        /// <summary>
        /// MemberwiseClone copies every field: the Point is a value type and is copied, while
        /// string fields refer to the same string objects, which is harmless as strings are
        /// immutable.
        /// </summary>
        public ICrossReferenceData Clone() {
            return (MemberwiseClone() as ICrossReferenceData);
        }

        #region IComparable<ICrossReferenceData> Members

        /// <summary>
        /// Orders only by symbol name using string comparison; entries with equal names compare as
        /// 0 regardless of rung or position, and symbolName must be set for this call to succeed.
        /// </summary>
        public int CompareTo(ICrossReferenceData other) {
            return symbolName.CompareTo(other.SymbolName);
        }

        #endregion
    }
}
