/*
 * Represents one award-type code entry: a code that the attribute marks as the key, plus a display
 * name.
 */
using System;

namespace Srm.Model.DataCode
{
    [Gxi.Attribute.ClassCommentAttribute("获奖类别")]
    public class AwardType
    {
        #region 字段

        protected string _awardTypeCode;
        /// <summary>
        /// 获奖类别码
        /// </summary>
        [Gxi.Attribute.PropertyCommentAttribute("获奖类别码", IsKey = true)]
        public virtual string AwardTypeCode
        {
            get { return _awardTypeCode; }
            set { _awardTypeCode = value; }
        }

        protected string _codeName;
        /// <summary>
        /// 名称
        /// </summary>
        [Gxi.Attribute.PropertyCommentAttribute("名称")]
        public virtual string CodeName
        {
            get { return _codeName; }
            set { _codeName = value; }
        }
        #endregion 字段

        public AwardType(){}

        /// <summary>
        /// Fills both fields directly; the parameterless constructor leaves them null for callers
        /// that set the properties afterwards.
        /// </summary>
        public AwardType(string awardTypeCode, string codeName)
        {
            this._awardTypeCode = awardTypeCode;
            this._codeName = codeName;
        }
    }
}
