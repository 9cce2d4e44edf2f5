/*
 * Pairs a student Id with a family-status code as two independent string properties on a
 * Serializable type, with no lookup or validation of either value.
 */
using System;
using System.Xml.Serialization;


namespace Srm.Model.DTO.SchoolRoll.Ers
{
    [Serializable]
    public class ErsStudentFamilyStatus
    {
        protected string _studentId;
        public string StudentId
        {
            get { return _studentId; }
            set { _studentId = value; }
        }

        protected string _familyStatusCode;
        public string FamilyStatusCode
        {
            get { return _familyStatusCode; }
            set { _familyStatusCode = value; }
        }
    }
}
