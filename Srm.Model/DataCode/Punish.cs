/*
 * Code-table entry pairing a punishment code with its display name, both strings. The code is the
 * property marked IsKey = true. Both constructors store values as given, without checks.
 */
using Gxi.Attribute;
using System;

namespace Srm.Model.DataCode
{
    [ClassComment("处分名称")]
    public class Punish
    {
        protected String _punishCode;
        protected String _codeName;

        public Punish()
        {
        }
        public Punish(String punishCode, String codeName)
        {
            _punishCode = punishCode;
            _codeName = codeName;
        }

        [PropertyComment("处分名称码", IsKey = true)]
        public virtual String PunishCode
        {
            set { _punishCode = value; }
            get { return _punishCode; }
        }

        [PropertyComment("名称")]
        public virtual String CodeName
        {
            set { _codeName = value; }
            get { return _codeName; }
        }
    }
}
