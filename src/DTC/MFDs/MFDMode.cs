namespace TalsaVo.Src.DTC.MFDs
{
    /// <summary>
    /// Configuration d'une MFD pour un mode avionique : les trois pages et l'OSB sélectionné.
    /// </summary>
    public class MFDMode
    {
        MFDPage[] m_pages = new MFDPage[3];
        int m_selectedOSB = 0;
        int m_selectedOSBOnLoad = 0;

        public MFDMode()
        {
            for (int i = 0; i < 3; i++)
                m_pages[i] = new MFDPage();
        }

        public MFDPage[] Pages
        {
            get { return m_pages; }
        }
        public int SelectedOSB
        {
            get { return m_selectedOSB; }
            set { m_selectedOSB = value; }
        }
        public int SelectedOSBOnLoad
        {
            get { return m_selectedOSBOnLoad; }
            set { m_selectedOSBOnLoad = value; }
        }
    }
}
