/*
 * Parsing helpers for the ladder compiler that turn instruction-list mnemonics into rung
 * structure. They read a data-type suffix off a mnemonic, fold pending operators and subtrees into
 * one parse tree, tell stack and block commands apart from commands that draw a rung element, and
 * decide whether an AND connection line follows. The methods keep no state of their own, and a
 * failed fold reports its error through the current message list.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using WindLDR.CommonClasses;

using WindLDR.MessageHandler;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces;
using WindLDR.Globals;


namespace WindLDR.LadderCompiler
{
    public partial class LadderCompiler : ILadderCompiler
    {
        /// <summary>
        /// Returns NoDataType when the mnemonic has no "(" or starts with one; otherwise the text
        /// from the last "(" to the end must equal one of the five suffixes exactly, so "(W) " or
        /// "(w)" also give NoDataType.
        /// </summary>
        Globals.Enums.EnumDataTypes GetDataTypeFromMnemonic(string strMnemonic)
        {	
            int posS = strMnemonic.IndexOf("(");
            if ( posS <= 0 )
                posS = 0;
            if( posS == 0 )	
            {
                return Globals.Enums.EnumDataTypes.NoDataType;
            }
			
            int beforeIndex = posS;

            posS = 0;
            // Walks to the last "(" by adding, on each pass, the distance to the next one; for
            // "A(B)(I)" posS goes from 1 to 4 and the suffix read is "(I)".
            while ( beforeIndex != 0 ) 
            {
                posS += beforeIndex; 
                beforeIndex = strMnemonic.Substring( posS+1, strMnemonic.Length - posS - 1 ).IndexOf("(")+1;
            }

            Globals.Enums.EnumDataTypes dataType;
            string strDataType = strMnemonic.Substring(posS, strMnemonic.Length - posS);
		
            if (strDataType.Equals("(W)"))
                dataType = Globals.Enums.EnumDataTypes.Word;
            else if(strDataType.Equals("(I)"))
                dataType = Globals.Enums.EnumDataTypes.Integer;
            else if(strDataType.Equals("(D)"))
                dataType = Globals.Enums.EnumDataTypes.Double;
            else if(strDataType.Equals("(L)"))
                dataType = Globals.Enums.EnumDataTypes.Long;
            else if(strDataType.Equals("(F)"))
                dataType = Globals.Enums.EnumDataTypes.Float;
            else 
                dataType = Globals.Enums.EnumDataTypes.NoDataType;	
		
            return dataType;
        }

        /// <summary>
        /// Pops the right and then the left subtree, joins them under the top operator and pushes
        /// the result. It returns true once one tree is left or no operators remain, and returns
        /// false after logging CONVERSION_ERROR_003 at column address if operators remain with no
        /// tree.
        /// </summary>
        private bool CleanParseTreeStack( int address, Stack<ParseTree> parseTreeStack, Stack<Globals.Enums.EnumOperation> operationStack, int rungIndex )
        {		
            while(operationStack != null && operationStack.Count > 0)
            {
                if(parseTreeStack.Count == 1)
                    return true;
			
                ParseTree treeLHS, treeRHS;

                if(parseTreeStack.Count < 1)
                {
                    string strError = resourceManager.GetMLString("CONVERSION_ERROR_003");

                    IError err = new MessageHandler.Error();
                    err.RungIndex				= rungIndex;
                    err.ErrorPositionOnRung		= new Point(address,0);
                    err.ErrorMessage			= strError;

                    MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage( err );

                    return false;
                }

                // The right operand was pushed last, so it comes off first; popping in the other
                // order would swap the operands in the new tree.
                treeRHS = parseTreeStack.Pop();				
                treeLHS = parseTreeStack.Pop();
			
                parseTreeStack.Push(new ParseTree(operationStack.Pop(), treeLHS, treeRHS, rungIndex));
            }

            return true;
        }
        /// <summary>
        /// Matching is exact and case-sensitive, so any command not listed here, lowercase forms
        /// included, counts as drawing a rung element.
        /// </summary>
        private bool HasRungElement(string command)
        {
            //BPP, ANDLOD, ORLOD, BPS, BPP, BRD
            if(command.Equals("BPP"))
                return false;
            if(command.Equals("ANDLOD"))
                return false;
            if(command.Equals("ORLOD"))
                return false;
            if(command.Equals("BPS"))
                return false;
            if(command.Equals("BPP"))
                return false;
            if(command.Equals("BRD"))
                return false;
            if(command.Equals(string.Empty))
                return false;

            return true;
        }

        // coil 다음에 우측으로 가지쳤을 때와 and입력 바로 다음에 무조건 연결선(and)가 그려지는 케이스를 구분해줌. 

        bool IsConnectAnd(IMnemonicList mnemonicList, int nIndex, string sNextCommand, IRungElement nextRungElement)
        {
            string sNextOperand = string.Empty;

            // Takes the operand of the entry at nIndex+1 and leaves it empty when the list ends
            // before that entry.
            if (mnemonicList.GetMnemonicCount() > nIndex + 1)
            {
                sNextOperand = mnemonicList.GetMnemonic(nIndex + 1).Operand; 
            }
             

            if (IsAndEquivalentMnemonic(sNextCommand, sNextOperand))
            {
                return true;
            }

            // A next command that is not AND-equivalent still connects unless its element is
            // LOD-equivalent; only then does the result depend on an OUT-equivalent following
            // nIndex.
            if (!nextRungElement.IsLODEquivalent())
            {
                return true;
            }

            if (!IsFollowingOutEquivalent(mnemonicList, nIndex))
            {
                return false;
            }

            return true;
        }
    }


}
