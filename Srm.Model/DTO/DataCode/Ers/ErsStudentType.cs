/*
 * A serializable code and name pair with no checks. Both strings stay null until set, so a new
 * instance carries no default type.
 */
using System;




namespace Srm.Model.DTO.DataCode.Ers{
	/// <summary>
	///  教育云学生类别（用于转换学生类别码，不对应数据库实体）
	/// </summary>
	[Serializable]
	public class ErsStudentType
	{
		public ErsStudentType()
		{}
		

		protected string _studentTypeCode;
		/// <summary>
		/// 学生类型代码 
		/// </summary>
		public string StudentTypeCode
		{
			get{ return _studentTypeCode;}
			set{ _studentTypeCode=value;}
		}	
		
		protected string _codeName;
		/// <summary>
		/// 学生类型名称 
		/// </summary>
		public string CodeName
		{
			get{ return _codeName;}
			set{ _codeName=value;}
		}	
		
	}
}
