namespace TalsaVo.Src
{
    /// <summary>
    /// Implemented by every panel and dialog that reads its values from the settings or the
    /// simulator's files and writes them back; UcsActions runs it over lists of panels.
    /// </summary>
    public interface ILoadSave
    {
        bool loadData();

        bool saveData();

        void resetData();

        bool reloadData();
    }
}
