using System.Drawing;
using System.Windows.Forms;

namespace TalsaVo.Src.DTC.MFDs
{
    /// <summary>
    /// Libellé d'un OSB. La sélection inverse les couleurs.
    /// </summary>
    public class OSBLbl : Label
    {
        bool m_isSelected = false;

        /// <summary>
        /// Taille fixe : sous Mono, le texte posé au chargement redimensionne le libellé mais sa
        /// fenêtre garde l'ancienne taille (le texte n'est plus dessiné).
        /// </summary>
        public override bool AutoSize
        {
            get { return false; }
            set { }
        }

        public bool isSelected
        {
            get { return m_isSelected; }
            set
            {
                m_isSelected = value;
                BackColor = value ? Color.Green : Color.Black;
                ForeColor = value ? Color.Black : Color.Green;
            }
        }
    }
}
