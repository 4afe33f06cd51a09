using WindLDR.ScriptManager.Enums;

namespace WindLDR.ScriptManager.ScriptCompiler
{
    /// <summary>
    /// A piece of emitted code recorded between Start and Stop (a switch expression, a for step,
    /// a default case) so that it can be pasted again at another place of the program.
    /// </summary>
    public class CRecord
    {
        private CCode m_Code;
        private int m_nStart;
        private int m_nEnd;

        public void Start(CCode code)
        {
            m_Code = code;
            m_nStart = code.EmittedCount;
            m_nEnd = m_nStart;
        }

        public void Stop(CCode code, ScriptLauncher launcher)
        {
            m_Code = code;
            m_nEnd = code.EmittedCount;
        }

        public void Paste(CCode code, ScriptLauncher launcher)
        {
            if (m_Code != null && m_Code != code)
            {
                m_Code.Replay(m_nStart, m_nEnd, code);
            }
        }
    }
}
