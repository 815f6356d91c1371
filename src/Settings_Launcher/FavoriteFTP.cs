/*
 * Holds one saved FTP server entry for XmlSerializer: a name, a selection flag, HTTP and FTP
 * addresses, login, password bytes, port and four directory paths. Each property is a plain
 * get/set over its field, with no checks. String fields start as "" rather than null, so a freshly
 * built entry serializes as empty elements.
 */
namespace TalsaVo.Src.Settings_Launcher
{
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;

    public class FavoriteFTP
    {
        /// <summary>
        /// Stays null until set; XmlSerializer writes a byte array as base64 text.
        /// </summary>
        private byte[] password;
        private string name = "";
        private bool selected;
        private string iniMissionDir = "";
        private string tacMissionDir = "";
        private string dtsFilesDir = "";
        private string dtcFilesDir = "";
        private string httpAddress = "";
        private string ftpAddress = "";
        private string login = "";
        /// <summary>
        /// Defaults to 21, the standard FTP control port.
        /// </summary>
        private int port = 21;

        /// <summary>
        /// XmlSerializer requires a public parameterless constructor to rebuild entries.
        /// </summary>
        public FavoriteFTP()
        {
        }

        /// <summary>
        /// Written as an attribute of the entry's element instead of as a child element.
        /// </summary>
        [XmlAttribute]
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        [XmlAttribute]
        public bool Selected
        {
            get
            {
                return this.selected;
            }
            set
            {
                this.selected = value;
            }
        }

        /// <summary>
        /// Properties without XmlAttribute serialize as child elements named after the property.
        /// </summary>
        public string IniMissionDir
        {
            get
            {
                return this.iniMissionDir;
            }
            set
            {
                this.iniMissionDir = value;
            }
        }

        public string TacMissionDir
        {
            get
            {
                return this.tacMissionDir;
            }
            set
            {
                this.tacMissionDir = value;
            }
        }

        public string DtsFilesDir
        {
            get
            {
                return this.dtsFilesDir;
            }
            set
            {
                this.dtsFilesDir = value;
            }
        }

        public string DtcFilesDir
        {
            get
            {
                return this.dtcFilesDir;
            }
            set
            {
                this.dtcFilesDir = value;
            }
        }

        public string HttpAddress
        {
            get
            {
                return this.httpAddress;
            }
            set
            {
                this.httpAddress = value;
            }
        }

        public string FtpAddress
        {
            get
            {
                return this.ftpAddress;
            }
            set
            {
                this.ftpAddress = value;
            }
        }

        public string Login
        {
            get
            {
                return this.login;
            }
            set
            {
                this.login = value;
            }
        }

        public byte[] Password
        {
            get
            {
                // Returns the stored array itself, so a caller that changes its bytes changes this
                // entry.
                return this.password;
            }
            set
            {
                this.password = value;
            }
        }

        public int Port
        {
            get
            {
                return this.port;
            }
            set
            {
                // Any int is accepted, including values outside the TCP port range of 0 to 65535.
                this.port = value;
            }
        }
    }
}
