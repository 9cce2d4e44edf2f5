/*
 * Code-table entry pairing a family relation code with its display name. The code is marked as the
 * key through IsKey = true in its PropertyComment attribute. Values given to the two-argument
 * constructor are stored as passed, without checks.
 */
using Gxi.Attribute;
using System;

namespace Srm.Model.DataCode
{
    [ClassComment("家庭关系")]
    public class FamilyRelation
    {
        protected String _familyRelationCode;
        protected String _codeName;

        public FamilyRelation()
        {
        }
        public FamilyRelation(String familyRelationCode,String codeName)
        {
            _familyRelationCode = familyRelationCode;
            _codeName = codeName;
        }

        [PropertyComment("家庭关系码", IsKey = true)]
        public virtual String FamilyRelationCode
        {
            set { _familyRelationCode = value; }
            get { return _familyRelationCode; }
        }

        [PropertyComment("名称")]
        public virtual String CodeName
        {
            set { _codeName = value; }
            get { return _codeName; }
        }
    }
}
