using System.Collections.Generic;

namespace Srm.BLL.ShoolGroup
{
    ///<summary>
    ///学校集团设置接口<br />
    ///文件:IShoolGroups.cs<br />
    ///创建时间:2010-10-25 17:48:46
    ///</summary>
    public interface IShoolGroups
    {
        ///<summary>
        ///返回所有学校集团集合<br />
        ///</summary>
        ///<returns></returns>
        List<Model.DTO.ShoolGroups.ShoolGroups> GetAllShoolGroups();

        /// <summary>
        /// 返回账户所属部门下所有学校集团
        /// </summary>
        /// <param name="accountId">账户Id</param>
        /// <returns></returns>
        List<Model.DTO.ShoolGroups.ShoolGroups> GetAllShoolGroupsByAccountId(int accountId);
        ///<summary>
        ///返回指定学校集团对象<br />
        ///</summary>
        ///<returns>指定学校集团对象</returns>
        Model.DTO.ShoolGroups.ShoolGroups GetShoolGroupsByShoolGroupId(int shoolGroupId);

        ///<summary>
        ///添加学校集团对象
        ///</summary>
        Model.DTO.ShoolGroups.ShoolGroups AddShoolGroups(Model.DTO.ShoolGroups.ShoolGroups shoolGroups);

        ///<summary>
        ///编辑更新
        ///</summary>
        bool EditShoolGroups(Model.DTO.ShoolGroups.ShoolGroups shoolGroups);

        ///<summary>
        ///根据学校集团对象删除学校集团对象
        ///</summary>
        bool RemoveShoolGroups(Model.DTO.ShoolGroups.ShoolGroups shoolGroups);

        ///<summary>
        ///清除所有学校集团和集团关系的所有数据
        ///</summary>
        bool RemoveAllShoolGroups();
    }
}
