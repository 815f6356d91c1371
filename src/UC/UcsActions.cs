/*
 * A singleton that applies one ILoadSave operation to every element of every list passed, going
 * list by list and then element by element.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TalsaVo.Src.UC
{
    public class UcsActions
    {
        private static readonly UcsActions mySelf = new UcsActions();

        public static UcsActions Instance
        {
            get { return mySelf; }
        }

        public Boolean loadData(params List<ILoadSave>[] lists)
        {
            Boolean ret = true;
            for (int j = 0; j < lists.Length; j++)
            {
                for (int i = 0; i < lists[j].Count; i++)
                {
                    // &= does not short-circuit, so every item runs even after a failure. The
                    // result is true only if all succeed, and true when no items are given.
                    ret &= lists[j][i].loadData();
                }
            }
            return ret;
        }

        public Boolean saveData(params List<ILoadSave>[] lists)
        {
            Boolean ret = true;
            for (int j = 0; j < lists.Length; j++)
            {
                for (int i = 0; i < lists[j].Count; i++)
                {
                    ret &= lists[j][i].saveData();
                }
            }
            return ret;
        }

        public void resetData(params List<ILoadSave>[] lists)
        {
            for (int j = 0; j < lists.Length; j++)
            {
                for (int i = 0; i < lists[j].Count; i++)
                {
                    // Reset returns nothing, so no result is collected.
                    lists[j][i].resetData();
                }
            }
        }

        public Boolean reloadData(params List<ILoadSave>[] lists)
        {
            Boolean ret = true;
            for (int j = 0; j < lists.Length; j++)
            {
                for (int i = 0; i < lists[j].Count; i++)
                {
                    ret &= lists[j][i].reloadData();
                }
            }
            return ret;
        }
    }
}
