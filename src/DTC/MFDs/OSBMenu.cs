using System.Windows.Forms;

namespace TalsaVo.Src.DTC.MFDs
{
    /// <summary>
    /// Menu d'un OSB listant les libellés de toutes les pages.
    /// </summary>
    public class OSBMenu : ContextMenuStrip
    {
        OSBBtn m_osbBtnParent;

        public OSBMenu(OSBBtn osbBtnParent)
        {
            m_osbBtnParent = osbBtnParent;

            foreach (PageInfo page in PagesInfoManager.Pages)
                Items.Add(page.Text);
        }

        public OSBBtn OsbBtnParent
        {
            get { return m_osbBtnParent; }
        }
    }
}
