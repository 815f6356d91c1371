namespace TalsaVo.Src.DTC.MFDs
{
    /// <summary>
    /// Table des pages MFD. Le libellé de chaque page est identique à son nom, car MfdUC compare
    /// le texte d'un item de menu avec le nom des pages.
    /// </summary>
    public static class PagesInfoManager
    {
        // L'index 0 doit rester la page blanche (ID 0 = clé absente ou illisible)
        static PageInfo[] m_pages = new PageInfo[]
        {
            new PageInfo(0, "BLANK", "BLANK"),
            new PageInfo(1, "FCR", "FCR"),
            new PageInfo(2, "TGP", "TGP"),
            new PageInfo(3, "WPN", "WPN"),
            new PageInfo(4, "TFR", "TFR"),
            new PageInfo(5, "FLIR", "FLIR"),
            new PageInfo(6, "SMS", "SMS"),
            new PageInfo(7, "HSD", "HSD"),
            new PageInfo(8, "DTE", "DTE"),
            new PageInfo(9, "TEST", "TEST"),
            new PageInfo(10, "FLCS", "FLCS"),
            new PageInfo(11, "RWR", "RWR")
        };

        public static PageInfo BlankPage
        {
            get { return m_pages[0]; }
        }

        public static PageInfo[] Pages
        {
            get { return m_pages; }
        }

        // Retourne la page d'un libellé de menu, la page blanche si inconnu
        public static PageInfo getPageInfoFromText(string text)
        {
            foreach (PageInfo page in m_pages)
            {
                if (page.Text == text)
                    return page;
            }
            return BlankPage;
        }

        // Retourne la page d'un ID du fichier pilote, la page blanche si inconnu
        public static PageInfo getPageInfoFromID(int id)
        {
            foreach (PageInfo page in m_pages)
            {
                if (page.ID == id)
                    return page;
            }
            return BlankPage;
        }
    }
}
