/*
 * Code-table entry pairing an area economy code with its display name, both strings. The code
 * property carries IsKey = true in its PropertyComment attribute. The two-argument constructor
 * fills both values; the empty one leaves them null.
 */
using Gxi.Attribute;
using System;

namespace Srm.Model.DataCode
{
    [ClassComment("所在地经济属性")]
    public class AreaEconomy
    {
        protected String _areaEconomyCode;
        protected String _codeName;

        public AreaEconomy()
        {
        }
        public AreaEconomy(String areaEconomyCode,String codeName)
        {
            _areaEconomyCode = areaEconomyCode;
            _codeName = codeName;
        }

        [PropertyComment("所在地经济属性码", IsKey = true)]
        public virtual String AreaEconomyCode
        {
            set { _areaEconomyCode = value; }
            get { return _areaEconomyCode; }
        }

        [PropertyComment("名称")]
        public virtual String CodeName
        {
            set { _codeName = value; }
            get { return _codeName; }
        }
    }
}
