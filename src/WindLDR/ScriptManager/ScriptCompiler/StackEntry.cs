/*
 * Holds one stack entry as a type byte and a double value; CopyFrom overwrites both fields from
 * another entry and returns this instance, so calls can chain.
 */
namespace WindLDR.ScriptManager.ScriptCompiler
{
    public class StackEntry
    {
        public byte m_nType;
        public double m_Info; 
        public StackEntry()
        {
            m_nType = 0;
            m_Info = 0.0f;
        }
        public StackEntry(ref StackEntry entry)
        {

        }
        public StackEntry CopyFrom(ref StackEntry entry)
        {
            m_nType = entry.m_nType;
            m_Info = entry.m_Info;

            return this;
        }
    }

   
}
