using System;
using System.Collections.Generic;

namespace Advantech.Graph
{
    /// <summary>
    /// Collection for DaqThread
    /// </summary>
    public class DaqThreadCollection : System.Collections.CollectionBase
    {
        /// <summary>
        /// 設定或取得指定Index的成員
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public DaqThread this[int index]
        {
            // The cast throws InvalidCastException if a non-DaqThread was put in the list by other
            // means.
            get { return (DaqThread)List[index]; }
            set { List[index] = value; }
        }

        /// <summary>
        /// 增加一成員
        /// </summary>
        /// <param name="dataSeg"></param>
        /// <returns></returns>
        public int Add(DaqThread dataSeg)
        {
            // Returns the index at which the thread was added.
            return List.Add(dataSeg);
        }

        /// <summary>
        /// 檢查是否存在
        /// </summary>
        /// <param name="dataSeg"></param>
        /// <returns></returns>
        public bool Contains(DaqThread dataSeg)
        {
            return (List.Contains(dataSeg));
        }

        /// <summary>
        /// 傳回指定成員的Index
        /// </summary>
        /// <param name="dataSeg"></param>
        /// <returns></returns>
        public int IndexOf(DaqThread dataSeg)
        {
            return (List.IndexOf(dataSeg));
        }

        /// <summary>
        /// 插入新成員於指定的Index
        /// </summary>
        /// <param name="index"></param>
        /// <param name="dataSeg"></param>
        public void Insert(int index, DaqThread dataSeg)
        {
            List.Insert(index, dataSeg);
        }

        /// <summary>
        /// 移除指定的成員
        /// </summary>
        /// <param name="dataSeg"></param>
        public void Remove(DaqThread dataSeg)
        {
            // CollectionBase throws ArgumentException when the thread is not in the list.
            List.Remove(dataSeg);
        }
    }
}
