using System;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;
using TalsaVo.Src.Extra;
using TalsaVo.Src.DTC.MFDs;
using TalsaVo.Src.AccessFile;

namespace TalsaVo.Src.UC.DTCUC
{
    public partial class MfdUC : UserControl, ILoadSave
    {

        /*
         * Classe utilisée pour gérer les MFD
         */

        // Information
        MfdUC m_linkedMFD;
        int m_numMFD;

        // Attributs
        MFDMode[] m_mfdsMode = new MFDMode[5];
        /// <summary>
        /// There are three OSBs per MFD. Index i is used for m_btns, m_labels and MFDMode.Pages
        /// alike.
        /// </summary>
        OSBBtn[] m_btns = new OSBBtn[3];
        OSBLbl[] m_labels = new OSBLbl[3];
        AvioModes m_currentMode = AvioModes.NAV;
        string m_imagePath = Path.Combine(Application.StartupPath, @"images/dtc");


        public MfdUC()
        {
            InitializeComponent();

            //Link
            m_btns[0] = ui_osbBtn1;
            m_btns[1] = ui_osbBtn2;
            m_btns[2] = ui_osbBtn3;
            m_labels[0] = ui_osbLbl1;
            m_labels[1] = ui_osbLbl2;
            m_labels[2] = ui_osbLbl3;

            // Connexion des event lors du click sur les OSB
            for (int i = 0; i < 3; i++)
            {
                // The ID is the index into the arrays; Menu_ItemClicked relies on it.
                m_btns[i].ID = i;
                m_btns[i].Click += new EventHandler(osbBtn_Click);
            }

            for (int i = 0; i < 3; i++)
                m_btns[i].Menu.ItemClicked += new ToolStripItemClickedEventHandler(Menu_ItemClicked);

            // Création des différents modes
            for (int i = 0; i < 5; i++)
                m_mfdsMode[i] = new MFDMode();
        }


        // Propriete
        public MfdUC LinkedMFD
        {
            get { return m_linkedMFD; }
            set { m_linkedMFD = value; }
        }
        public int NumMFD
        {
            get { return m_numMFD; }
            set { m_numMFD = value; }
        }
        public AvioModes CurrentMode
        {
            get { return m_currentMode; }
            set { m_currentMode = value; }
        }

        // Permet de définir quelle mfd est liée avec celle-ci (Connexion circulaire)
        public void linkWithOtherMFD(MfdUC otherMFD)
        {
            m_linkedMFD = otherMFD;
            // The link is two-way, so one call is enough to pair both displays.
            otherMFD.LinkedMFD = this;
        }


        /// <summary>
        /// Permet de gérer les conflits pouvant apparaître lors de l'utilisation 
        /// des menus des autres OSB (Par exemple s'il y a un radar DGFT uniquement)
        /// </summary>
        /// <param name="newPageName"></param>
        public void checkPagesConflicts(string newPageName)
        {
            // Only the current mode of this MFD is checked; pages in the other four modes are left
            // as they are.
            MFDMode mode = m_mfdsMode[(int)m_currentMode];

            for (int i = 0; i < 3; i++)
            {
                MFDPage page = mode.Pages[i];

                if (newPageName == page.Name)
                {
                    // On affiche une nouvelle page
                    page.setNewPageInfo(PagesInfoManager.BlankPage);
                    m_labels[i].Text = page.Text;

                    // S'il est celui actuellement utilisé
                    if (m_labels[i].isSelected)
                        loadImage(m_currentMode, page.Name);
                }
            }
        }

        #region Event
        /// <summary>
        /// Permet de gérer les clicks sur un item du menu d'un OSB
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Menu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // OsbBtnParent récupère l'OSBBtn parent pour avoir son ID
            MFDMode mode = m_mfdsMode[(int)m_currentMode];
            string menuLabel = e.ClickedItem.Text;
            // The OSB that owns the menu is found through its ID, set in the constructor to its
            // index in m_btns and in mode.Pages.
            int osbBtnParentID = ((OSBMenu)sender).OsbBtnParent.ID;

            // On check s'il n'y a pas avant conflits
            for (int i = 0; i < 3; i++)
            {
                // The owning slot is skipped here because it is overwritten just below.
                if (i != osbBtnParentID)
                {
                    MFDPage page = mode.Pages[i];

                    // Any other slot on this MFD already showing the chosen page is blanked, so
                    // one page never appears twice within a mode.
                    if (menuLabel == page.Name)
                    {
                        // On affiche une nouvelle page
                        page.setNewPageInfo(PagesInfoManager.BlankPage);
                        m_labels[i].Text = page.Text;

                        // S'il est celui actuellement utilisé
                        if (m_labels[i].isSelected)
                            loadImage(m_currentMode, page.Name);
                    }
                }
            }

            // On change les infos de la page sélectionnée
            PageInfo newInfos = PagesInfoManager.getPageInfoFromText(menuLabel);
            MFDPage mfdPage = mode.Pages[osbBtnParentID];

            mfdPage.setNewPageInfo(newInfos);
            m_labels[osbBtnParentID].Text = mfdPage.Text;

            // Si le selectionné
            if (m_labels[osbBtnParentID].isSelected)
                loadImage(m_currentMode, mfdPage.Name);


            // On fait le check pour l'autre mfd
            this.m_linkedMFD.checkPagesConflicts(mfdPage.Name);

        }

        /// <summary>
        /// Permet de gérer les clicks sur les OSBBtn
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void osbBtn_Click(object sender, EventArgs e)
        {
            OSBBtn osbCurrent = (OSBBtn)sender;

            // Clicking the OSB that is already selected does nothing, so the image is not
            // reloaded.
            if (osbCurrent.isSelected)
                return;

            MFDMode mode = m_mfdsMode[(int)m_currentMode];

            for (int i = 0; i < 3; i++)
            {
                // Exactly one OSB ends up selected; the flags on the label, button and page are
                // kept in step.
                bool isSelected = m_btns[i] == osbCurrent;

                m_labels[i].isSelected = isSelected;
                m_btns[i].isSelected = isSelected;
                mode.Pages[i].isSelected = isSelected;

                if (isSelected)
                {
                    // On change l'image
                    loadImage(m_currentMode, mode.Pages[i].Name);
                    mode.SelectedOSB = i;
                }
            }
        }
        #endregion
        /// <summary>
        /// Permet d'afficher la configuration actuelle de la MFD
        /// </summary>
        public void displayConfig()
        {
            MFDMode mode = m_mfdsMode[(int)m_currentMode];
        
            for (int i = 0; i < 3; i++)
            {
                m_labels[i].Text = mode.Pages[i].Text;
                bool isSelected = mode.Pages[i].isSelected;

                m_labels[i].isSelected = isSelected;
                m_btns[i].isSelected = isSelected;

                // On change l'image
                if (isSelected)
                {
                    loadImage(m_currentMode, mode.Pages[i].Name);
                }
            }
        }

        /// <summary>
        /// Permet de changer en fonction du mode l'image et d'afficher en fonction du nom de la page
        /// </summary>
        /// <param name="mode"></param>
        /// <param name="name"></param>
        void loadImage(AvioModes mode, string name)
        {
            string modeInitial;

            switch (mode)
            {
                case AvioModes.AA:
                    modeInitial = "AA";
                    break;
                case AvioModes.AG:
                    modeInitial = "AG";
                    break;
                case AvioModes.DGFT:
                    modeInitial = "DGFT";
                    break;
                case AvioModes.MRM:
                    modeInitial = "MRM";
                    break;
                default:
                    modeInitial = "NAV";
                    break;
            }

            // The path has the form images/dtc/<MODE>/<page>_<MODE>.jpg, for example
            // images/dtc/AA/<page>_AA.jpg. Any mode not listed, NAV included, uses "NAV".
            string path = Path.Combine(m_imagePath, modeInitial + @"\" + name + "_" + modeInitial + ".jpg");

            // On affiche l'image
            mfdPictBox.ImageLocation = path;
        }

        #region Loader, Saver
        /// <summary>
        /// Permet de charger les données du joueur pour chaque MFD
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void loadInThread(Object sender, DoWorkEventArgs e)
        {
            // Chaque modes
            for (int i = 0; i < 5; i++)
            {
                // On récupère les voies pour chaque OSB
                for (int j = 0; j < 3; j++)
                {
                    // The settings file numbers OSBs in reverse of the on-screen order: key index
                    // j maps to Pages[2 - j], so key "-0" fills the rightmost button (index 2) and
                    // key "-2" fills index 0. saveData writes with the same 2 - j flip, so both
                    // sides must change together.
                    MFDPage page = m_mfdsMode[i].Pages[2 - j];
                    int pageID = 0;

                    try
                    {
                        // A missing or non-numeric value makes Convert.ToInt32 throw; the
                        // exception is swallowed and pageID stays 0, so that slot gets whatever
                        // page PagesInfoManager returns for ID 0.
                        pageID = Convert.ToInt32(IniFile.getValue("MFD", "Display" + m_numMFD + "-" + i + "-" + j, Datas.Instance.PilotIniPath));
                    }
                    catch (Exception) { }
              
                    // On change les infos du titre et du nom de la page
                    PageInfo newInfo = PagesInfoManager.getPageInfoFromID(pageID);
                    page.setNewPageInfo(newInfo);
                    // NameOnLoad records what the file holds, so saveData writes only the slots
                    // the pilot has since changed.
                    page.NameOnLoad = newInfo.Name;
                }

                // On récupère l'osb en cours d'utilisation
                int currentOSB = 2;

                try
                {
                    // The selected OSB is stored reversed as well: a stored "-csel" of 0 selects
                    // index 2. If the key is absent or unreadable, 2 is kept, which selects index
                    // 0.
                    currentOSB = Convert.ToInt32(IniFile.getValue("MFD", "Display" + m_numMFD + "-" + i + "-csel", Datas.Instance.PilotIniPath));
                }
                catch (Exception) { }

                // On récupère l'osb utilisé
                m_mfdsMode[i].SelectedOSBOnLoad = 2 - currentOSB;
                // SelectedOSBOnLoad and SelectedOSB start equal, so saveData skips the "-csel" key
                // until the selection changes.
                m_mfdsMode[i].SelectedOSB = 2 - currentOSB;
                m_mfdsMode[i].Pages[2 - currentOSB].isSelected = true;
            }

            // On affiche la config (sur le thread de l'interface)
            Invoke(new MethodInvoker(displayConfig));
        }

        /// <summary>
        /// Permet de charger les données des MFD
        /// </summary>
        /// <returns></returns>
        public bool loadData()
        {
            // The mode is forced to NAV before the worker starts, because the worker uses
            // m_currentMode to decide which mode's labels and buttons it updates.
            m_currentMode = AvioModes.NAV;

            // On lance le thread
            Environnement.runInThread(new DoWorkEventHandler(loadInThread));

            return true;
        }

        /// <summary>
        /// Permet de sauvegarder les données de la MFD
        /// </summary>
        /// <returns></returns>
        public bool saveData()
        {
            for (int i = 0; i < 5; i++)
            {
                MFDMode modeCurrent = m_mfdsMode[i];

                for (int j = 0; j < 3; j++)
                {
                    MFDPage page = modeCurrent.Pages[j];

                    // On change uniquement s'il y a une différence à l'enregistrement
                    if (page.NameOnLoad != page.Name)
                    {
                        // The key index is 2 - j, mirroring the read in loadInThread; for example,
                        // Pages[0] of mode 1 on MFD 2 is written to "Display2-1-2".
                        IniFile.setValue("MFD", "Display" + m_numMFD + "-" + i + "-" + (2 - j), page.ID.ToString(), Datas.Instance.PilotIniPath);
                        // Updating NameOnLoad after writing keeps a second saveData from rewriting
                        // unchanged slots.
                        page.NameOnLoad = page.Name;           
                    }
                }

                // On enregistre l'OSB de la MFD en cours
                if (modeCurrent.SelectedOSBOnLoad != modeCurrent.SelectedOSB)
                {             
                    // The selection is converted back to file order: SelectedOSB 0 is written as
                    // 2.
                    IniFile.setValue("MFD", "Display" + m_numMFD + "-" + i + "-csel", Convert.ToString(2 - modeCurrent.SelectedOSB), Datas.Instance.PilotIniPath);
                    modeCurrent.SelectedOSBOnLoad = modeCurrent.SelectedOSB;
                }
            
            }

            return true;
        }

        /// <summary>
        /// Permet de remettre zero les valeurs
        /// </summary>
        public void resetData()
        {
            for (int i = 0; i < 5; i++)
            {
                MFDMode modeCurrent = m_mfdsMode[i];

                for (int j = 0; j < 3; j++)
                {
                    MFDPage page = modeCurrent.Pages[j];

                    // On passe à uniquement à blank_page
                    page.setNewPageInfo(PagesInfoManager.BlankPage);
                    // NameOnLoad is set to the blank name, so a reset alone is never written out
                    // by saveData.
                    page.NameOnLoad = page.Name;
                    page.isSelected = false;
                }
            }

            for (int i = 0; i < 3; i++)
            {
                m_btns[i].isSelected = m_labels[i].isSelected = false;
            }
        }

        /// <summary>
        /// Permet de recharger les données
        /// </summary>
        /// <returns></returns>
        public bool reloadData()
        {
            // resetData clears every selection flag and blanks every page before loading, because
            // loadInThread only sets flags to true and never clears old ones.
            resetData();
            loadData();

            return true;
        }
        #endregion

    }
}
