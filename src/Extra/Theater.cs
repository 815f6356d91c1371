/*
 * Holds a theater's name and five directory paths as plain strings, each starting empty rather
 * than null. ToString returns Name, so a list control holding Theater objects shows their names.
 */
using System;

namespace TalsaVo.Src.Extra
{
    public class Theater
    {
        private String m_name = "";
        private String m_theaterDir = "";
        private String m_movieDir = "";
        private String m_objectDir = "";
        private String m_misctexDir = "";
        private String m_campaignDir = "";

        public Theater() { }

        /// <summary>
        /// A Theater whose Name was never set displays as an empty string.
        /// </summary>
        public override String ToString()
        {
            return this.Name;
        }

        public String Name
        {
            get { return this.m_name; }
            // The setters do not check their values, so a null can be stored and then returned by
            // ToString.
            set { this.m_name = value; }
        }
        public String TheaterDir
        {
            get { return this.m_theaterDir;}
            set { this.m_theaterDir = value;}
        }
        public String MovieDir
        {
            get { return this.m_movieDir; }
            set { this.m_movieDir = value; }
        }
        public String ObjectDir
        {
            get { return this.m_objectDir; }
            set { this.m_objectDir = value; }
        }
        public String MisctexDir
        {
            get { return this.m_misctexDir; }
            set { this.m_misctexDir = value; }
        }
        public String CampaignDir
        {
            get { return this.m_campaignDir; }
            set { this.m_campaignDir = value; }
        }


    }
}
