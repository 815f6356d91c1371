/*
 * Keeps one shared settings object in a static field, reached through Instance and replaced whole
 * through its setter. Each section and list starts as a new empty object, so a default instance
 * has no null member, though every setter accepts null. The FTP helpers all work on the ftp list
 * and match entries by Name with ordinal, case-sensitive string equality.
 */
using System.Collections.Generic;

namespace TalsaVo.Src.Settings_Launcher
{
    /// <summary>
    /// Root of settings.xml, read and written by XmlReaderWriter. readSettings replaces Instance
    /// with the deserialized file.
    /// </summary>
    public class Settings
    {
        /// <summary>
        /// Code that kept a section or list from the old Instance still holds the old object after
        /// the setter swaps in a new one.
        /// </summary>
        private static Settings mySelf = new Settings();

        /// <summary>
        /// Created here so that code reading a freshly built Settings never meets a null section.
        /// </summary>
        private Online online = new Online();
        private Devices devices = new Devices();
        private TS ts = new TS();
        private InfoFromDev infoFromDev = new InfoFromDev();
        private List<FavoriteProfile> progsAtStart = new List<FavoriteProfile>();
        private List<FavoriteProfile> progsOnClose = new List<FavoriteProfile>();
        private List<FavoriteProfile> gameHost = new List<FavoriteProfile>();
        private List<FavoriteProfile> ivcHost = new List<FavoriteProfile>();
        private List<FavoriteFTP> ftp = new List<FavoriteFTP>();
        private string urlUpdate = "";

        public Settings()
        {
        }

        public static Settings Instance
        {
            get { return mySelf; }
            set { mySelf = value; }
        }

        public Online Online
        {
            get { return this.online; }
            set { this.online = value; }
        }

        public Devices Devices
        {
            get { return this.devices; }
            set { this.devices = value; }
        }

        public TS TS
        {
            get { return this.ts; }
            set { this.ts = value; }
        }

        public InfoFromDev InfoFromDev
        {
            get { return this.infoFromDev; }
            set { this.infoFromDev = value; }
        }

        public List<FavoriteProfile> ProgsAtStart
        {
            get { return this.progsAtStart; }
            set { this.progsAtStart = value; }
        }

        public List<FavoriteProfile> ProgsOnClose
        {
            get { return this.progsOnClose; }
            set { this.progsOnClose = value; }
        }

        public List<FavoriteProfile> GameHost
        {
            get { return this.gameHost; }
            set { this.gameHost = value; }
        }

        public List<FavoriteProfile> IvcHost
        {
            get { return this.ivcHost; }
            set { this.ivcHost = value; }
        }

        public List<FavoriteFTP> FTP
        {
            get { return this.ftp; }
            set { this.ftp = value; }
        }

        public string UrlUpdate
        {
            get { return this.urlUpdate; }
            set { this.urlUpdate = value; }
        }

        /// <summary>
        /// The profile marked Selected, or an empty one (Name "") when none is.
        /// </summary>
        public FavoriteFTP getSelectedFTP()
        {
            // Find stops at the first match, so when several entries are Selected the earliest in
            // list order wins. The fallback object is not added to the list.
            return this.ftp.Find(delegate(FavoriteFTP fav) { return fav.Selected; }) ?? new FavoriteFTP();
        }

        /// <summary>
        /// The profile of that name, or null when none has it.
        /// </summary>
        public FavoriteFTP getFTP(string name)
        {
            // The == comparison is ordinal and case-sensitive, so "Main" and "main" are different
            // profiles.
            return this.ftp.Find(delegate(FavoriteFTP fav) { return fav.Name == name; });
        }

        /// <summary>
        /// Replaces the profile of the same name, or adds it when there is none.
        /// </summary>
        public void saveFTP(FavoriteFTP favorite)
        {
            // Example: with [A, B], saving a new B replaces index 1 and keeps the order, while
            // saving C appends it at index 2. The stored object is the argument itself, so later
            // changes the caller makes to it show up in the list.
            int index = this.ftp.FindIndex(delegate(FavoriteFTP fav) { return fav.Name == favorite.Name; });
            if (index == -1)
            {
                this.ftp.Add(favorite);
            }
            else
            {
                this.ftp[index] = favorite;
            }
        }

        public void removeFTP(string name)
        {
            // RemoveAll drops every entry with that name, including duplicates added straight
            // through FTP. An unknown name leaves the list as it is.
            this.ftp.RemoveAll(delegate(FavoriteFTP fav) { return fav.Name == name; });
        }

        public List<string> SortedFtpNames
        {
            get
            {
                // A new list is built on every get, so sorting it never reorders ftp. Sort uses
                // the default string comparer, which depends on the current culture.
                List<string> names = this.ftp.ConvertAll(delegate(FavoriteFTP fav) { return fav.Name; });
                names.Sort();
                return names;
            }
        }
    }
}
