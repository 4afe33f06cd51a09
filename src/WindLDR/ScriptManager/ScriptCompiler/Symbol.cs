/*
 * Holds one symbol entry: a name, several integer attributes, an unsigned value, a related name
 * and a list of strings. The constructor starts the name empty and the integers at -1 or 0, and
 * CopyFrom overwrites every field from another entry.
 */
using System.Collections.Generic;

namespace WindLDR.ScriptManager.ScriptCompiler
{
    public class Symbol
    {
        /// <summary>
        /// The ref parameter is only read. The list is refilled with the other entry's strings
        /// rather than shared, so later changes to one list do not reach the other.
        /// </summary>
        public Symbol CopyFrom(ref Symbol simb)
        {
            m_ListaRec.Clear();
            m_ListaRec.AddRange(simb.m_ListaRec);

            m_nAdrel = simb.m_nAdrel;
            m_nAdrStart = simb.m_nAdrStart;
            m_nClass = simb.m_nClass;
            m_nDeplRec = simb.m_nDeplRec;
            m_nDimVar = simb.m_nDimVar;
            m_nIncDom = simb.m_nIncDom;
            m_nIndMax = simb.m_nIndMax;
            m_nIndMin = simb.m_nIndMin;
            m_nNivel = simb.m_nNivel;
            m_nNrPar = simb.m_nNrPar;
            m_sName = simb.m_sName;
            m_nType = simb.m_nType;
            m_Val = simb.m_Val;
            m_sRelated = simb.m_sRelated;
            return this;
        }

        public string m_sName;

        public int m_nClass; 

        public int m_nType; 

        public uint m_Val; 

        public int m_nAdrel; 

        public int m_nDeplRec; 

        public int m_nNivel; 

        public int m_nNrPar; 

        public int m_nDimVar; 

        public int m_nAdrStart; 

        public int m_nIndMin; 

        public int m_nIndMax; 

        public int m_nIncDom; 

        public string m_sRelated; 
        
        public List<string> m_ListaRec = new List<string>();

        /// <summary>
        /// m_nAdrel, m_nDeplRec, m_nNivel, m_nNrPar and m_nAdrStart start at -1 and the other
        /// integers at 0; m_Val and m_sRelated keep their defaults of 0 and null.
        /// </summary>
        public Symbol()
        {
            this.m_sName = "";
            this.m_nClass = 0;
            this.m_nType = 0;
            this.m_nAdrel = -1;
            this.m_nDeplRec = -1;
            this.m_nNivel = -1;
            this.m_nNrPar = -1;
            this.m_nDimVar = 0;
            this.m_nAdrStart = -1;
            this.m_nIndMin = 0;
            this.m_nIndMax = 0;
            this.m_nIncDom = 0;
        }
    }
}
