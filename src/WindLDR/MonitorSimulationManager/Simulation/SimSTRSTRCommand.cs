/*
 * Searches the string read from one operand for the pattern read from another and pushes the
 * zero-based index of the first match, or -1. Both strings are read up to their null by
 * GetValueUntilNull and decoded as ASCII. A pattern containing "~?" has every tilde removed and is
 * searched for literally. A pattern containing "~~" has each pair reduced to one tilde and is also
 * searched for literally. Otherwise each "?" matches any single character.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using WindLDR.Globals.Enums;
using WindLDR.MonitorSimulationManager.Simulation;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// STRSTR command
    /// </summary>
    internal class SimSTRSTRCommand : SimScriptCommand
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="operand"></param>
        /// <param name="dataType"></param>
        public SimSTRSTRCommand(string operand, EnumDataTypes dataType)
            : base(operand, dataType)
        {
        }

        /// <summary>
        ///  Executes the command and returns 0 (no jump)
        /// </summary>
        /// <param name="simulatorPLC">The Simulator</param>
        /// <param name="indexOfCommandList">Index of the command in the list</param>
        /// <returns>Always returns 0</returns>
        public override int Execute(SimPLC simulatorPLC, int indexOfCommandList)
        {
            //pop the no of bytes.
            PopFromScriptStack(simulatorPLC);
            //wildcard
            string strOperandString = simulatorPLC.ScriptStack.Pop();
            //byte to be found in
            string dataMemoryOperandString = simulatorPLC.ScriptStack.Pop();
            // Beneath the discarded count, the stack held the pattern operand and then the operand
            // to search.
            byte[] strValues = GetValueUntilNull(simulatorPLC, strOperandString).ToArray();
            byte[] monitorValues = GetValueUntilNull(simulatorPLC, dataMemoryOperandString).ToArray();

            string toBeAlyzedStr = Encoding.ASCII.GetString(strValues);
            string toBeFoundIn = Encoding.ASCII.GetString(monitorValues);
            int index = -1;
            if (toBeAlyzedStr.Contains("~?"))
            {
                // "A~?" becomes "A?" and is found only where a literal question mark follows A.
                toBeAlyzedStr = toBeAlyzedStr.Replace("~", "");
                index = toBeFoundIn.IndexOf(toBeAlyzedStr);
            }
            else if (toBeAlyzedStr.Contains("~~"))
            {
                // "a~~b" becomes "a~b" and is searched for as plain text.
                toBeAlyzedStr = toBeAlyzedStr.Replace("~~", "~");
                index = toBeFoundIn.IndexOf(toBeAlyzedStr);
            }
            else
            {
                // Every character is escaped except "?", which becomes "."; "A?C" found in "xxABC"
                // gives index 2.
                string pattern = Regex.Replace(toBeAlyzedStr, ".", new MatchEvaluator(WildCardMatchEvaluator));
                if (Regex.Match(toBeFoundIn, pattern).Success)
                {
                    index = Regex.Match(toBeFoundIn, pattern).Index;
                }
            }

            simulatorPLC.ScriptStack.Push(index.ToString());

            return 0;
        }

        //expression
        private static string WildCardMatchEvaluator(Match m)
        {
            string match = m.Value;
            if (match.Equals("?"))
            {
                return ".";
            }
            return Regex.Escape(match);
        }
    }
}
