/*
 * Pairs one role id with one right id as a serializable record, with comment attributes on the
 * class and each property, and no other rule ties the two ids together.
 */
using System;
using Gxi.Attribute;

namespace Srm.Model.DTO.Authority
{
    [Serializable]
    [ClassCommentAttribute("角色所拥有的权限")]
    public class RoleRight
    {
        protected int _roleId;
        protected int _rightId;

        public RoleRight()
        {

        }

        /// <summary>
        /// 角色Id
        /// </summary>
        [PropertyCommentAttribute("角色Id")]
        public virtual int RoleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }

        /// <summary>
        /// 权限ID
        /// </summary>
        [PropertyCommentAttribute("权限ID")]
        public virtual int RightId
        {
            get { return _rightId; }
            set { _rightId = value; }
        }
    }
}
