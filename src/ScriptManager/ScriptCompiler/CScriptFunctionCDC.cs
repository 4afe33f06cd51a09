using System.Collections.Generic;

namespace ScriptManager.ScriptCompiler
{
    /// <summary>
    /// A script function as the function table (WLRScriptResources) describes it: name, number of
    /// parameters, code, data types allowed, format text and the controller families that have it.
    /// </summary>
    public class CScriptFunctionCDC
    {
        public string m_sFunctionName;
        public short m_nMinNoofParameters;
        public short m_nMaxNoofParameters;
        public ushort m_wCode;
        public int m_iReturnValue;
        public List<int> m_iarrDataTypeList = new List<int>();
        public List<string> m_sarrFormat = new List<string>();
        public bool m_bUseFC6A = true;
        public bool m_bUseFT1A = true;
    }
}
