/*
 * Method attribute carrying an Id and a Name that can be read back by reflection at run time; a
 * method may carry several, and overriding methods do not inherit them.
 */
using System;

namespace Srm.BLL.Authority.Validation
{
    /// <summary>
    /// 定义一个应用类型的属性，能在运行是访问该属性的值
    /// </summary>
    [AttributeUsage(System.AttributeTargets.Method,AllowMultiple=true,Inherited=false)]
    public class ApplicationKindAttribute:Attribute
    {
        private int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }       
    }
}
