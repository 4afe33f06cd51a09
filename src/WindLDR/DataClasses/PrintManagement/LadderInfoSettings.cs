/*
 * Holds the ladder and person details: a title, two dates, a control number, a version, company
 * and contact fields for a programmer and for a user, and a free comment. Every string starts
 * empty and both dates start at the day the object is built, so a new instance holds blanks rather
 * than nulls. The fields have the same names as the boolean flags in LadderInfoCPS and
 * PersonInfoCPS, and nothing here reads those flags.
 */
using System;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.Enums;

namespace WindLDR.DataClasses.PrintManagement
{
    public class LadderInfoSettings : ILadderInfoSettings
    {
        /// <summary>
        /// Each group is created as its own instance, and the setters replace the whole group, so
        /// callers holding the old reference keep seeing the old values.
        /// </summary>
        ILadderInfo ladderInfo = new LadderInfo();
        IPersonInfo programmerInfo = new ProgrammerInfo();
        IPersonInfo userInfo = new UserInfo();
        /// <summary>
        /// The comment is one string with no length limit imposed here.
        /// </summary>
        string comment = string.Empty;

        public ILadderInfo LadderInfo
        {
            get
            {
                return ladderInfo;
            }

            set
            {
                ladderInfo = value;
            }
        }

        public IPersonInfo ProgrammerInfo
        {
            get
            {
                return programmerInfo;
            }

            set
            {
                programmerInfo = value;
            }
        }

        public IPersonInfo UserInfo
        {
            get
            {
                return userInfo;
            }

            set
            {
                userInfo = value;
            }
        }

        public string Comment
        {
            get
            {
                return comment;
            }

            set
            {
                comment = value;
            }
        }
    }
    public class LadderInfo : ILadderInfo
    {
        string title = string.Empty;
        /// <summary>
        /// DateTime.Today is read once per LadderInfo when its fields initialize, which gives
        /// midnight of that day. An instance built just before midnight keeps the earlier date
        /// until it is set.
        /// </summary>
        DateTime createdOn = DateTime.Today;
        DateTime deliveredOn = DateTime.Today;
        string controlNo = string.Empty;
        string version = string.Empty;
        public string Title
        {
            get
            {
                return title;
            }

            set
            {
                title = value;
            }
        }
        public DateTime CreatedOn
        {
            get
            {
                return createdOn;
            }

            set
            {
                createdOn = value;
            }
        }
        public DateTime DeliveredOn
        {
            get
            {
                return deliveredOn;
            }

            set
            {
                deliveredOn = value;
            }
        }
        public string ControlNo
        {
            get
            {
                return controlNo;
            }

            set
            {
                controlNo = value;
            }
        }
        public string Version
        {
            get
            {
                return version;
            }

            set
            {
                version = value;
            }
        }
    }
    /// <summary>
    /// Six string fields, each starting as string.Empty; the setters store any value, including
    /// null.
    /// </summary>
    public class PersonInfo:IPersonInfo
    {
        string company = string.Empty;
        string address = string.Empty;
        string department = string.Empty;
        string name = string.Empty;
        string phone = string.Empty;
        string fax = string.Empty;
        public string Company
        {
            get
            {
                return company;
            }

            set
            {
                company = value;
            }
        }
        public string Address
        {
            get
            {
                return address;
            }

            set
            {
                address = value;
            }
        }
        public string Department
        {
            get
            {
                return department;
            }

            set
            {
                department = value;
            }
        }
        public string Name
        {
            get
            {
                return name;
            }

            set
            {
                name = value;
            }
        }
        public string Phone
        {
            get
            {
                return phone;
            }

            set
            {
                phone = value;
            }
        }
        public string Fax
        {
            get
            {
                return fax;
            }

            set
            {
                fax = value;
            }
        }
    }   
    /// <summary>
    /// ProgrammerInfo and UserInfo add no members, so both behave exactly like PersonInfo and
    /// differ only in type.
    /// </summary>
    public class ProgrammerInfo : PersonInfo
    {
    }
    public class UserInfo : PersonInfo
    {
    }    
}
