using System.Runtime.Serialization;

namespace WindLDR.CommonInterfaces
{
    /// <summary>
    /// One program of the open project (main program, subroutine or macro) as passed over the pipe.
    /// </summary>
    [DataContract]
    public class ProgramInfo
    {
        [DataMember]
        public int ProgramID { get; set; }

        [DataMember]
        public string ProgramName { get; set; }
    }
}
