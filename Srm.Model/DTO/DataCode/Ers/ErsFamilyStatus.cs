/*
 * Serializable pair of a family status code and its display name; both are strings and stay null
 * until set.
 */
using System;

namespace Srm.Model.DTO.DataCode.Ers
{
    [Serializable]
    public class ErsFamilyStatus
    {
        public ErsFamilyStatus() {}
    
        public string FamilyStatusCode
        {
            get { return _familyStatusCode; }
            set { _familyStatusCode = value; }
        }

        public string CodeName
        {
            get { return _codeName; }
            set { _codeName = value; }
        }
        
        protected string _familyStatusCode; 
        protected string _codeName;
    }
}
