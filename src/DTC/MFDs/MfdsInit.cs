using TalsaVo.Src.UC.DTCUC;

namespace TalsaVo.Src.DTC.MFDs
{
    /// <summary>
    /// Initialise les quatre MFD du launcher et les charge, sauvegarde, remet à zéro ensemble.
    /// </summary>
    public class MfdsInit : ILoadSave
    {
        MfdUC[] m_mfds = new MfdUC[4];

        public MfdsInit(LauncherDsg dsg)
        {
            m_mfds[0] = dsg.mfdUC1;
            m_mfds[1] = dsg.mfdUC2;
            m_mfds[2] = dsg.mfdUC3;
            m_mfds[3] = dsg.mfdUC4;

            // Numéro de la MFD dans les clés du fichier pilote
            for (int i = 0; i < 4; i++)
                m_mfds[i].NumMFD = i;

            // Les MFD affichées ensemble sont liées
            dsg.mfdUC1.linkWithOtherMFD(dsg.mfdUC2);
            dsg.mfdUC3.linkWithOtherMFD(dsg.mfdUC4);
        }

        // Change le mode de toutes les MFD et affiche leur configuration
        public void changeAvioMode(AvioModes mode)
        {
            foreach (MfdUC mfd in m_mfds)
            {
                mfd.CurrentMode = mode;
                mfd.displayConfig();
            }
        }

        public bool loadData()
        {
            bool ret = true;
            foreach (MfdUC mfd in m_mfds)
                ret &= mfd.loadData();
            return ret;
        }

        public bool saveData()
        {
            bool ret = true;
            foreach (MfdUC mfd in m_mfds)
                ret &= mfd.saveData();
            return ret;
        }

        public void resetData()
        {
            foreach (MfdUC mfd in m_mfds)
                mfd.resetData();
        }

        public bool reloadData()
        {
            bool ret = true;
            foreach (MfdUC mfd in m_mfds)
                ret &= mfd.reloadData();
            return ret;
        }
    }
}
