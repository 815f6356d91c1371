/*
 * XML-serializable classes: AvailableVersion, serialized as the root element "Version", holds a
 * version string and a list of UpdateFile entries. Each UpdateFile carries a Url and a Msg that
 * default to empty strings.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TalsaVo.Src.Updater
{
    [XmlRoot("Version")]
    public class AvailableVersion
    {
        private String num = "";
        private List<UpdateFile> files;

        public AvailableVersion()
        {
            // Files starts as an empty list rather than null.
            this.files = new List<UpdateFile>();
        }

        public String Num
        {
            get { return num; }
            set { num = value; }
        }

        public List<UpdateFile> Files
        {
            get { return files; }
            set { files = value; }
        }
    }

    public class UpdateFile
    {
        private String url="";
        private String msg="";

        public UpdateFile()
        {
        }

        public String Url
        {
            get { return url; }
            set { url = value; }
        }

        public String Msg
        {
            get { return msg; }
            set { msg = value; }
        }
    }
}
