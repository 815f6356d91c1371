using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TalsaVo.Src.UC
{
    /// <summary>
    /// Applies load, save, reset or reload to several ILoadSave lists in order. A null list throws.
    /// </summary>
    public class UcsActions
    {
        private static readonly UcsActions mySelf = new UcsActions();

        public static UcsActions Instance
        {
            get { return mySelf; }
        }

        public Boolean loadData(params List<ILoadSave>[] list)
        {
            Boolean ret = true;
            for (int j = 0; j < list.Length; j++)
            {
                for (int i = 0; i < list[j].Count; i++)
                {
                    // The non-short-circuit &= means every panel still runs after one fails, and
                    // the result is false if any failed.
                    ret &= list[j][i].loadData();
                }
            }
            return ret;
        }

        public Boolean saveData(params List<ILoadSave>[] list)
        {
            Boolean ret = true;
            for (int j = 0; j < list.Length; j++)
            {
                for (int i = 0; i < list[j].Count; i++)
                {
                    // Every panel is saved even after a failure, so a partial save can leave some
                    // files written and others not.
                    ret &= list[j][i].saveData();
                }
            }
            return ret;
        }

        public void resetData(params List<ILoadSave>[] list)
        {
            for (int j = 0; j < list.Length; j++)
            {
                for (int i = 0; i < list[j].Count; i++)
                {
                    list[j][i].resetData();
                }
            }
        }

        public Boolean reloadData(params List<ILoadSave>[] list)
        {
            Boolean ret = true;
            for (int j = 0; j < list.Length; j++)
            {
                for (int i = 0; i < list[j].Count; i++)
                {
                    ret &= list[j][i].reloadData();
                }
            }
            return ret;
        }
    }
}
