/*
 * Holds the page shown on one OSB of an MFD for one avionics mode: the name, label and ID copied
 * from a PageInfo, plus a second name and a selection flag.
 */
namespace TalsaVo.Src.DTC.MFDs
{
    /// <summary>
    /// Page affectée à un OSB d'une MFD pour un mode.
    /// </summary>
    public class MFDPage
    {
        string m_name;
        string m_text;
        int m_id;
        string m_nameOnLoad;
        bool m_isSelected = false;

        public MFDPage()
        {
            // A new page starts as the blank page, and NameOnLoad starts equal to its name, so the
            // two stay equal until one is set again.
            setNewPageInfo(PagesInfoManager.BlankPage);
            m_nameOnLoad = m_name;
        }

        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }
        public string Text
        {
            get { return m_text; }
            set { m_text = value; }
        }
        public int ID
        {
            get { return m_id; }
            set { m_id = value; }
        }
        public string NameOnLoad
        {
            get { return m_nameOnLoad; }
            set { m_nameOnLoad = value; }
        }
        public bool isSelected
        {
            get { return m_isSelected; }
            set { m_isSelected = value; }
        }

        // Copie les infos (nom, libellé, ID) de la page
        public void setNewPageInfo(PageInfo info)
        {
            // Only these three values are copied; NameOnLoad and the selection flag keep their
            // previous values.
            m_name = info.Name;
            m_text = info.Text;
            m_id = info.ID;
        }
    }
}
