/*
 * Generic search contract over a class-typed entity: every entity tied to one Student, or a single
 * entity by its int id.
 */
using System.Collections.Generic;

using Srm.Model.SchoolRoll;

namespace Srm.BLL.SchoolRoll
{
    /// <summary>
    /// 检索操作接口 传入参数为实际的类对象实体
    /// <TSchoolRollEntity>类实体，原则上要大于或等于数据表</TSchoolRollEntity>
    /// </summary>
    public interface ISearchEntity<TSchoolRollEntity> where TSchoolRollEntity:class
    {
        List<TSchoolRollEntity> AllEntityByStudent(Student stu);

        TSchoolRollEntity GetEntityByID(int entityID);
    }
}
