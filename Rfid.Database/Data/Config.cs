namespace Rfid.Data.Config
{
    /// <summary>
    /// RFIDConfig.xml Organization: the codes and name printed on every tag.
    /// </summary>
    public class OrgConfig
    {
        private string orgCode;
        private string orgName;
        private string bizCode;

        public string OrgCode
        {
            get { return orgCode; }
        }

        public string OrgName
        {
            get { return orgName; }
        }

        public string BizCode
        {
            get { return bizCode; }
        }

        public OrgConfig(string orgCode, string orgName, string bizCode)
        {
            this.orgCode = orgCode;
            this.orgName = orgName;
            this.bizCode = bizCode;
        }
    }

    /// <summary>
    /// RFIDConfig.xml Printer: serial number, model and connection.
    /// </summary>
    public class DeviceConfig
    {
        private string serialNo;
        private string model;
        private int portType;
        private string ethIp;
        private int ethPort;

        public string SerialNo
        {
            get { return serialNo; }
        }

        public string Model
        {
            get { return model; }
        }

        public int PortType
        {
            get { return portType; }
        }

        public string EthIp
        {
            get { return ethIp; }
        }

        public int EthPort
        {
            get { return ethPort; }
        }

        public DeviceConfig(string serialNo, string model, int portType, string ethIp, int ethPort)
        {
            this.serialNo = serialNo;
            this.model = model;
            this.portType = portType;
            this.ethIp = ethIp;
            this.ethPort = ethPort;
        }
    }
}
