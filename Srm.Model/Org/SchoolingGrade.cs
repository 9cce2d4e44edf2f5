/*
 * Describes one grade within a schooling system: its id, its position number inside that system,
 * its display name and the schooling length it belongs to. The position is a byte, so it ranges
 * from 0 to 255. All properties are virtual, so derived types can override them.
 */
using Gxi.Attribute;

namespace Srm.Model.Org
{
    [ClassComment("学制年级")]
    public class SchoolingGrade
    {
        protected int _schoolingGradeId;
        protected byte _no;                  //学制内的序号
        protected string _gradeName;        //年级名称
        protected Srm.Model.DataCode.SchoolingLength _schoolingLength;  //学制代码
        
        public SchoolingGrade()
        {
        }

        [PropertyComment("学制年级Id")]
        public virtual int SchoolingGradeId
        {
            get { return _schoolingGradeId; }
            set { _schoolingGradeId = value; }
        }

        [PropertyComment("序号")]
        public virtual byte No
        {
            get { return _no; }
            set { _no = value; }
        }

        [PropertyComment("年级名称")]
        public virtual string GradeName
        {
            get { return _gradeName; }
            set { _gradeName = value; }
        }

        /// <summary>
        /// Holds the schooling-length object itself rather than a code, unlike
        /// SchoolScholingLength, which stores the code as a byte.
        /// </summary>
        [PropertyComment("学制类别")]
        public virtual Srm.Model.DataCode.SchoolingLength SchoolingLength
        {
            get { return this._schoolingLength; }
            set { this._schoolingLength = value; }
        }
    }
}
