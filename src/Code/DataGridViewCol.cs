/*
 * Describes a grid column by name, caption, bound field, visibility and position, and orders such
 * descriptions by ascending index. A list sorted with ColComparer therefore places columns from
 * the smallest index to the largest.
 */
using System.Collections.Generic;
using System.Collections;

namespace WeChat.Code
{
    /// <summary>
    /// 自定义DataGridView列属性类
    /// </summary>
    public class DataGridViewCol
    {
        public string ColName;  //列名
        public string HeaderText;  //显示名称
        public string DataPropertyName;  //数据源名称
        public bool Visible; //是否显示
        public int index;  //排序列

        /// <summary>
        /// 自定义DataGridView列属性类
        /// </summary>
        public DataGridViewCol()
        {
        }
    }

    public class ColComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            int r = 0;

            // Both arguments must be DataGridViewCol. For example, indexes 3 and 1 return 1,
            // indexes 1 and 3 return -1, and equal indexes return 0.
            bool c = ((DataGridViewCol)x).index > ((DataGridViewCol)y).index;

            if (c)
            {
                r = 1;
            }
            else
            {
                bool d = ((DataGridViewCol)x).index < ((DataGridViewCol)y).index;

                if (d)
                {
                    r = -1;
                }
                else
                {
                    r = 0;
                }
            }

            return r;
        }
    }
}
