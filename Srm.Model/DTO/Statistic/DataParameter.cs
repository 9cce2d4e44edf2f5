/*
 * Collects named values as flat strings so they can be passed between classes and later turned
 * back into a Hashtable of typed values. Add encodes each value as key, text and runtime type name
 * joined by a separator, and first drops any earlier entry for that key. Remove deletes both the
 * key and its encoded entries. The explicit IConvertHashtable.ToHashtable splits each entry again
 * and converts the text back for a few numeric and boolean types.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Srm.Model.DTO.Statistic
{
    /// <summary>
    /// 开发日期：2010-01-05
    /// 模块名称：统计查询
    /// 功能描述：参数集合类，用于多个类之间数据参数传递,支持VO模型类到Hashtable的转换
    /// 修改日期：2010-01-05
    /// </summary>
    [Serializable]
    public class DataParameter : IConvertHashtable
    {
        #region Private member
        /// <summary>
        /// Separates the key, the value text and the type name inside each encoded entry.
        /// </summary>
        private const string SPLITWORD = "§";
        /// <summary>
        /// Keys in insertion order; Add and Remove update this list and _parameterList together.
        /// </summary>
        private List<string> _keyList = new List<string>();
        private List<string> _parameterList = new List<string>();
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public DataParameter()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Key集合
        /// </summary>
        public List<string> KeyList
        {
            get { return _keyList; }
        }

        /// <summary>
        /// 参数集合
        /// </summary>
        public List<string> ParameterList
        {
            get { return _parameterList; }
        }

        #endregion

        #region Public method

        /// <summary>
        /// 添加参数
        /// </summary>
        /// <param name="key">关键词</param>
        /// <param name="value">对象</param>
        public void Add(string key, object value)
        {
            // 判断集合是否已经存在Key，若存在，则删除之
            if (_keyList.Contains(key))
            {
                // Removing first means the entries that Add produces never repeat a key, so
                // Hashtable.Add in ToHashtable never meets a duplicate from them.
                Remove(key);
            }
            // 添加到Key集合
            _keyList.Add(key);
            // 添加参数集合
            _parameterList.Add(key + SPLITWORD + value.ToString() + SPLITWORD + value.GetType().Name);
        }

        /// <summary>
        /// 按Key删除参数
        /// </summary>
        /// <param name="key">关键词</param>
        public void Remove(string key)
        {
            _keyList.Remove(key);
            // Appending the separator makes only the exact key match, so removing "Age" leaves an
            // entry for "AgeGroup" in place.
            string keyWord = key + SPLITWORD;
            // Walks from the end so that removals don't shift entries the loop has not yet
            // visited.
            for (int i = _parameterList.Count; i > 0; i--)
            {
                string entry = _parameterList[i - 1];
                if (entry.IndexOf(keyWord) == 0)
                {
                    _parameterList.Remove(entry);
                }
            }
        }
        #endregion

        #region Private method

        /// <summary>
        /// 转换类型
        /// </summary>
        /// <param name="value">值</param>
        /// <param name="typeName">类型名</param>
        /// <returns>object</returns>
        private object ConvertType(string value, string typeName)
        {
            // Names come from Type.Name. Only these six types are turned back into values; any
            // other type, DateTime for instance, comes back as its ToString text.
            switch (typeName)
            {
                case "Int32":
                    return Convert.ToInt32(value);
                case "Byte":
                    return Convert.ToByte(value);
                case "Boolean":
                    return Convert.ToBoolean(value);
                case "Single":
                    return Convert.ToSingle(value);
                case "Double":
                    return Convert.ToDouble(value);
                case "Decimal":
                    return Convert.ToDecimal(value);
                default:
                    return value;
            }
        }
        #endregion

        #region IConvertHashtable 成员
        /// <summary>
        /// Explicit implementation, so callers can reach it only through an IConvertHashtable
        /// reference.
        /// </summary>
        Hashtable IConvertHashtable.ToHashtable()
        {
            Hashtable ht = new Hashtable();
            foreach (string entry in _parameterList)
            {
                // For example, "Age§12§Int32" splits into "Age", "12" and "Int32", and ConvertType
                // then returns the int 12.
                string[] fields = entry.Split(SPLITWORD.ToCharArray());
                string key = fields[0];
                string val = fields[1];
                string typeName = fields[2];
                ht.Add(key, ConvertType(val, typeName));
            }
            return ht;
        }
        #endregion
    }
}
