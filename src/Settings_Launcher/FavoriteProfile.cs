using System.Xml.Serialization;

namespace TalsaVo.Src.Settings_Launcher
{
    /// <summary>
    /// One favourite of a list (a host, or a program and its arguments). XmlSerializer writes Desc
    /// as an attribute and Value as a child element.
    /// </summary>
    public class FavoriteProfile
    {
        private string desc = "";
        private string value = "";

        public FavoriteProfile()
        {
        }

        [XmlAttribute]
        public string Desc
        {
            get { return this.desc; }
            set { this.desc = value; }
        }

        public string Value
        {
            get { return this.value; }
            set { this.value = value; }
        }
    }
}
