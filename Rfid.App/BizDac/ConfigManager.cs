/*
 * Keeps the application's settings in static fields and mirrors them to an XML file beside the
 * executable. Initialize sets the file path, writes the default document if the file is absent,
 * lets CheckXML add missing elements, then reads every value into the fields. It has to run before
 * any other member that touches the file or the database settings. The save methods each reload
 * the file, change a few elements and write it back, but they leave the static fields as they are.
 * GetMaxSerialNo keeps a running tag counter in the same file, and updateTnsNames writes a
 * separate tnsnames.ora.
 */
using Rfid.App.Exceptions;
using Rfid.Data.Config;
using Rfid.Data.User;
using Rfid.Database;
using Rfid.Database.Oracle;
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml;

namespace Rfid.App.BizDac
{
  internal class ConfigManager
  {
    /// <summary>
    /// Set only by Initialize; GetMaxSerialNo and every save method load and save this path, so
    /// they fail until Initialize has run.
    /// </summary>
    private static string CONFIG_FILE_FULL_PATH;
    private const string CONFIG_FILE_NAME = "RFIDConfig.xml";
    public const string DATETIME_FORMAT = "yyyy-MM-dd";
    private static Member loginMember;
    private static bool isAdmin;

    /// <summary>
    /// Built by Initialize from the DatabaseConnection elements; the data-access classes pass it to
    /// OracleDbExecuter for each query.
    /// </summary>
    private static DatabaseConfig databaseConfig;
    /// <summary>
    /// Holds the Printer/serialNo text read by Initialize; saveWorkingPrinterIdAuth writes a new
    /// serial to the file but does not change this field.
    /// </summary>
    private static string workingPrinterId;
    /// <summary>
    /// Trimmed Printer/serialAuth text, empty as CheckXML creates it; it reads "OK" only after
    /// saveWorkingPrinterIdAuth has written the file and Initialize has loaded it again.
    /// </summary>
    private static string workingPrinterIdAuth;
    /// <summary>
    /// Last IPv4 address of the local host found by Initialize; it is left unset if the host
    /// reports no IPv4 address.
    /// </summary>
    private static string machineAddress;

    private static OrgConfig orgConfig;
    private static DeviceConfig deviceConfig;

    private static string titleDesc;
    private static string topHeaderInclude;
    private static string etcStrInclude;
    private static bool useRewriteLabel;
    private static string rewriteStr;
    private static string userTagSerial;
    /// <summary>
    /// In-memory print counter loaded from PrintingStatus/cnt; increasePrintingCount raises it, and
    /// savePrintingCount is what writes a count back to the file.
    /// </summary>
    private static int prtOutCnt;

    /// <summary>
    /// Template for a tnsnames.ora entry; updateTnsNames swaps in the alias, host and service name
    /// by plain text replacement.
    /// </summary>
    private const string tnsdata = "LOCAL_TEST =\r\n   (DESCRIPTION =\r\n   (ADDRESS_LIST = \r\n        (ADDRESS = (PROTOCOL = TCP)(HOST = 127.0.0.1)(PORT = 1521))\r\n   )\r\n   (CONNECT_DATA = \r\n        (SERVICE_NAME = xe)\r\n   )\r\n)\r\n";//팝업 메세지에 출력되는 데이터
    /// <summary>
    /// Written only when the file is missing. It has every element Initialize reads except
    /// Printer/serialAuth, which CheckXML adds. Initialize converts porttype and ethport to
    /// numbers, so they hold the same defaults CheckXML gives them (0 and 9100).
    /// </summary>
    private const string rfidconfigxml = "<?xml version=\"1.0\" encoding=\"utf-8\" ?>\r\n<Privirex>\r\n  <TagSerialGenerator>\r\n    <maxNo>0</maxNo>\r\n</TagSerialGenerator>\r\n  <DatabaseConnection>\r\n    <server>192.168.0.17</server>\r\n    <port>1521</port>\r\n    <sid>ntis</sid>\r\n    <userId>ntis_rfid</userId>\r\n    <password></password>\r\n    <method>SID</method>\r\n  </DatabaseConnection>\r\n  <Organization>\r\n    <orgcode></orgcode>\r\n    <orgname></orgname>\r\n    <bizcode></bizcode>\r\n  </Organization>\r\n  <Printer>\r\n    <serialNo></serialNo>\r\n    <model></model>\r\n    <porttype>0</porttype>\r\n    <ethip></ethip>\r\n    <ethport>9100</ethport>\r\n  </Printer>\r\n  <Title>\r\n    <description>물자사랑</description>\r\n  </Title>\r\n  <RFTAG>\r\n    <useridentification></useridentification>\r\n  </RFTAG>\r\n  <LabelConfig>\r\n    <topHeaderInclude>00</topHeaderInclude>\r\n    <etcStrInclude>01</etcStrInclude>\r\n    <useRewriteLabel>True</useRewriteLabel>\r\n    <rewriteStr>재발행</rewriteStr>\r\n  </LabelConfig>\r\n  <PrintingStatus>\r\n    <date></date>\r\n    <cnt></cnt>\r\n  </PrintingStatus>\r\n</Privirex>\r\n";

    public static Member LoginMember
    {
      get
      {
        return ConfigManager.loginMember;
      }
      set
      {
        ConfigManager.loginMember = value;
      }
    }

    public static bool IsAdmin
    {
      get
      {
        return ConfigManager.isAdmin;
      }
      set
      {
        ConfigManager.isAdmin = value;
      }
    }

    public static DatabaseConfig DatabaseConfig
    {
      get
      {
        return ConfigManager.databaseConfig;
      }
      set
      {
        ConfigManager.databaseConfig = value;
      }
    }

    public static string WorkingPrinterId
    {
      get
      {
        return ConfigManager.workingPrinterId;
      }
      set
      {
        ConfigManager.workingPrinterId = value;
      }
    }

    public static string WorkingPrinterIdAuth
    {
      get
      {
        return ConfigManager.workingPrinterIdAuth;
      }
      set
      {
        ConfigManager.workingPrinterIdAuth = value;
      }
    }

    public static string MachineAddress
    {
      get
      {
        return ConfigManager.machineAddress;
      }
      set
      {
        ConfigManager.machineAddress = value;
      }
    }

    public static OrgConfig OrgConfig
    {
      get
      {
        return ConfigManager.orgConfig;
      }
      set
      {
        ConfigManager.orgConfig = value;
      }
    }

    public static DeviceConfig DeviceConfig
    {
      get
      {
        return ConfigManager.deviceConfig;
      }
      set
      {
        ConfigManager.deviceConfig = value;
      }
    }

    public static string TitleDesc
    {
      get
      {
        return ConfigManager.titleDesc;
      }
      set
      {
        ConfigManager.titleDesc = value;
      }
    }

    public static string TopHeaderInclude
    {
      get
      {
        return ConfigManager.topHeaderInclude;
      }
      set
      {
        ConfigManager.topHeaderInclude = value;
      }
    }

    public static string EtcStrInclude
    {
      get
      {
        return ConfigManager.etcStrInclude;
      }
      set
      {
        ConfigManager.etcStrInclude = value;
      }
    }

    public static bool UseRewriteLabel
    {
      get
      {
        return ConfigManager.useRewriteLabel;
      }
      set
      {
        ConfigManager.useRewriteLabel = value;
      }
    }

    public static string RewriteStr
    {
      get
      {
        return ConfigManager.rewriteStr;
      }
      set
      {
        ConfigManager.rewriteStr = value;
      }
    }

    public static string UserTagSerial
    {
      get
      {
        return ConfigManager.userTagSerial;
      }
      set
      {
        ConfigManager.userTagSerial = value;
      }
    }

    public static int PrtOutCnt
    {
      get
      {
        return ConfigManager.prtOutCnt;
      }
      set
      {
        ConfigManager.prtOutCnt = value;
      }
    }

    /// <summary>
    /// Any failure, including a missing element (SelectSingleNode returns null, so InnerText
    /// throws) or a non-numeric number field, becomes an InitializeException; fields assigned
    /// before the failure keep their new values.
    /// </summary>
    public static void Initialize()
    {
      // Application.StartupPath puts the file beside the executable whatever the current directory
      // is; Windows accepts the forward slash as a separator.
      ConfigManager.CONFIG_FILE_FULL_PATH = Application.StartupPath + "/" + ConfigManager.CONFIG_FILE_NAME;
      try
      {
        XmlDocument doc = new XmlDocument();

        //RFIDConfig.xml 파일 만들기
        if (!File.Exists(ConfigManager.CONFIG_FILE_FULL_PATH))
        {
          // FileMode.Create writes the default document, which is then loaded like any existing
          // file so both cases pass through the same checks below.
          FileStream fileStream = new FileStream(ConfigManager.CONFIG_FILE_FULL_PATH, FileMode.Create, FileAccess.ReadWrite);
          StreamWriter streamWriter = new StreamWriter(fileStream);
          streamWriter.Write(ConfigManager.rfidconfigxml);
          streamWriter.Flush();
          streamWriter.Close();
          fileStream.Close();
        }
        doc.Load(ConfigManager.CONFIG_FILE_FULL_PATH);
        // Must come before the reads: the default document lacks Printer/serialAuth, so without
        // CheckXML adding it the serialAuth read below would throw.
        ConfigManager.CheckXML(doc);

        //서버 설정
        string server = doc.SelectSingleNode("/Privirex/DatabaseConnection/server").InnerText;
        string port = doc.SelectSingleNode("/Privirex/DatabaseConnection/port").InnerText;
        string sid = doc.SelectSingleNode("/Privirex/DatabaseConnection/sid").InnerText;
        string userId = doc.SelectSingleNode("/Privirex/DatabaseConnection/userId").InnerText;
        string password = doc.SelectSingleNode("/Privirex/DatabaseConnection/password").InnerText;
        string method = doc.SelectSingleNode("/Privirex/DatabaseConnection/method").InnerText.Trim();
        // The stored password is base64 text decoded here; saveDBConfig stores it through the
        // matching RfidUtil encode call.
        ConfigManager.databaseConfig = new OracleDatabaseConfig(server, port, method, sid, userId, RfidUtil.base64Decode(password));
        ConfigManager.workingPrinterId = doc.SelectSingleNode("/Privirex/Printer/serialNo").InnerText;
        // Trimmed so whitespace around "OK" in a hand-edited file does not change the value.
        ConfigManager.workingPrinterIdAuth = doc.SelectSingleNode("/Privirex/Printer/serialAuth").InnerText.Trim();

        //machineAddress 설정
        foreach (IPAddress ipAddress in Dns.GetHostAddresses(Dns.GetHostName()))
        {
          // Each IPv4 match overwrites the field, so with several adapters the last address in the
          // returned order wins; IPv6 addresses are skipped.
          if (ipAddress.AddressFamily == AddressFamily.InterNetwork)
            ConfigManager.machineAddress = ipAddress.ToString();
        }

        //OrgConfig 설정
        string orgCode = doc.SelectSingleNode("/Privirex/Organization/orgcode").InnerText;
        string orgName = doc.SelectSingleNode("/Privirex/Organization/orgname").InnerText;
        string bizCode = doc.SelectSingleNode("/Privirex/Organization/bizcode").InnerText;
        ConfigManager.orgConfig = new OrgConfig(orgCode, orgName, bizCode);

        //DeviceConfig 설정
        string serialNo = doc.SelectSingleNode("/Privirex/Printer/serialNo").InnerText;
        string model = doc.SelectSingleNode("/Privirex/Printer/model").InnerText;
        string portType = doc.SelectSingleNode("/Privirex/Printer/porttype").InnerText;
        string ethIp = doc.SelectSingleNode("/Privirex/Printer/ethip").InnerText;
        string ethPort = doc.SelectSingleNode("/Privirex/Printer/ethport").InnerText;
        // Convert.ToInt32 throws on empty or non-numeric text, so a blank porttype or ethport
        // fails the whole Initialize.
        ConfigManager.deviceConfig = new DeviceConfig(serialNo, model, Convert.ToInt32(portType), ethIp, Convert.ToInt32(ethPort));

        //LabelConfig 설정
        ConfigManager.titleDesc = doc.SelectSingleNode("/Privirex/Title/description").InnerText;
        ConfigManager.userTagSerial = doc.SelectSingleNode("/Privirex/RFTAG/useridentification").InnerText;
        XmlNode topHeaderNode = doc.SelectSingleNode("/Privirex/LabelConfig/topHeaderInclude");
        // A blank element falls back to "00"; the next pair of lines does the same with "01",
        // matching the default document.
        ConfigManager.topHeaderInclude = !(topHeaderNode.InnerText == "") ? topHeaderNode.InnerText : "00";
        XmlNode etcStrNode = doc.SelectSingleNode("/Privirex/LabelConfig/etcStrInclude");
        ConfigManager.etcStrInclude = !(etcStrNode.InnerText == "") ? etcStrNode.InnerText : "01";
        XmlNode useRewriteLabelNode = doc.SelectSingleNode("/Privirex/LabelConfig/useRewriteLabel");
        // Only the exact strings "True" and "False" are parsed; anything else, such as "true" or
        // "yes", gives false. saveLabelConfig writes through Convert.ToString(bool), which
        // produces exactly those two forms.
        ConfigManager.useRewriteLabel = !(string.IsNullOrEmpty(useRewriteLabelNode.InnerText) || useRewriteLabelNode.InnerText != "True" && useRewriteLabelNode.InnerText != "False") ? Convert.ToBoolean(useRewriteLabelNode.InnerText) : false;
        ConfigManager.rewriteStr = doc.SelectSingleNode("/Privirex/LabelConfig/rewriteStr").InnerText;
        XmlNode countNode = doc.SelectSingleNode("/Privirex/PrintingStatus/cnt");
        // Blank or whitespace-only cnt gives 0, which is what CheckXML's empty cnt element
        // produces; other non-numeric text throws.
        ConfigManager.prtOutCnt = !string.IsNullOrEmpty(countNode.InnerText.Trim()) ? Convert.ToInt32(countNode.InnerText) : 0;
      }
      catch (Exception ex)
      {
        Console.WriteLine(ex.Message);
        // The original exception travels as the inner exception, so its details survive behind the
        // generic message.
        throw new InitializeException("환경설정파일이 없거나 설정정보가 올바르지 않습니다.", ex);
      }
    }

    /// <summary>
    /// Hands out the next tag serial: the stored maxNo is incremented and saved before the value is
    /// returned, so each call consumes one number even if the caller never uses it. Example: maxNo
    /// 41 becomes 42 in the file and the result is UserTagSerial followed by "0000000042".
    /// </summary>
    internal static string GetMaxSerialNo()
    {
      XmlDocument doc = new XmlDocument();
      // The file is reloaded on each call, so the counter carries over between runs and picks up
      // any edits made to the file between calls.
      doc.Load(ConfigManager.CONFIG_FILE_FULL_PATH);
      XmlNode maxNoNode = doc.SelectSingleNode("/Privirex/TagSerialGenerator/maxNo");
      long result = 0;
      // Empty or non-numeric maxNo restarts the sequence at 1 rather than failing.
      if (long.TryParse(maxNoNode.InnerText, out result))
      {
        ++result;
      }
      else
      {
        result = 1L;
      }

        maxNoNode.InnerText = result.ToString();
        doc.Save(ConfigManager.CONFIG_FILE_FULL_PATH);
        // The "0000000000" format pads to at least ten digits; a counter above 9999999999 simply
        // prints with more digits.
        return ConfigManager.UserTagSerial + result.ToString("0000000000");
    }

    /// <summary>
    /// Gets the highest serial known to the database through RfidUtil and pads it to twelve digits,
    /// e.g. 42 becomes "000000000042"; both catch blocks rethrow, so callers see every exception.
    /// </summary>
    internal static string GetMaxSerialNoFromDB()
    {
      try
      {
        long maxSerialNoFromDb = RfidUtil.getMaxSerialNoFromDB();
        return maxSerialNoFromDb.ToString("000000000000");
      }
      catch (Rfid.App.Exceptions.DbException ex)
      {
        throw ex;
      }
      catch (Exception ex)
      {
        throw ex;
      }
    }

    /// <summary>
    /// Writes the connection settings to the file only; DatabaseConfig keeps the old values until
    /// Initialize runs again. A missing element makes SelectSingleNode return null and its
    /// assignment throw.
    /// </summary>
    internal static void saveDBConfig(string server, string port, string connMethod, string sid, string userId, string passwd)
    {
      try
      {
        XmlDocument doc = new XmlDocument();
        doc.Load(ConfigManager.CONFIG_FILE_FULL_PATH);

        XmlNode serverNode = doc.SelectSingleNode("/Privirex/DatabaseConnection/server");
        XmlNode portNode = doc.SelectSingleNode("/Privirex/DatabaseConnection/port");
        XmlNode sidNode = doc.SelectSingleNode("/Privirex/DatabaseConnection/sid");
        XmlNode userIdNode = doc.SelectSingleNode("/Privirex/DatabaseConnection/userId");
        XmlNode passwordNode = doc.SelectSingleNode("/Privirex/DatabaseConnection/password");
        XmlNode methodNode = doc.SelectSingleNode("/Privirex/DatabaseConnection/method");

        serverNode.InnerText = server;
        sidNode.InnerText = sid;
        userIdNode.InnerText = userId;
        // Encoded with the counterpart of the base64Decode that Initialize applies, so the next
        // Initialize can turn it back into the password.
        passwordNode.InnerText = RfidUtil.base64Encode(passwd);
        methodNode.InnerText = connMethod;
        portNode.InnerText = port;

        doc.Save(ConfigManager.CONFIG_FILE_FULL_PATH);
      }
      catch (Exception ex)
      {
        // Only the message is kept: the new Exception has no inner exception and loses the
        // original type. Every save method here and updateTnsNames wrap failures this way.
        throw new Exception(ex.Message);
      }
    }

    /// <summary>
    /// Writes the three organization values to the file; OrgConfig in memory stays as Initialize
    /// loaded it.
    /// </summary>
    internal static void saveOrgConfig(string orgCode, string orgName, string bizCode)
    {
      try
      {
        XmlDocument doc = new XmlDocument();
        doc.Load(ConfigManager.CONFIG_FILE_FULL_PATH);
        XmlNode orgCodeNode = doc.SelectSingleNode("/Privirex/Organization/orgcode");
        XmlNode orgNameNode = doc.SelectSingleNode("/Privirex/Organization/orgname");
        XmlNode bizCodeNode = doc.SelectSingleNode("/Privirex/Organization/bizcode");
        orgCodeNode.InnerText = orgCode;
        orgNameNode.InnerText = orgName;
        bizCodeNode.InnerText = bizCode;
        doc.Save(ConfigManager.CONFIG_FILE_FULL_PATH);
      }
      catch (Exception ex)
      {
        throw new Exception(ex.Message);
      }
    }

    /// <summary>
    /// Unlike the other save methods, each element is null-checked, so a missing one is skipped
    /// silently instead of aborting the save. The numbers are written with ToString so Initialize
    /// can convert them back.
    /// </summary>
    internal static void saveDeviceConfig(string serialNo, string model, int portType, string ethIp, int ethPort)
    {
      try
      {
        XmlDocument doc = new XmlDocument();
        doc.Load(ConfigManager.CONFIG_FILE_FULL_PATH);
        XmlNode serialNoNode = doc.SelectSingleNode("/Privirex/Printer/serialNo");
        if (serialNoNode != null)
          serialNoNode.InnerText = serialNo;
        XmlNode modelNode = doc.SelectSingleNode("/Privirex/Printer/model");
        if (modelNode != null)
          modelNode.InnerText = model;
        XmlNode portTypeNode = doc.SelectSingleNode("/Privirex/Printer/porttype");
        if (portTypeNode != null)
          portTypeNode.InnerText = portType.ToString();
        XmlNode ethIpNode = doc.SelectSingleNode("/Privirex/Printer/ethip");
        if (ethIpNode != null)
          ethIpNode.InnerText = ethIp;
        XmlNode ethPortNode = doc.SelectSingleNode("/Privirex/Printer/ethport");
        if (ethPortNode != null)
          ethPortNode.InnerText = ethPort.ToString();
        doc.Save(ConfigManager.CONFIG_FILE_FULL_PATH);
      }
      catch (Exception ex)
      {
        throw new Exception(ex.Message);
      }
    }

    /// <summary>
    /// Replaces Title/description in the file; TitleDesc keeps its old value until the next
    /// Initialize.
    /// </summary>
    internal static void saveTitleDescription(string titleDesc)
    {
      try
      {
        XmlDocument doc = new XmlDocument();
        doc.Load(ConfigManager.CONFIG_FILE_FULL_PATH);
        doc.SelectSingleNode("/Privirex/Title/description").InnerText = titleDesc;
        doc.Save(ConfigManager.CONFIG_FILE_FULL_PATH);
      }
      catch (Exception ex)
      {
        throw new Exception(ex.Message);
      }
    }

    internal static void saveLabelConfig(string headerInclude, string etcInclude, bool useRewriteLabel, string rewriteStr)
    {
      try
      {
        XmlDocument doc = new XmlDocument();
        doc.Load(ConfigManager.CONFIG_FILE_FULL_PATH);
        XmlNode topHeaderNode = doc.SelectSingleNode("/Privirex/LabelConfig/topHeaderInclude");
        XmlNode etcStrNode = doc.SelectSingleNode("/Privirex/LabelConfig/etcStrInclude");
        XmlNode useRewriteLabelNode = doc.SelectSingleNode("/Privirex/LabelConfig/useRewriteLabel");
        XmlNode rewriteStrNode = doc.SelectSingleNode("/Privirex/LabelConfig/rewriteStr");
        topHeaderNode.InnerText = headerInclude;
        etcStrNode.InnerText = etcInclude;
        // Convert.ToString(bool) stores "True" or "False", the only texts Initialize accepts for
        // useRewriteLabel.
        useRewriteLabelNode.InnerText = Convert.ToString(useRewriteLabel);
        rewriteStrNode.InnerText = rewriteStr;
        doc.Save(ConfigManager.CONFIG_FILE_FULL_PATH);
      }
      catch (Exception ex)
      {
        throw new Exception(ex.Message);
      }
    }

    /// <summary>
    /// Sets the RFTAG prefix that GetMaxSerialNo puts in front of each generated serial once
    /// Initialize has loaded it into UserTagSerial.
    /// </summary>
    internal static void saveUserIDConfig(string userTagSerial)
    {
      try
      {
        XmlDocument doc = new XmlDocument();
        doc.Load(ConfigManager.CONFIG_FILE_FULL_PATH);
        doc.SelectSingleNode("/Privirex/RFTAG/useridentification").InnerText = userTagSerial;
        doc.Save(ConfigManager.CONFIG_FILE_FULL_PATH);
      }
      catch (Exception ex)
      {
        throw new Exception(ex.Message);
      }
    }

    /// <summary>
    /// Builds an entry for the given SID and host, shows it in a message box, then writes it as
    /// tnsnames.ora. Example: sid "orcl" yields alias ORCL and service name orcl.
    /// </summary>
    internal static void updateTnsNames(string serverip, string sid)
    {
      try
      {
        string tnsEntry = ConfigManager.tnsdata.Replace("LOCAL_TEST", sid.ToUpper()).Replace("127.0.0.1", serverip).Replace("xe", sid.ToLower());
        MessageBox.Show(tnsEntry, "tsnames.ora", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        // The relative path resolves against the process's current directory, not
        // Application.StartupPath as the config file does; FileMode.Create replaces the whole file
        // rather than adding an entry.
        FileStream fileStream = new FileStream("tnsnames.ora", FileMode.Create);
        StreamWriter streamWriter = new StreamWriter(fileStream);
        streamWriter.Write(tnsEntry);
        streamWriter.Flush();
        streamWriter.Close();
        fileStream.Close();
      }
      catch (Exception ex)
      {
        throw new Exception(ex.Message);
      }
    }

    /// <summary>
    /// Persists the given count; increasePrintingCount changes only memory, so this call is what
    /// puts PrtOutCnt into the file. The date element beside cnt is not written here.
    /// </summary>
    internal static void savePrintingCount(int cnt)
    {
      try
      {
        XmlDocument doc = new XmlDocument();
        doc.Load(ConfigManager.CONFIG_FILE_FULL_PATH);
        doc.SelectSingleNode("/Privirex/PrintingStatus/cnt").InnerText = cnt.ToString();
        doc.Save(ConfigManager.CONFIG_FILE_FULL_PATH);
      }
      catch (Exception ex)
      {
        throw new Exception(ex.Message);
      }
    }

    /// <summary>
    /// Writes "OK" to serialAuth, the value Initialize later loads into WorkingPrinterIdAuth, and
    /// stores the serial in serialNo; each write is skipped when its element is missing, and
    /// neither static field is changed.
    /// </summary>
    internal static void saveWorkingPrinterIdAuth(string strSerialNo)
    {
      try
      {
        XmlDocument doc = new XmlDocument();
        doc.Load(ConfigManager.CONFIG_FILE_FULL_PATH);
        XmlNode serialAuthNode = doc.SelectSingleNode("/Privirex/Printer/serialAuth");
        if (serialAuthNode != null)
        {
          serialAuthNode.InnerText = "OK";
        }
        XmlNode serialNoNode = doc.SelectSingleNode("/Privirex/Printer/serialNo");
        if (serialNoNode != null)
        {
          serialNoNode.InnerText = strSerialNo;
        }
        doc.Save(ConfigManager.CONFIG_FILE_FULL_PATH);
      }
      catch (Exception ex)
      {
        throw new Exception(ex.Message);
      }
    }

    /// <summary>
    /// Changes only the in-memory counter; the file keeps its old value until savePrintingCount is
    /// called.
    /// </summary>
    internal static void increasePrintingCount()
    {
      ++ConfigManager.prtOutCnt;
    }

    /// <summary>
    /// Adds missing child elements with defaults so Initialize's reads find them, and saves only
    /// when something was added. Printer and DatabaseConnection children are added only when their
    /// parent element exists, while PrintingStatus itself is created when absent. Exceptions are
    /// shown in a message box and swallowed, so Initialize carries on and fails later at its own
    /// reads if the document is still incomplete.
    /// </summary>
    private static void CheckXML(XmlDocument doc)
    {
      bool changed = false;
      try
      {
        XmlNode printerNode = doc.SelectSingleNode("/Privirex/Printer");
        if (printerNode != null)
        {
          if (doc.SelectSingleNode("/Privirex/Printer/serialNo") == null)
          {
            XmlNode node = doc.CreateNode(XmlNodeType.Element, "serialNo", null);
            node.InnerText = "";
            printerNode.AppendChild(node);
            changed = true;
          }
          if (doc.SelectSingleNode("/Privirex/Printer/serialAuth") == null)
          {
            XmlNode node = doc.CreateNode(XmlNodeType.Element, "serialAuth", null);
            node.InnerText = "";
            printerNode.AppendChild(node);
            changed = true;
          }
          if (doc.SelectSingleNode("/Privirex/Printer/model") == null)
          {
            XmlNode node = doc.CreateNode(XmlNodeType.Element, "model", null);
            node.InnerText = "BT-002";
            printerNode.AppendChild(node);
            changed = true;
          }
          if (doc.SelectSingleNode("/Privirex/Printer/porttype") == null)
          {
            XmlNode node = doc.CreateNode(XmlNodeType.Element, "porttype", null);
            node.InnerText = "0";
            printerNode.AppendChild(node);
            changed = true;
          }
          if (doc.SelectSingleNode("/Privirex/Printer/ethip") == null)
          {
            XmlNode node = doc.CreateNode(XmlNodeType.Element, "ethip", null);
            node.InnerText = "";
            printerNode.AppendChild(node);
            changed = true;
          }
          if (doc.SelectSingleNode("/Privirex/Printer/ethport") == null)
          {
            XmlNode node = doc.CreateNode(XmlNodeType.Element, "ethport", null);
            node.InnerText = "9100";
            printerNode.AppendChild(node);
            changed = true;
          }
        }
        XmlNode databaseNode = doc.SelectSingleNode("/Privirex/DatabaseConnection");
        if (databaseNode != null)
        {
          if (doc.SelectSingleNode("/Privirex/DatabaseConnection/server") == null)
          {
            XmlNode node = doc.CreateNode(XmlNodeType.Element, "server", null);
            node.InnerText = "";
            databaseNode.AppendChild(node);
            changed = true;
          }
          if (doc.SelectSingleNode("/Privirex/DatabaseConnection/port") == null)
          {
            XmlNode node = doc.CreateNode(XmlNodeType.Element, "port", null);
            node.InnerText = "1521";
            databaseNode.AppendChild(node);
            changed = true;
          }
          if (doc.SelectSingleNode("/Privirex/DatabaseConnection/sid") == null)
          {
            XmlNode node = doc.CreateNode(XmlNodeType.Element, "sid", null);
            node.InnerText = "";
            databaseNode.AppendChild(node);
            changed = true;
          }
          if (doc.SelectSingleNode("/Privirex/DatabaseConnection/method") == null)
          {
            XmlNode node = doc.CreateNode(XmlNodeType.Element, "method", null);
            node.InnerText = "SID";
            databaseNode.AppendChild(node);
            changed = true;
          }
        }
        XmlNode printingStatusNode = doc.SelectSingleNode("/Privirex/PrintingStatus");
        if (printingStatusNode == null)
        {
          XmlNode rootNode = doc.SelectSingleNode("/Privirex");
          XmlNode node = doc.CreateNode(XmlNodeType.Element, "PrintingStatus", null);
          node.InnerText = "";
          rootNode.AppendChild(node);
          changed = true;
          // Re-selecting picks up the element just appended, so date and cnt below are added
          // inside it.
          printingStatusNode = doc.SelectSingleNode("/Privirex/PrintingStatus");
        }
        if (printingStatusNode != null)
        {
          if (doc.SelectSingleNode("/Privirex/PrintingStatus/date") == null)
          {
            XmlNode node = doc.CreateNode(XmlNodeType.Element, "date", null);
            node.InnerText = "";
            printingStatusNode.AppendChild(node);
            changed = true;
          }
          if (doc.SelectSingleNode("/Privirex/PrintingStatus/cnt") == null)
          {
            XmlNode node = doc.CreateNode(XmlNodeType.Element, "cnt", null);
            // An empty cnt is what Initialize reads as a count of 0.
            node.InnerText = "";
            printingStatusNode.AppendChild(node);
            changed = true;
            printingStatusNode = doc.SelectSingleNode("/Privirex/PrintingStatus");
          }
        }
        // Skipping the save leaves an unchanged file as it was.
        if (!changed)
          return;
        doc.Save(ConfigManager.CONFIG_FILE_FULL_PATH);
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message);
      }
    }
  }
}
