/*
 * A code-table value for a professional technical title: a string code, marked as the key in its
 * property attribute, and a name.
 */
using Gxi.Attribute;

namespace Srm.Model.DataCode
{
    [ClassCommentAttribute("专业技术职务")]
    public class TechnicalTitle
    {
        protected string _technicalTitleCode;
        protected string _codeName;

        public TechnicalTitle()
        {

        }

        /// <summary>
        /// Public, so callers can build titles directly. With no Equals override, two titles with
        /// the same code are still different objects to == and Equals.
        /// </summary>
        public TechnicalTitle(string technicalTitleCode, string codeName)
        {
            _technicalTitleCode = technicalTitleCode;
            _codeName = codeName;
        }

        /// <summary>
        /// 专业技术职务码
        /// </summary>
        [PropertyCommentAttribute("专业技术职务码", IsKey = true)]
        public virtual string TechnicalTitleCode
        {
            get { return _technicalTitleCode; }
            set { _technicalTitleCode = value; }
        }

        /// <summary>
        /// 名称
        /// </summary>
        [PropertyCommentAttribute("名称")]
        public virtual string CodeName
        {
            get { return _codeName; }
            set { _codeName = value; }
        }
    }
}
