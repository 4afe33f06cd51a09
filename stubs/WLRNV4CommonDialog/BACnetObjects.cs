// Stand-in for the BACnet/IP object data classes of the shared dialog library
// (namespace WLRNV4CommonDialog.BACNet.DataClasses): each holds the properties of one BACnet object as the
// function area settings, the compare and the report read them.
namespace WLRNV4CommonDialog.BACNet.DataClasses
{
    /// <summary>
    /// One BACnet/IP AnalogInput object: its properties and the devices they are linked to.
    /// </summary>
    public class BACnetIPAnalogInputData
    {
        public float COV_Increment { get; set; }

        public float Coefficient_Value { get; set; }

        public string Description { get; set; } = string.Empty;

        public string Device_Type { get; set; } = string.Empty;

        public float Max_Pres_Value { get; set; }

        public float Min_Pres_Value { get; set; }

        public string Object_Identifier { get; set; } = string.Empty;

        public string Object_Name { get; set; } = string.Empty;

        public string Object_Type { get; set; } = string.Empty;

        public bool Out_Of_Service { get; set; }

        public string Out_Of_Service_Device { get; set; } = string.Empty;

        public bool Out_Of_Service_usedevice { get; set; }

        public float Present_Value { get; set; }

        public string Present_Value_Device { get; set; } = string.Empty;

        public int Present_Value_Device_ConvType { get; set; }

        public bool Present_Value_usedevice { get; set; }

        public int Reliability { get; set; }

        public string Reliability_Device { get; set; } = string.Empty;

        public bool Reliability_usedevice { get; set; }

        public float Resolution { get; set; }

        public string Status_Flags { get; set; } = string.Empty;

        public string Status_Flags_Device { get; set; } = string.Empty;

        public bool Status_Flags_usedevice { get; set; }

        public int Units { get; set; }

        public int Unsubscribed_COV { get; set; }

        public string Unsubscribed_COV_Device { get; set; } = string.Empty;

        public bool UseCoefficient { get; set; }
    }

    /// <summary>
    /// One BACnet/IP AnalogOutput object: its properties and the devices they are linked to.
    /// </summary>
    public class BACnetIPAnalogOutputData
    {
        public float COV_Increment { get; set; }

        public float Coefficient_Value { get; set; }

        public string Description { get; set; } = string.Empty;

        public string Device_Type { get; set; } = string.Empty;

        public float Max_Pres_Value { get; set; }

        public float Min_Pres_Value { get; set; }

        public string Object_Identifier { get; set; } = string.Empty;

        public string Object_Name { get; set; } = string.Empty;

        public string Object_Type { get; set; } = string.Empty;

        public bool Out_Of_Service { get; set; }

        public string Out_Of_Service_Device { get; set; } = string.Empty;

        public bool Out_Of_Service_usedevice { get; set; }

        public string Present_Value_Device { get; set; } = string.Empty;

        public int Present_Value_Device_ConvType { get; set; }

        public int Reliability { get; set; }

        public string Reliability_Device { get; set; } = string.Empty;

        public bool Reliability_usedevice { get; set; }

        public float Relinquish_Default { get; set; }

        public float Resolution { get; set; }

        public string Status_Flags { get; set; } = string.Empty;

        public string Status_Flags_Device { get; set; } = string.Empty;

        public bool Status_Flags_usedevice { get; set; }

        public int Units { get; set; }

        public int Unsubscribed_COV { get; set; }

        public string Unsubscribed_COV_Device { get; set; } = string.Empty;

        public bool UseCoefficient { get; set; }
    }

    /// <summary>
    /// One BACnet/IP AnalogValue object: its properties and the devices they are linked to.
    /// </summary>
    public class BACnetIPAnalogValueData
    {
        public float COV_Increment { get; set; }

        public float Coefficient_Value { get; set; }

        public string Description { get; set; } = string.Empty;

        public float Max_Pres_Value { get; set; }

        public float Min_Pres_Value { get; set; }

        public string Object_Identifier { get; set; } = string.Empty;

        public string Object_Name { get; set; } = string.Empty;

        public string Object_Type { get; set; } = string.Empty;

        public bool Out_Of_Service { get; set; }

        public string Out_Of_Service_Device { get; set; } = string.Empty;

        public bool Out_Of_Service_usedevice { get; set; }

        public string Present_Value_Device { get; set; } = string.Empty;

        public int Present_Value_Device_ConvType { get; set; }

        public string Present_Value_TopDevice { get; set; } = string.Empty;

        public int Reliability { get; set; }

        public string Reliability_Device { get; set; } = string.Empty;

        public bool Reliability_usedevice { get; set; }

        public float Relinquish_Default { get; set; }

        public float Resolution { get; set; }

        public string Status_Flags { get; set; } = string.Empty;

        public string Status_Flags_Device { get; set; } = string.Empty;

        public bool Status_Flags_usedevice { get; set; }

        public int Units { get; set; }

        public int Unsubscribed_COV { get; set; }

        public string Unsubscribed_COV_Device { get; set; } = string.Empty;

        public bool UseCoefficient { get; set; }
    }

    /// <summary>
    /// One BACnet/IP BinaryInput object: its properties and the devices they are linked to.
    /// </summary>
    public class BACnetIPBinaryInputData
    {
        public string Description { get; set; } = string.Empty;

        public string Device_Type { get; set; } = string.Empty;

        public string Object_Identifier { get; set; } = string.Empty;

        public string Object_Name { get; set; } = string.Empty;

        public string Object_Type { get; set; } = string.Empty;

        public bool Out_Of_Service { get; set; }

        public string Out_Of_Service_Device { get; set; } = string.Empty;

        public bool Out_Of_Service_usedevice { get; set; }

        public bool Polarity { get; set; }

        public bool Present_Value { get; set; }

        public string Present_Value_Device { get; set; } = string.Empty;

        public bool Present_Value_usedevice { get; set; }

        public int Reliability { get; set; }

        public string Reliability_Device { get; set; } = string.Empty;

        public bool Reliability_usedevice { get; set; }

        public string Status_Flags { get; set; } = string.Empty;

        public string Status_Flags_Device { get; set; } = string.Empty;

        public bool Status_Flags_usedevice { get; set; }

        public int Unsubscribed_COV { get; set; }

        public string Unsubscribed_COV_Device { get; set; } = string.Empty;
    }

    /// <summary>
    /// One BACnet/IP BinaryOutput object: its properties and the devices they are linked to.
    /// </summary>
    public class BACnetIPBinaryOutputData
    {
        public string Description { get; set; } = string.Empty;

        public string Device_Type { get; set; } = string.Empty;

        public string Object_Identifier { get; set; } = string.Empty;

        public string Object_Name { get; set; } = string.Empty;

        public string Object_Type { get; set; } = string.Empty;

        public bool Out_Of_Service { get; set; }

        public string Out_Of_Service_Device { get; set; } = string.Empty;

        public bool Out_Of_Service_usedevice { get; set; }

        public bool Polarity { get; set; }

        public string Present_Value_Device { get; set; } = string.Empty;

        public int Reliability { get; set; }

        public string Reliability_Device { get; set; } = string.Empty;

        public bool Reliability_usedevice { get; set; }

        public bool Relinquish_Default { get; set; }

        public string Status_Flags { get; set; } = string.Empty;

        public string Status_Flags_Device { get; set; } = string.Empty;

        public bool Status_Flags_usedevice { get; set; }

        public int Unsubscribed_COV { get; set; }

        public string Unsubscribed_COV_Device { get; set; } = string.Empty;
    }

    /// <summary>
    /// One BACnet/IP BinaryValue object: its properties and the devices they are linked to.
    /// </summary>
    public class BACnetIPBinaryValueData
    {
        public string Description { get; set; } = string.Empty;

        public string Object_Identifier { get; set; } = string.Empty;

        public string Object_Name { get; set; } = string.Empty;

        public string Object_Type { get; set; } = string.Empty;

        public bool Out_Of_Service { get; set; }

        public string Out_Of_Service_Device { get; set; } = string.Empty;

        public bool Out_Of_Service_usedevice { get; set; }

        public string Present_Value_Device { get; set; } = string.Empty;

        public string Present_Value_TopDevice { get; set; } = string.Empty;

        public int Reliability { get; set; }

        public string Reliability_Device { get; set; } = string.Empty;

        public bool Reliability_usedevice { get; set; }

        public bool Relinquish_Default { get; set; }

        public string Status_Flags { get; set; } = string.Empty;

        public string Status_Flags_Device { get; set; } = string.Empty;

        public bool Status_Flags_usedevice { get; set; }

        public int Unsubscribed_COV { get; set; }

        public string Unsubscribed_COV_Device { get; set; } = string.Empty;
    }

    /// <summary>
    /// One BACnet/IP MultiStateInput object: its properties and the devices they are linked to.
    /// </summary>
    public class BACnetIPMultiStateInputData
    {
        public string Description { get; set; } = string.Empty;

        public string Device_Type { get; set; } = string.Empty;

        public int Number_Of_States { get; set; }

        public string Object_Identifier { get; set; } = string.Empty;

        public string Object_Name { get; set; } = string.Empty;

        public string Object_Type { get; set; } = string.Empty;

        public bool Out_Of_Service { get; set; }

        public string Out_Of_Service_Device { get; set; } = string.Empty;

        public bool Out_Of_Service_usedevice { get; set; }

        public int Present_Value { get; set; }

        public string Present_Value_Device { get; set; } = string.Empty;

        public bool Present_Value_usedevice { get; set; }

        public int Reliability { get; set; }

        public string Reliability_Device { get; set; } = string.Empty;

        public bool Reliability_usedevice { get; set; }

        public string[] State_Text { get; set; }

        public string Status_Flags { get; set; } = string.Empty;

        public string Status_Flags_Device { get; set; } = string.Empty;

        public bool Status_Flags_usedevice { get; set; }

        public int Unsubscribed_COV { get; set; }

        public string Unsubscribed_COV_Device { get; set; } = string.Empty;
    }

    /// <summary>
    /// One BACnet/IP MultiStateOutput object: its properties and the devices they are linked to.
    /// </summary>
    public class BACnetIPMultiStateOutputData
    {
        public string Description { get; set; } = string.Empty;

        public string Device_Type { get; set; } = string.Empty;

        public int Number_Of_States { get; set; }

        public string Object_Identifier { get; set; } = string.Empty;

        public string Object_Name { get; set; } = string.Empty;

        public string Object_Type { get; set; } = string.Empty;

        public bool Out_Of_Service { get; set; }

        public string Out_Of_Service_Device { get; set; } = string.Empty;

        public bool Out_Of_Service_usedevice { get; set; }

        public string Present_Value_Device { get; set; } = string.Empty;

        public bool Present_Value_usedevice { get; set; }

        public int Reliability { get; set; }

        public string Reliability_Device { get; set; } = string.Empty;

        public bool Reliability_usedevice { get; set; }

        public int Relinquish_Default { get; set; }

        public string[] State_Text { get; set; }

        public string Status_Flags { get; set; } = string.Empty;

        public string Status_Flags_Device { get; set; } = string.Empty;

        public bool Status_Flags_usedevice { get; set; }

        public int Unsubscribed_COV { get; set; }

        public string Unsubscribed_COV_Device { get; set; } = string.Empty;
    }

    /// <summary>
    /// One BACnet/IP MultiStateValue object: its properties and the devices they are linked to.
    /// </summary>
    public class BACnetIPMultiStateValueData
    {
        public string Description { get; set; } = string.Empty;

        public int Number_Of_States { get; set; }

        public string Object_Identifier { get; set; } = string.Empty;

        public string Object_Name { get; set; } = string.Empty;

        public string Object_Type { get; set; } = string.Empty;

        public bool Out_Of_Service { get; set; }

        public string Out_Of_Service_Device { get; set; } = string.Empty;

        public bool Out_Of_Service_usedevice { get; set; }

        public string Present_Value_Device { get; set; } = string.Empty;

        public string Present_Value_TopDevice { get; set; } = string.Empty;

        public bool Present_Value_usedevice { get; set; }

        public int Reliability { get; set; }

        public string Reliability_Device { get; set; } = string.Empty;

        public bool Reliability_usedevice { get; set; }

        public int Relinquish_Default { get; set; }

        public string[] State_Text { get; set; }

        public string Status_Flags { get; set; } = string.Empty;

        public string Status_Flags_Device { get; set; } = string.Empty;

        public bool Status_Flags_usedevice { get; set; }

        public int Unsubscribed_COV { get; set; }

        public string Unsubscribed_COV_Device { get; set; } = string.Empty;
    }

    /// <summary>
    /// One BACnet/IP NetworkPort object: its properties and the devices they are linked to.
    /// </summary>
    public class BACnetIPNetworkPortData
    {
        public string APDU_Length { get; set; } = string.Empty;

        public string BACnet_IP_Mode { get; set; } = string.Empty;

        public string Changes_Pending { get; set; } = string.Empty;

        public string Description { get; set; } = string.Empty;

        public string Link_Speed { get; set; } = string.Empty;

        public string MAC_Address { get; set; } = string.Empty;

        public string Network_Number_Quality { get; set; } = string.Empty;

        public string Network_Type { get; set; } = string.Empty;

        public string Object_Identifier { get; set; } = string.Empty;

        public string Object_Name { get; set; } = string.Empty;

        public string Object_Type { get; set; } = string.Empty;

        public bool Out_Of_Service { get; set; }

        public string Out_Of_Service_Device { get; set; } = string.Empty;

        public bool Out_Of_Service_usedevice { get; set; }

        public string Protocol_Level { get; set; } = string.Empty;

        public int Reliability { get; set; }

        public string Status_Flags { get; set; } = string.Empty;
    }

    /// <summary>
    /// One BACnet/IP Device object: its properties and the devices they are linked to.
    /// </summary>
    public class BACnetIPDeviceData
    {
        public int APDU_Segment_Timeout { get; set; }

        public int APDU_Timeout { get; set; }

        public string Application_Software_Version { get; set; } = string.Empty;

        public string Description { get; set; } = string.Empty;

        public string Firmware_Revision { get; set; } = string.Empty;

        public string Location { get; set; } = string.Empty;

        public int Max_APDU_Length_Accepted { get; set; }

        public string Model_Name { get; set; } = string.Empty;

        public int Number_of_APDU_Retries { get; set; }

        public string Object_Identifier { get; set; } = string.Empty;

        public string Object_Name { get; set; } = string.Empty;

        public string Object_Type { get; set; } = string.Empty;

        public string Profile_Name { get; set; } = string.Empty;

        public int Protocol_Revision { get; set; }

        public int Protocol_Version { get; set; }

        public int Vendor_Identifier { get; set; }

        public string Vendor_Name { get; set; } = string.Empty;
    }
}
