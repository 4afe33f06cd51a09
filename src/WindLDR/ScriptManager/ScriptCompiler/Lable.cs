/*
 * Record for one label: a start index in a byte array and a list of byte-code indexes tied to the
 * label.
 */
using System.Collections.Generic;

namespace WindLDR.ScriptManager.ScriptCompiler
{
    public class Lable
    {
        public int m_iStartIndexInByteArray;//3번 바이트코드에서 몇번째인지 기억해놓을 것
       
        public List<int> m_ArrByteCodeIndex = new List<int>();


        public Lable()
        {
            this.m_iStartIndexInByteArray = 0;
        }
    }
}
