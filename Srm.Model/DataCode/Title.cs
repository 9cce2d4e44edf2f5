/*
 * Code-table entry pairing a title-level code with its display name, both strings. The code
 * property carries IsKey = true. Either constructor can be used; the empty one leaves both values
 * null.
 */
using Gxi.Attribute;
using System;

namespace Srm.Model.DataCode
{
    [ClassComment("职务级别")]
    public class Title
    {
        protected String _titleCode;
        protected String _codeName;

        public Title()
        {
        }
        public Title(String titleCode,String codeName)
        {
            _titleCode = titleCode;
            _codeName = codeName;
        }

        [PropertyComment("职务级别码", IsKey = true)]
        public virtual String TitleCode
        {
            set { _titleCode = value; }
            get { return _titleCode; }
        }

        [PropertyComment("名称")]
        public virtual String CodeName
        {
            set { _codeName = value; }
            get { return _codeName; }
        }
    }
}
