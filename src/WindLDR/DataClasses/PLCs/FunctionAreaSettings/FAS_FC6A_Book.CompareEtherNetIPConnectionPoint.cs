/*
 * Builds rows of a comparison tree that set side by side the EtherNetIP connection points of two
 * ladder programs: one from compareResult.UserProgram and one from compareResult.PLCProgram. Both
 * connection point lists are walked by index up to the longer length, so a point that exists on
 * only one side still gets a row, with a blank cell for the other side. Each point row gets child
 * rows for its instance number, tag name and type, plus one row per device entry. The point row is
 * then attached under the row passed in by the caller.
 */
using System;
using System.Collections.Generic;

using WindLDR.CommonInterfaces;
using WLRNV4CommonDialog.EIP.DataClasses;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    public partial class FAS_FC6A_Book : FAS_FC6A, IFASforExpansionModule
    {
        /// <summary>
        /// Precondition: UserProgram and PLCProgram must be ILadder instances whose
        /// EtherNetIPDataTableData is an EtherNetIPDataTable, or the direct casts below throw
        /// InvalidCastException. Results are only appended to compareResultRow; nothing is
        /// returned.
        /// </summary>
        public void CompareEtherNetIPConnectionPoint(ICompareResultRow compareResultRow, ICompareResult compareResult)
        {
            WindLDR.CommonInterfaces.RungManagement.ILadder userProgram = (WindLDR.CommonInterfaces.RungManagement.ILadder)compareResult.UserProgram;
            WindLDR.CommonInterfaces.RungManagement.ILadder PLCProg = (WindLDR.CommonInterfaces.RungManagement.ILadder)compareResult.PLCProgram;



            WLRNV4CommonDialog.EIP.DataClasses.EtherNetIPDataTable UserProgramTable = (WLRNV4CommonDialog.EIP.DataClasses.EtherNetIPDataTable)userProgram.EtherNetIPDataTableData;
            WLRNV4CommonDialog.EIP.DataClasses.EtherNetIPDataTable PLCProgramTable = (WLRNV4CommonDialog.EIP.DataClasses.EtherNetIPDataTable)PLCProg.EtherNetIPDataTableData;


            List<EtherNetIPConnectionPoint> userEtherNetIPConnectionPointList = UserProgramTable.GetEtherNetIPConnectionPointListData();
            List<EtherNetIPConnectionPoint> programEtherNetIPConnectionPointList = PLCProgramTable.GetEtherNetIPConnectionPointListData();


            string userText = "";
            string progText = "";
            string EnabledStr = LoadString("IDS_ENABLED");
            string DisabledStr = LoadString("IDS_DISABLED");

            int userNumConnetionPoint = userEtherNetIPConnectionPointList.Count;
            int progNumConnetionPoint = programEtherNetIPConnectionPointList.Count;

            // totalNum is the larger of the two counts. For example, 3 user points and 5 PLC
            // points give 5 iterations, and indexes 3 and 4 exist only on the PLC side.
            int totalNum = userNumConnetionPoint;
            if (userNumConnetionPoint < progNumConnetionPoint)
            {
                totalNum = progNumConnetionPoint;
            }

            EtherNetIPConnectionPoint userEtherNetIPConnectionPoint = null;
            EtherNetIPConnectionPoint progEtherNetIPConnectionPoint = null;

            bool userHasEtherNetIPPointList = true;
            bool progHasEtherNetIPPointList = true;

            // Point rows are labelled from 1 by formatting i + 1 into the loaded string.
            for (int i = 0; i < totalNum; i++)
            {
                //Connection Point
                ICompareResultRow connectionPoint = new CompareResultRow(string.Format(LoadString("ETHERNET_IP_CONNECTION_POINT_SETTING_LIST_TAB_1"), i + 1), string.Empty, string.Empty);
                // Reset on every pass so that a point from the previous index never leaks into a
                // side that has no point at this index.
                userEtherNetIPConnectionPoint = null;
                progEtherNetIPConnectionPoint = null;
                userHasEtherNetIPPointList = true;
                progHasEtherNetIPPointList = true;

                if (i < userNumConnetionPoint)
                {
                    userEtherNetIPConnectionPoint = userEtherNetIPConnectionPointList[i];
                }

                if (i < progNumConnetionPoint)
                {
                    progEtherNetIPConnectionPoint = programEtherNetIPConnectionPointList[i];
                }

                // The flags record whether this side has a point at index i, and every field
                // access below is guarded by them. A shorter list therefore gives blank cells
                // instead of a NullReferenceException, and a null element stored in a list is
                // treated the same as a missing index.
                if (userEtherNetIPConnectionPoint == null)
                {
                    userHasEtherNetIPPointList = false;
                }

                if (progEtherNetIPConnectionPoint == null)
                {
                    progHasEtherNetIPPointList = false;
                }

                // Both texts are cleared before each field so that an absent side shows a blank
                // cell rather than the previous field's text.
                userText = "";
                progText = "";

                //InstanceNumber
                if (userHasEtherNetIPPointList == true)
                {
                    userText = userEtherNetIPConnectionPoint.InstanceNumber.ToString();
                }

                if (progHasEtherNetIPPointList == true)
                {
                    progText = progEtherNetIPConnectionPoint.InstanceNumber.ToString();
                }


                connectionPoint.AddChildNode(new CompareResultRow(LoadString("ETHERNET_IP_INSTANCE_ID_0"), userText, progText));

                userText = "";
                progText = "";

                //TagName
                if (userHasEtherNetIPPointList == true && userEtherNetIPConnectionPoint.TagNameUse == true)
                {
                    userText = userEtherNetIPConnectionPoint.TagName;
                }

                if (progHasEtherNetIPPointList == true && progEtherNetIPConnectionPoint.TagNameUse == true)
                {
                    progText = progEtherNetIPConnectionPoint.TagName;
                }


                connectionPoint.AddChildNode(new CompareResultRow(LoadString("ETHERNET_IP_TAG_NAME_0"), userText, progText));

                userText = "";
                progText = "";

                //InstanceType
                if (userHasEtherNetIPPointList == true)
                {
                    userText = userEtherNetIPConnectionPoint.Type.ToString();
                }

                if (progHasEtherNetIPPointList == true)
                {
                    progText = progEtherNetIPConnectionPoint.Type.ToString();
                }


                connectionPoint.AddChildNode(new CompareResultRow(LoadString("ETHERNET_IP_CONNECTION_POINT_TYPE_0"), userText, progText));



                // Device counts stay 0 for a side without a point. If neither side has a point at
                // this index, no device rows are added.
                int userDeviceNum = 0;
                int progDeviceNum = 0;
                if (userHasEtherNetIPPointList == true)
                {
                    userDeviceNum = userEtherNetIPConnectionPoint.DeviceList.Count;
                }

                if (progHasEtherNetIPPointList == true)
                {
                    progDeviceNum = progEtherNetIPConnectionPoint.DeviceList.Count;
                }

                // The larger device count drives the inner loop. For example, a user point with 2
                // devices and a PLC point with 4 give 4 device rows, and rows 3 and 4 are blank on
                // the user side.
                int totalDeviceListNum = userDeviceNum;
                if (userDeviceNum < progDeviceNum)
                {
                    totalDeviceListNum = progDeviceNum;
                }



                bool userHasList = true;
                bool progHasList = true;
                EtherNetIPDevice userIPAddress = null;
                EtherNetIPDevice progIPAddress = null;


                for (int j = 0; j < totalDeviceListNum; j++)
                {
                    userHasList = true;
                    progHasList = true;
                    userIPAddress = null;
                    progIPAddress = null;

                    // Both the point flag and j < count are checked, because j can run past the
                    // shorter side's device list.
                    if (userHasEtherNetIPPointList == true && j < userDeviceNum)
                    {
                        userIPAddress = userEtherNetIPConnectionPoint.DeviceList[j];

                    }

                    if (progHasEtherNetIPPointList == true && j < progDeviceNum)
                    {
                        progIPAddress = progEtherNetIPConnectionPoint.DeviceList[j];
                    }


                    if (userIPAddress == null)
                    {
                        userHasList = false;
                    }


                    if (progIPAddress == null)
                    {
                        progHasList = false;
                    }

                    userText = "";
                    progText = "";

                    //Device and Size
                    if (userHasList == true)
                    {
                        // Cell text is the device followed by its size in parentheses. For
                        // example, a Device whose text is D100 with Size 10 gives "D100(10)".
                        userText = userIPAddress.Device + "(" + userIPAddress.Size.ToString() + ")";
                    }

                    if (progHasList == true)
                    {
                        progText = progIPAddress.Device + "(" + progIPAddress.Size.ToString() + ")";
                    }

                    // Device rows are numbered from 1 by formatting j + 1 into the loaded string.
                    string name = string.Format(LoadString("IPSETTINGS_ETHERNET_IP_DEVICE_AND_SIZE_1"), j + 1);
                    connectionPoint.AddChildNode(new CompareResultRow(name, userText, progText));


                }





                // The point row is attached only after all its children are filled. One row is
                // added per index up to totalNum, so when both lists are empty nothing is added to
                // compareResultRow.
                compareResultRow.AddChildNode(connectionPoint);



            }




        }
    }
}
