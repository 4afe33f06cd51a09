using System;
using System.Collections.Generic;
using CommonInterfaces;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    [Serializable()]
    public class MSGParameters : IRungElementConfiguration
    {
        private bool acknowledgement = false;
        private List<MSGParameter> parameterList = new List<MSGParameter>();

        public MSGParameters()
        {
        }

        public List<MSGParameter> ParameterList
        {
            get { return parameterList; }
            // The old list, unless it is the same list being assigned again, is cleared before the
            // new one is assigned, so any other holder of the old list reference sees it emptied.
            set { if (!ReferenceEquals(parameterList, value)) parameterList.Clear(); parameterList = value; }
        }

        public bool Acknowledgement
        {
            get { return acknowledgement; }
            set { acknowledgement = value; }
        }

        /// <summary>
        /// Each parameter is cloned into the new object's own list, so edits to the copy never
        /// touch this instance's parameters.
        /// </summary>
        public IRungElementConfiguration DeepClone()
        {
            MSGParameters objMSGParameters = new MSGParameters();
            objMSGParameters.Acknowledgement = acknowledgement;
            foreach (MSGParameter objMSGParameter in parameterList)
            {
                objMSGParameters.parameterList.Add(objMSGParameter.DeepClone());
            }
            return objMSGParameters;
        }
    }
}
