/*
 * Holds on/off flags for the cover page, grouped into one set for ladder details and two sets for
 * person details. Each flag has the same name as a field in LadderInfo or PersonInfo, and every
 * flag starts as true, so a new instance has every item switched on. The three groups are created
 * along with the container and can be swapped through its properties. Nothing here reads the flags
 * or checks them against each other.
 */
using System;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.Enums;

namespace WindLDR.DataClasses.PrintManagement
{
    public class CoverPageSettings : ICoverPageSettings
    {
        /// <summary>
        /// The three groups are public fields as well as properties, so code can reach them either
        /// way. Both paths read and write the same reference, and a null assigned through either
        /// path is kept as is.
        /// </summary>
        public ILadderInfoCPS ladderInfo_CPS = new LadderInfoCPS();
        public IPersonInfoCPS programmerInfo_CPS = new ProgrammerInfoCPS();
        public IPersonInfoCPS userInfo_CPS = new UserInfoCPS();
        #region ICoverPageSettings Members

        public ILadderInfoCPS LadderInfoCPS
        {
            get { return ladderInfo_CPS; }
            set { ladderInfo_CPS = value; }
        }

        public IPersonInfoCPS ProgrammerInfoCPS
        {
            get { return programmerInfo_CPS; }
            set { programmerInfo_CPS = value; }
        }

        public IPersonInfoCPS UserInfoCPS
        {
            get { return userInfo_CPS; }
            set { userInfo_CPS = value; }
        }

        #endregion
    }

    /// <summary>
    /// Five flags with the same names as Title, CreatedOn, DeliveredOn, ControlNo and Version in
    /// LadderInfo; each starts as true.
    /// </summary>
    public class LadderInfoCPS : ILadderInfoCPS
    {        
        bool title = true;
        bool createdOn = true;
        bool deliveredOn = true;
        bool controlNo = true;
        bool version = true;
        public bool Title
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
        public bool CreatedOn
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
        public bool DeliveredOn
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
        public bool ControlNo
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
        public bool Version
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
    /// Six flags with the same names as the PersonInfo fields; the programmer and user groups reuse
    /// them through ProgrammerInfoCPS and UserInfoCPS.
    /// </summary>
    public class PersonInfoCPS : IPersonInfoCPS
    {
        bool company = true;
        bool address = true;
        bool department = true;
        bool name = true;
        bool phone = true;
        bool fax = true;
        public bool Company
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
        public bool Address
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
        public bool Department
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
        public bool Name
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
        public bool Phone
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
        public bool Fax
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
    /// Adds no members, so its instances behave exactly like PersonInfoCPS; UserInfoCPS below is
    /// the same.
    /// </summary>
    public class ProgrammerInfoCPS : PersonInfoCPS
    {
    }

    public class UserInfoCPS : PersonInfoCPS
    {
    }

}
