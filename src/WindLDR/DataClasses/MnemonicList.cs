/*
 * Keeps mnemonic instructions in insertion order in one untyped list that every method reads or
 * changes. Items arrive directly as IMnemonic objects, as new Mnemonic objects built from an
 * instruction string, or through a rung element that appends its own mnemonics back into this
 * list. GetTotalBytesOfMachineCode sums each item's MachineCodeBytes, and ClearMnemonicList
 * disposes items before emptying the list.
 */
using System;
using System.Collections;
using System.Drawing;

using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;


namespace WindLDR.DataClasses
{
    /// <summary>
    /// An ordered list of mnemonic instructions for the ladder compiler.
    /// </summary>
    [Serializable]
    public partial class MnemonicList : IMnemonicList
    {
        public MnemonicList()
        {
            // The list is created here and is never reassigned in this class, so the other methods
            // use it without null checks.
            m_arrlstMnemonicList = new ArrayList();
        }

        public void AddMnemonic(IMnemonic a_Mnemonic)
        {
            m_arrlstMnemonicList.Add(a_Mnemonic);
        }

        public void AddMnemonic(IRungElement a_RungElement, string a_sLODInstruction)
        {
            if (a_RungElement != null)
            {
                // The rung element is handed this list and adds its own mnemonics to it; a null
                // element adds nothing.
                a_RungElement.AppendMnemonic(this, a_sLODInstruction);
            }
        }
        public void RemoveMnemonicAtRange(int index, int count)
        {
            // RemoveRange throws if index or count is negative or the range runs past the end of
            // the list.
            m_arrlstMnemonicList.RemoveRange(index, count);
        }

        public void AddMnemonic(IRungElement a_RungElement, string a_sLODInstruction,
                               ISymbolTable iSymbolTable, int nRestoration)
        {
            if (a_RungElement != null)
            {
                // This works like the two-argument overload but also passes the symbol table and
                // nRestoration through unchanged.
                a_RungElement.AppendMnemonicEx(this, a_sLODInstruction, iSymbolTable, nRestoration);
            }
        }

        public void AddMnemonic(string a_sLODInstruction)
        {
            // A new mnemonic takes the location of the last one, or (0, 0) when the list is empty.
            Point pt = new Point(0, 0);
            if (m_arrlstMnemonicList.Count > 0)
            {
                pt = ((IMnemonic)m_arrlstMnemonicList[m_arrlstMnemonicList.Count - 1]).Location;
            }
            m_arrlstMnemonicList.Add(new Mnemonic(pt, a_sLODInstruction));
        }

        public IMnemonic GetMnemonic(int a_iIndex)
        {
            // Returns null past the end; a negative index throws.
            if (a_iIndex < m_arrlstMnemonicList.Count)
            {
                return (IMnemonic)m_arrlstMnemonicList[a_iIndex];
            }
            return null;
        }

        public long GetTotalBytesOfMachineCode()
        {
            long nTotalBytesOfMachineCode = 0;
            // The sum is kept in a long. For example, three mnemonics of 2, 4 and 4 bytes give 10,
            // and an empty list gives 0.
            for (int i = 0; i < m_arrlstMnemonicList.Count; i++)
            {
                IMnemonic mnemonic = (IMnemonic)m_arrlstMnemonicList[i];
                nTotalBytesOfMachineCode += mnemonic.MachineCodeBytes;
            }
            return nTotalBytesOfMachineCode;
        }

        public int GetMnemonicCount()
        {
            return m_arrlstMnemonicList.Count;
        }

        public void ClearMnemonicList()
        {
            // Every item is cast to the concrete Mnemonic to be disposed, so any other IMnemonic
            // in the list would throw here.
            for (int i = 0; i < m_arrlstMnemonicList.Count; i++)
            {
                ((Mnemonic)m_arrlstMnemonicList[i]).Dispose();
            }
            m_arrlstMnemonicList.Clear();
        }

        public void InsertMnemonic(int insertIndex, IMnemonic insertMnemonic)
        {
            // An index equal to the count appends at the end; a larger index throws.
            this.m_arrlstMnemonicList.Insert(insertIndex, insertMnemonic);
        }

        private ArrayList m_arrlstMnemonicList;
    }
}
