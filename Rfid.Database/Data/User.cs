namespace Rfid.Data.User
{
    public abstract class AbstractUser
    {
        private string memberId;

        public string MemberId
        {
            get { return memberId; }
            set { memberId = value; }
        }
    }

    /// <summary>
    /// The logged-in user, known by the ID checked against slfanrfidauth.
    /// </summary>
    public class Member : AbstractUser
    {
        public Member(string memberId)
        {
            MemberId = memberId;
        }
    }

    public class OrgInfo
    {
        private string orgCode;
        private string orgName;
        private string bizCode;

        public string OrgCode
        {
            get { return orgCode; }
            set { orgCode = value; }
        }

        public string OrgName
        {
            get { return orgName; }
            set { orgName = value; }
        }

        public string BizCode
        {
            get { return bizCode; }
            set { bizCode = value; }
        }

        public OrgInfo(string orgCode, string orgName, string bizCode)
        {
            this.orgCode = orgCode;
            this.orgName = orgName;
            this.bizCode = bizCode;
        }
    }

    public abstract class AbstractDepartment
    {
        private string name;
        private string departmentNo;

        public string Name
        {
            get { return name; }
        }

        public string DepartmentNo
        {
            get { return departmentNo; }
        }

        protected AbstractDepartment(string departmentNo, string name)
        {
            this.departmentNo = departmentNo;
            this.name = name;
        }
    }

    /// <summary>
    /// A department chosen in the search panel; the search takes it with its whole subtree.
    /// </summary>
    public class Department : AbstractDepartment
    {
        public Department(string departmentNo, string name)
            : base(departmentNo, name)
        {
        }
    }

    public abstract class AbstractAcquisition
    {
        private string acquisitionNo;

        public string AcquisitionNo
        {
            get { return acquisitionNo; }
        }

        protected AbstractAcquisition(string acquisitionNo)
        {
            this.acquisitionNo = acquisitionNo;
        }
    }

    /// <summary>
    /// An acquisition class (slfanrfidcommon SLF017) chosen in the search panel; "00" is all.
    /// </summary>
    public class Acquisition : AbstractAcquisition
    {
        public Acquisition(string acquisitionNo)
            : base(acquisitionNo)
        {
        }
    }
}
