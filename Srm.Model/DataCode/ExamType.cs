/*
 * Holds one exam type code entry, a key code and its display name, described through the
 * ClassComment and PropertyComment attributes. The virtual properties pass straight to their
 * fields.
 */
using Gxi.Attribute;

namespace Srm.Model.DataCode
{
	/// <summary>
	/// 考试类别C#类。
	/// 建立日期：2008-09-08
	/// 最近修改日期：2008-09-08
	/// </summary>
	[ClassCommentAttribute("考试类别")]
	public class ExamType
	{
		#region Fields
		protected string _examTypeCode ;   //考试类型代码
		protected string _codeName ;	   //名称

		#endregion

		#region Constructors

		public ExamType()
		{}

		/// <summary>
		/// Sets the code and the name together, whereas the parameterless form leaves both null.
		/// </summary>
		public ExamType(string examTypeCode, string codeName)
		{
			_examTypeCode = examTypeCode;
			_codeName = codeName;
		}

	#endregion
		#region Properties
    /// <summary>
    /// 考试类别码
    /// </summary>
    [PropertyCommentAttribute("考试类别码", IsKey = true)]
    public virtual string ExamTypeCode
		{
			get{ return _examTypeCode;}
			set{ _examTypeCode = value;}
		}
    /// <summary>
    /// 名称
    /// </summary>
    [PropertyCommentAttribute("名称")]
    public virtual string CodeName
		{
			get{ return _codeName;}
            set { _codeName = value; }
        }
		#endregion

	}
}
