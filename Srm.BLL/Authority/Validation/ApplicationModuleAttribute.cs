/*
 * A method-only attribute carrying a module Id and Name; a method may carry several, and
 * overriding methods do not inherit them.
 */
using System;

namespace Srm.BLL.Authority.Validation
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true, Inherited = false)]
    public class ApplicationModuleAttribute : Attribute
    {
        private int _id;
        private string _name;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
    }
}
