using System;
using System.Collections.Generic;

namespace Advantech.Graph
{
    /// <summary>
    /// Collection for DataTag
    /// </summary>
    public class DataTagCollection : System.Collections.CollectionBase
    {
        /// <summary>
        /// 設定或取得指定Index的成員
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public DataTag this[int index]
        {
            // The cast throws InvalidCastException if a non-DataTag was put in the list by other
            // means.
            get { return (DataTag)List[index]; }
            set { List[index] = value; }
        }

        /// <summary>
        /// 增加一成員
        /// </summary>
        /// <param name="dataTag"></param>
        /// <returns></returns>
        public int Add(DataTag dataTag)
        {
            // Returns the index at which the tag was added.
            return List.Add(dataTag);
        }

        /// <summary>
        /// 檢查是否存在
        /// </summary>
        /// <param name="dataTag"></param>
        /// <returns></returns>
        public bool Contains(DataTag dataTag)
        {
            return (List.Contains(dataTag));
        }

        /// <summary>
        /// 傳回指定成員的Index
        /// </summary>
        /// <param name="dataTag"></param>
        /// <returns></returns>
        public int IndexOf(DataTag dataTag)
        {
            return (List.IndexOf(dataTag));
        }

        /// <summary>
        /// 插入新成員於指定的Index
        /// </summary>
        /// <param name="index"></param>
        /// <param name="dataTag"></param>
        public void Insert(int index, DataTag dataTag)
        {
            List.Insert(index, dataTag);
        }

        /// <summary>
        /// 移除指定的成員
        /// </summary>
        /// <param name="dataTag"></param>
        public void Remove(DataTag dataTag)
        {
            // CollectionBase throws ArgumentException when the tag is not in the list.
            List.Remove(dataTag);
        }
    }
}
