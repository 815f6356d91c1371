namespace TalsaVo.Src.DTC.MFDs
{
    /// <summary>
    /// Description d'une page MFD : ID stocké dans le fichier pilote, nom (utilisé pour l'image)
    /// et libellé affiché sous l'OSB.
    /// </summary>
    public class PageInfo
    {
        int m_id;
        string m_name;
        string m_text;

        public PageInfo(int id, string name, string text)
        {
            m_id = id;
            m_name = name;
            m_text = text;
        }

        public int ID
        {
            get { return m_id; }
        }
        public string Name
        {
            get { return m_name; }
        }
        public string Text
        {
            get { return m_text; }
        }
    }
}
