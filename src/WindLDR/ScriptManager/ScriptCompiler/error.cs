/*
 * Carries an error code and detail text as an exception, and GetErrStr turns them into a localized
 * message. Codes -1 to -5 each look up a message template by resource key, with an English
 * fallback, and insert m_sData as the {0} argument.
 */
using System;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.ScriptManager.ScriptCompiler
{
    public class error : SystemException
    {
        public int m_nType;
        public string m_sData;

        WindLDR.Globals.ResourceManagement.XMLResourceManager xmlResourceManager = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default;

        public error(int type, string str)
        {
            m_nType = type;
            m_sData = str;
        }

        public string GetErrStr()
        {
            // Any other code, including zero or a positive value, gives the generic syntax message
            // and leaves out m_sData.
            switch (m_nType)
            {
                case -1:
                    return String.Format(xmlResourceManager.GetMLString(@"SYNTAX_ERROR:_{0}_0", @"Syntax ERROR: {0}"), m_sData);
                case -2:
                    return String.Format(xmlResourceManager.GetMLString(@"WARNING:_{0}_0", @"Warning: {0}"), m_sData);

                case -3:
                    return String.Format(xmlResourceManager.GetMLString(@"{0}_EXPECTED_0", @"{0} expected"), m_sData);

                case -4:
                    return String.Format(xmlResourceManager.GetMLString(@"INVALID_OPERATION_BETWEEN_DIFF_0", @"Invalid operation between different types, {0}"), m_sData);

                case -5:
                    // The fallback template has no {0}, so String.Format drops m_sData unless the
                    // localized text adds a placeholder.
                    return String.Format(xmlResourceManager.GetMLString(@"INVALID_OPERATION_0", @"Invalid operation"), m_sData);

                default:
                    return xmlResourceManager.GetMLString(@"SYNTAX_ERROR_0", @"Syntax ERROR");
            }
        }

    }
}
