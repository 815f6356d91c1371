using System.Drawing;
using System.Windows.Forms;

namespace TalsaVo.Src.DTC.MFDs
{
    /// <summary>
    /// Bouton OSB d'une MFD. Un click droit ouvre le menu des pages.
    /// </summary>
    public class OSBBtn : PictureBox
    {
        int m_id;
        bool m_isSelected = false;
        OSBMenu m_menu;

        public OSBBtn()
        {
            m_menu = new OSBMenu(this);
            ContextMenuStrip = m_menu;
        }

        public int ID
        {
            get { return m_id; }
            set { m_id = value; }
        }
        public OSBMenu Menu
        {
            get { return m_menu; }
        }
        // La sélection est montrée par un cadre vert (changer la bordure recrée la fenêtre et
        // ferme le menu ouvert par le même click droit)
        public bool isSelected
        {
            get { return m_isSelected; }
            set
            {
                m_isSelected = value;
                Padding = new Padding(value ? 3 : 0);
                BackColor = value ? Color.Lime : Color.Empty;
            }
        }
    }
}
