/*
 * Code-table entry pairing an archive change code with its name; it can be built empty or from
 * both values. Equals is not overridden, so two instances with the same code are still different
 * objects to both == and Equals.
 */
using Gxi.Attribute;

namespace Srm.Model.DataCode
{
    /// <summary>
    /// 异动类别
    /// </summary>
    [ClassComment("异动类别")]
    public class ArchiveChange
    {
        public ArchiveChange() {}
        
        /// <summary>
        /// Sets both fields in one step; the parameterless constructor leaves them null.
        /// </summary>
        public ArchiveChange(string archiveChangeCode, string codeName) {
            _archiveChangeCode = archiveChangeCode;
            _codeName = codeName;
        }
        
        /// <summary>
        /// 异动类别码
        /// </summary>
        [PropertyComment("异动类别码", IsKey=true)]
        public virtual string ArchiveChangeCode
        {
            get { return _archiveChangeCode; }
            set { _archiveChangeCode = value; }
        }

        /// <summary>
        /// 名称
        /// </summary>
        [PropertyComment("名称")]
        public virtual string CodeName
        {
            get { return _codeName; }
            set { _codeName = value; }
        }
       
        protected string _archiveChangeCode;
        protected string _codeName;
    }
}
