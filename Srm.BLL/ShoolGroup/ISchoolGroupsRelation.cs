using System.Collections.Generic;

namespace Srm.BLL.ShoolGroup
{
    ///<summary>
    ///学校与学校集团关系接口<br />
    ///文件:ISchoolGroupsRelation.cs<br />
    ///创建时间:2010-10-26 17:32:23
    ///</summary>
    public interface ISchoolGroupsRelation
    {
        ///<summary>
        ///返回所有对象集合<br />
        ///</summary>
        ///<returns></returns>
        List<Model.DTO.ShoolGroups.SchoolGroupsRelation> GetAllSchoolGroupsRelation();

        ///<summary>
        ///返回指定对象<br />
        ///</summary>
        ///<returns>指定对象</returns>
        Model.DTO.ShoolGroups.SchoolGroupsRelation GetSchoolGroupsRelationByShoolGroupId(int shoolGroupId);

        ///<summary>
        ///添加对象
        ///</summary>
        Model.DTO.ShoolGroups.SchoolGroupsRelation AddSchoolGroupsRelation(Model.DTO.ShoolGroups.SchoolGroupsRelation schoolGroupsRelation);

        ///<summary>
        ///编辑更新
        ///</summary>
        bool EditSchoolGroupsRelation(Model.DTO.ShoolGroups.SchoolGroupsRelation schoolGroupsRelation);

        ///<summary>
        ///根据对象删除对象
        ///</summary>
        bool RemoveSchoolGroupsRelation(Model.DTO.ShoolGroups.SchoolGroupsRelation schoolGroupsRelation);

        ///<summary>
        ///清除与学校集团关系的所有数据
        ///</summary>
        bool RemoveAllSchoolGroupsRelation();
    }
}
