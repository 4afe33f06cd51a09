/*
 * Keeps a list of operands being monitored, adding each object once and removing entries by
 * operand string. IsOperandPresent answers whether an allocation number falls inside the inclusive
 * start-to-end range of any listed operand.
 */
using System;
using System.Collections.Generic;
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using WindLDR.CommonInterfaces;

namespace WindLDR.DataClasses
{
    public class UnReadOperands : IUnReadOperands
    {
        string operandStringToFind = string.Empty;

        #region IUnReadOperands Members

        /// <summary>
        /// Serves as the List.Find predicate in Remove and compares against operandStringToFind,
        /// which Remove sets just before the search; called on its own it uses the string from the
        /// last Remove.
        /// </summary>
        public bool Find(IOperandToMonitor operandToMonitor)
        {
            return (operandToMonitor.Operand.OperandString.CompareTo(operandStringToFind) == 0);
        }

        public void Add(IOperandToMonitor operandToMonitor)
        {
            // Contains judges duplicates by the objects' Equals, not by operand string.
            if (!lstOperandToMonitor.Contains(operandToMonitor))
                lstOperandToMonitor.Add(operandToMonitor);
        }

        public void Remove(IOperandToMonitor operandToMonitor)
        {
            operandStringToFind = operandToMonitor.Operand.OperandString;
            // Only the first entry with a matching operand string is removed; later matches stay
            // in the list.
            IOperandToMonitor found = lstOperandToMonitor.Find(Find);
            if(found != null)
            {
                lstOperandToMonitor.Remove(found);
            }
        }

        public bool IsOperandPresent(IMonitorOperand monitorOperand)
        {
            int n = monitorOperand.AllocationNumber;
            try
            {
                for (int i = 0; i < lstOperandToMonitor.Count; i++)
                {
                    IOperandToMonitor operandToMonitor = lstOperandToMonitor[i];
                    // Ranges are inclusive at both ends: an entry spanning 10 to 19 matches 10 and
                    // 19 but not 20.
                    if (n >= operandToMonitor.StartAllocationNumber && n <= operandToMonitor.EndAllocationNumber)
                    {
                        return true;
                    }
                }
            }
            catch
            {
                // Any exception during the scan, such as one from a null entry, is reported as not
                // present.
                return false;
            }
            return false;
        }

        public IOperandToMonitor this[int index]
        {
            get
            {
                return lstOperandToMonitor[index];
            }
            set
            {
                lstOperandToMonitor[index] = value;
            }
        }

        public int Count
        {
            get 
            {
                return lstOperandToMonitor.Count; 
            }
        }

        List<IOperandToMonitor> lstOperandToMonitor = new List<IOperandToMonitor>();
        #endregion
    }
}
