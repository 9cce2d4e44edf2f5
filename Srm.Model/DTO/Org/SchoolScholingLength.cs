/*
 * Pairs a school's org id with a schooling-length code stored as a byte, which limits codes to 0
 * through 255. A school with several schooling lengths needs one instance per code.
 */
using Gxi.Attribute;
using System;

namespace Srm.Model.DTO.Org
{
    [Serializable]
    [ClassComment("学校学制信息")]
    public class SchoolScholingLength
    {
        protected int _orgId;
        protected byte _schoolingLengthCode;

        public SchoolScholingLength()
        {
        }

        [PropertyComment("学校Id")]
        public virtual int OrgId
        {
            get { return _orgId; }
            set { _orgId = value; }
        }

        [PropertyComment("学制类别代码")]
        public virtual byte SchoolingLengthCode
        {
            get { return _schoolingLengthCode; }
            set { _schoolingLengthCode = value; }
        }
    }
}
