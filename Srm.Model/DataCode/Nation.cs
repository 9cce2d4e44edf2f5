/*
 * Code-table entry pairing a nation code with its display name, both strings. The code carries the
 * IsKey = true marker. The empty constructor leaves both values null for later assignment.
 */
using Gxi.Attribute;
using System;

namespace Srm.Model.DataCode
{
    [ClassComment("民族")]
    public class Nation
    {
        protected String _nationCode;
        protected String _codeName;

        public Nation()
        {
        }
        public Nation(String nationCode, String codeName)
        {
            _nationCode = nationCode;
            _codeName = codeName;
        }

        [PropertyComment("民族码", IsKey = true)]
        public virtual String NationCode
        {
            set { _nationCode = value; }
            get { return _nationCode; }
        }

        [PropertyComment("名称")]
        public virtual String CodeName
        {
            set { _codeName = value; }
            get { return _codeName; }
        }
    }
}
