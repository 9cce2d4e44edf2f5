/*
 * Code-table entry pairing an area nation code with its display name, both strings. The code
 * property is marked IsKey = true in its PropertyComment attribute. The empty constructor leaves
 * both values null until set.
 */
using Gxi.Attribute;
using System;

namespace Srm.Model.DataCode
{
    [ClassComment("所在地民族属性")]
    public class AreaNation
    {
        protected String _areaNationCode;
        protected String _codeName;

        public AreaNation()
        {
        }
        public AreaNation(String areaNationCode, String codeName)
        {
            _areaNationCode = areaNationCode;
            _codeName = codeName;
        }

        [PropertyComment("所在地民族属性码", IsKey = true)]
        public virtual String AreaNationCode
        {
            set { _areaNationCode = value; }
            get { return _areaNationCode; }
        }

        [PropertyComment("名称")]
        public virtual String CodeName
        {
            set { _codeName = value; }
            get { return _codeName; }
        }
    }
}
