using System;
using System.Collections.Generic;
using WindLDR.ScriptManager.Enums;

namespace WindLDR.ScriptManager.ScriptCompiler
{
    /// <summary>
    /// Attributes of a parsed expression. Many flags are ints used as 0/1 rather than bools.
    /// </summary>
    public class ExprInfo
    {
        public int m_nAtribTip;
        public int m_nAtribLValue;
        public int m_bSigned;
        // Names the parts give to the value kinds (m_nAtribTip) and l-value kinds (m_nAtribLValue).
        public const int BOOLEAN_TYPE = (int)eStackEntryType.E_LONG, BYTE_TYPE = (int)eStackEntryType.E_CHAR,
            INT_TYPE = (int)eStackEntryType.E_INTEGER, LTYPE_QUANTITY = (int)AttributeLValue.ATT_LVAL_VARIABLE,
            LTYPE_VALUE = (int)AttributeLValue.ATT_LVAL_VALUE, SHORT_TYPE = (int)eStackEntryType.E_HEXCONST;

        public int m_bOperatorLogical;
        public eDeviceType m_eDeviceType;
        public int m_bIsBitValue;	//TRUE if we need to make it a bit device
        public int m_bCanUseNot; // If _NOT is here, then this is 0

        public int m_bIsMemFunction;
        public int m_nOperatorCountInCond;
        public int m_nBracketCountInCond;

        public sbyte m_cAttribValue;            // value  		  if m_nType == CHAR 
        public int	m_nAttribValue;			// value  		  if m_nType == integer
        public double m_dAttribValue;			// value  		  if m_nType == double

        // This is a simple fix for handling indexed device usage in memory function device offset
        // e.g. AD0 + $D20 + +T0
        // The problem is that this will create 2 device entries for D20 and T0 (this uses D20 and T0
        // are used for conditions). We would need to identify the Memory function index devices after usage to be able to remove these devices
        public List<string> m_OffsetDevFuncDevices = new List<string>();  

        /// <summary>
        /// a_bSigned is the only input. The rest start cleared, except m_bCanUseNot, which starts
        /// at 1 and the type, which starts as invalid.
        /// </summary>
        public ExprInfo(int a_bSigned)
        {
            m_nAtribTip = 0;
            m_nAtribLValue = 0;
            m_bSigned = a_bSigned;
            m_bOperatorLogical = 0;
            m_eDeviceType = eDeviceType.E_INVALID_DEVICETYPE;
            m_bIsBitValue = 0;
            m_bCanUseNot = 1;
            m_cAttribValue = 0;
            m_nAttribValue = 0;
            m_dAttribValue = 0;
            m_bIsMemFunction = 0;
            m_nOperatorCountInCond = 0;
            m_nBracketCountInCond = 0;
            m_OffsetDevFuncDevices = new List<string>();
        }
        /// <summary>
        /// Returns this so calls can be chained. Copying onto itself is skipped, since Clear would
        /// empty the list before AddRange reads it.
        /// </summary>
        public ExprInfo CopyFrom(ExprInfo a_ExprInfo)
        {
            if (this != a_ExprInfo)
            {
                // The attribute values m_cAttribValue, m_nAttribValue, m_dAttribValue and
                // m_bIsMemFunction are not copied.
                m_bOperatorLogical = a_ExprInfo.m_bOperatorLogical;
                m_nAtribTip = a_ExprInfo.m_nAtribTip;
                m_nAtribLValue = a_ExprInfo.m_nAtribLValue;
                m_bSigned = a_ExprInfo.m_bSigned;
                m_eDeviceType = a_ExprInfo.m_eDeviceType;
                m_bIsBitValue = a_ExprInfo.m_bIsBitValue;
                m_bCanUseNot = a_ExprInfo.m_bCanUseNot;
                m_nOperatorCountInCond = a_ExprInfo.m_nOperatorCountInCond;
                m_nBracketCountInCond = a_ExprInfo.m_nBracketCountInCond;
                // The list's contents are copied into this object's own list, so the two objects
                // never share one list.
                m_OffsetDevFuncDevices.Clear();
                m_OffsetDevFuncDevices.AddRange(a_ExprInfo.m_OffsetDevFuncDevices);
            }

            return this;
        }
    }
}
