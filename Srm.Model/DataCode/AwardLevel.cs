/*
 * Holds one award level code entry: a code flagged IsKey in its PropertyComment attribute, plus a
 * display name. Both properties are virtual, so subclasses can override them.
 */
using Gxi.Attribute;

namespace Srm.Model.DataCode
{
	[ClassCommentAttribute("奖励级别")]
	public class AwardLevel
	{
		#region Fields
		protected string _awardLevelCode ;        //奖励级别代码
		protected string _codeName ;	          //名称

		#endregion

		#region Constructors

		/// <summary>
		/// Leaves both fields null; the two-argument constructor fills them in one step.
		/// </summary>
		public AwardLevel()
		{}

		/// <summary>
		/// 初始化AwardLevel的新实例
		/// </summary>
		/// <param name="awardLevelCode">奖励级别代码</param>
		/// <param name="codeName">名称</param>
		public AwardLevel(string awardLevelCode, string codeName)
		{
			_awardLevelCode = awardLevelCode;
			_codeName = codeName;
		}

	#endregion
		#region Properties
    /// <summary>
    /// 奖励级别码
    /// </summary>
    [PropertyCommentAttribute("奖励级别码", IsKey = true)]
    public virtual string AwardLevelCode
		{
			get{ return _awardLevelCode;}
			set{ _awardLevelCode = value;}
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
