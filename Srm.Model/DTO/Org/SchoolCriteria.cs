/*
 * Holds school search filters: a name, a region id and a schooling-length code kept as a byte, the
 * same type as the code in SchoolingLength. Unset values stay null or 0.
 */
using System;
using System.Xml.Serialization;

namespace Srm.Model.DTO.Org
{
    [Serializable]
    public class SchoolCriteria
    {
        private string _schoolName;
        private int _regionId;
        private byte _schoolingLengthCode;

        public string SchoolName
        {
            get { return _schoolName; }
            set { _schoolName = value; }
        }

        public int RegionId
        {
            get { return _regionId; }
            set { _regionId = value; }
        }

        public byte SchoolingLengthCode
        {
            get { return _schoolingLengthCode; }
            set { _schoolingLengthCode = value; }
        }
    }
}
