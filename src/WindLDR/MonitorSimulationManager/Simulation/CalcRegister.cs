using System.Collections.Generic;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Logic accumulator of the simulated controller: the stack of rung results that LOD pushes
    /// and ANDLOD/ORLOD combine, the branch stack of BPS/BRD/BPP, and the master control state
    /// set by MCS and cleared by MCR. While an MCS input is off, every loaded contact reads off.
    /// </summary>
    public class CalcRegister
    {
        // Deeper than any rung the compiler builds; the oldest entries of earlier rungs are
        // dropped so the stack does not grow from scan to scan.
        private const int MAX_DEPTH = 64;

        private List<bool> m_lstStack = new List<bool>();
        private List<bool> m_lstBranch = new List<bool>();
        private bool m_bMasterControl = true;
        private bool m_bMCS;

        public CalcRegister()
        {
        }

        public CalcRegister(CalcRegister a_CalcRegister)
        {
            m_lstStack.AddRange(a_CalcRegister.m_lstStack);
            m_lstBranch.AddRange(a_CalcRegister.m_lstBranch);
            m_bMasterControl = a_CalcRegister.m_bMasterControl;
            m_bMCS = a_CalcRegister.m_bMCS;
        }

        /// <summary>
        /// Current result; false when nothing has been loaded.
        /// </summary>
        public bool Top()
        {
            return m_lstStack.Count != 0 && m_lstStack[m_lstStack.Count - 1];
        }

        private void SetTop(bool a_bValue)
        {
            if (m_lstStack.Count == 0)
            {
                m_lstStack.Add(a_bValue);
            }
            else
            {
                m_lstStack[m_lstStack.Count - 1] = a_bValue;
            }
        }

        /// <summary>
        /// Takes the current result off the stack, so the one loaded before it becomes current.
        /// </summary>
        public bool Pop()
        {
            if (m_lstStack.Count == 0)
            {
                return false;
            }
            bool bValue = m_lstStack[m_lstStack.Count - 1];
            m_lstStack.RemoveAt(m_lstStack.Count - 1);
            return bValue;
        }

        public void LOD(bool a_bValue)
        {
            if (m_lstStack.Count >= MAX_DEPTH)
            {
                m_lstStack.RemoveAt(0);
            }
            m_lstStack.Add(a_bValue && m_bMasterControl);
        }

        public void AND(bool a_bValue)
        {
            SetTop(Top() && a_bValue);
        }

        public void OR(bool a_bValue)
        {
            SetTop(Top() || (a_bValue && m_bMasterControl));
        }

        public void ANDLOD()
        {
            bool bValue = Pop();
            SetTop(Top() && bValue);
        }

        public void ORLOD()
        {
            bool bValue = Pop();
            SetTop(Top() || bValue);
        }

        public void BPS()
        {
            if (m_lstBranch.Count >= MAX_DEPTH)
            {
                m_lstBranch.RemoveAt(0);
            }
            m_lstBranch.Add(Top());
        }

        public void BRD()
        {
            SetTop(m_lstBranch.Count != 0 && m_lstBranch[m_lstBranch.Count - 1]);
        }

        public void BPP()
        {
            BRD();
            if (m_lstBranch.Count != 0)
            {
                m_lstBranch.RemoveAt(m_lstBranch.Count - 1);
            }
        }

        /// <summary>
        /// Starts a master control area; nested areas are on only while every enclosing input is.
        /// </summary>
        public void MCS(bool a_bValue)
        {
            m_bMCS = true;
            m_bMasterControl = m_bMasterControl && a_bValue;
        }

        public void MCR()
        {
            ResetMasterControl();
        }

        public bool IsMCS()
        {
            return m_bMCS;
        }

        public void ResetMasterControl()
        {
            m_bMCS = false;
            m_bMasterControl = true;
        }
    }
}
