/*
 * School category with a byte code and a name, plus three shared byte constants, 1, 2 and 3, that
 * callers can compare against SchoolClassCode.
 */
using System;

using Gxi.Attribute;

namespace Srm.Model.DataCode{
	
	/// <summary>
	///	学校类别
	/// </summary>
	[Serializable]
	
	public class SchoolClass 
	{
		public SchoolClass()
		{}
	
		//示范小学
		public static readonly byte DEMONSTRATESCHOOL = 1;
		//普通小学
		public static readonly byte NORMALSCHOOL = 2;
		//职业学校
		public static readonly byte PROFESSIONSCHOOL = 3;



		/// <summary>
		/// Nothing ties SchoolClassCode to the constants above, and a new instance holds 0, which
		/// matches none of them.
		/// </summary>
		protected byte _schoolClassCode;
		/// <summary>
		///  学校类别编码
		/// </summary>
		public virtual byte SchoolClassCode
		{
			get{return _schoolClassCode;}
			set{_schoolClassCode=value;}
		}		
		
		protected string _classCodeName;
		/// <summary>
		///  名称
		/// </summary>
		public virtual string ClassCodeName
		{
			get{return _classCodeName;}
			set{_classCodeName=value;}
		}		
		

	}
}
