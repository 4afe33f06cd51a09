/*
 * Pairs a ParameterType with optional parameter data to describe one MSG instruction parameter;
 * DeepClone copies both parts into a new instance.
 */
using System;
using CommonInterfaces;
namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    [Serializable()]
    public class MSGParameter
    {
        private ParameterType objParameterType = null;
        private IMSGInstructionParaData parameterData = null;

        public MSGParameter()
        {
        }

        public MSGParameter DeepClone()
        {
            MSGParameter objMSGParameter = new MSGParameter();
            // ParaType is always cloned, so it must be set before DeepClone or a
            // NullReferenceException is thrown. ParameterData is cloned only when present and
            // otherwise stays null.
            objMSGParameter.ParaType = objParameterType.DeepClone();
            if (parameterData != null)
            {
                objMSGParameter.ParameterData = parameterData.DeepClone();
            }
            return objMSGParameter;
        }

        public ParameterType ParaType
        {
            get { return objParameterType; }
            set { objParameterType = value; }
        }

        public IMSGInstructionParaData ParameterData
        {
            get { return parameterData; }
            set { parameterData = value; }
        }
    }
}
