/*
 * Decides whether a selection within a list forms one unbroken block, and whether that block can
 * shift one place up or down. IsListSelectedCanMove first calls IsListSelectedSerial. Both methods
 * log any exception through LogFile and return false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;

namespace WpfCommon.Helpers
{
    public class ListHelper
    {
        /// <summary>
        /// 检测列表是否是选择连续的
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="allList">泛型列表</param>
        /// <param name="selectList">被选泛型列表</param>
        public static bool IsListSelectedSerial<T>(IList<T> allList, IList<T> selectList)
        {
            try
            {
                // A null list or a null selection counts as not serial, so every later check works
                // on non-null lists.
                if (allList == null || selectList == null)
                {
                    return false;
                }
                bool bSerial = false;
                // Only the positions of the first and last selected items are compared. With
                // allList [a,b,c,d] and selectList [b,c,d], IndexOf(b)=1 and 1+3-1=3, which equals
                // IndexOf(d)=3, so the result is true. An empty selection keeps false.
                if (selectList.Count > 1)
                {
                    bSerial = allList.IndexOf(selectList.First()) + selectList.Count - 1 == allList.IndexOf(selectList.Last());
                }
                else if (selectList.Count == 1)
                {
                    bSerial = true;
                }
                return bSerial;
            }
            catch(Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 检测是否可以进行位置移动
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="allList"></param>
        /// <param name="selectList"></param>
        /// <param name="bMoveUp"></param>
        /// <returns></returns>
        public static bool IsListSelectedCanMove<T>(IList<T> allList, IList<T> selectList, bool bMoveUp)
        {
            try
            {
                if (!IsListSelectedSerial(allList, selectList))
                {
                    return false;
                }
                if (bMoveUp)
                {
                    // A minimum index of 0 means the block already starts at the top. An item
                    // missing from allList gives -1, which also refuses the move.
                    if (selectList.Min(p => allList.IndexOf(p)) <= 0)
                    {
                        return false;
                    }
                }
                else
                {
                    // Example: with four items, a block ending at index 3 cannot move down,
                    // because 3 >= 4 - 1.
                    if (selectList.Max(p => allList.IndexOf(p)) >= allList.Count - 1)
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }
    }
}
