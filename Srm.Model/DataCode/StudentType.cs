/*
 * Student type code table entry with a key code and a display name. It has the same shape as the
 * ErsStudentType transfer class but carries the key and comment attributes that class lacks.
 */
using Gxi.Attribute;

namespace Srm.Model.DataCode{
	/// <summary>
	///  学生类别
	/// </summary>
	[ClassCommentAttribute("学生类别")]
	public class StudentType
	{
		public StudentType(){}
		
		public StudentType(string studentTypeCode, string codeName)
		{
			_studentTypeCode = studentTypeCode;
			_codeName = codeName;
		}



		protected string _studentTypeCode;
		/// <summary>
		///  学生类别码
		/// </summary>	
		[PropertyCommentAttribute("学生类别码",IsKey=true)]
		public virtual string StudentTypeCode{
			get{return _studentTypeCode;}
			set{_studentTypeCode=value;}
		 }		
		protected string _codeName;
		/// <summary>
		///  名称
		/// </summary>	
		[PropertyCommentAttribute("名称")]
		public virtual string CodeName{
			get{return _codeName;}
			set{_codeName=value;}
		 }		
		
	}
}
