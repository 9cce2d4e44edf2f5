/*
 * Holds one suspension-of-schooling record: school identity, reason, start and end times, remarks
 * and an optional link to the preceding suspension. The link is stored as an object. It can also
 * be read or written through PreviousSuspendSchoolingId, which creates a bare placeholder record
 * carrying only the id when no link exists. CreateSuspendSchooling builds new records: it runs the
 * base initialisation, sets the process type and sets a one-year period starting now.
 */
using System;
using Srm.Model.DataCode;
using Srm.Model.DTO.AbnormalProcess;
using Gxi.Attribute;

namespace Srm.Model.DTO.AbnormalProcess
{
    [Serializable]
    public class SuspendSchooling : AbnormalProcessBase
    {
        protected BackToSchool _backToSchool; //期满回校	
        protected int _schoolId;
        protected string  _schoolCode; //学校代码
        protected string  _schoolName;//学校名称
        protected string  _innerSchoolCode;//学校内部编码
        protected SuspendSchooling _previousSuspendSchooling;
        protected string _suspendReason;
        protected DateTime _suspendDateTime;//休学开始
        protected DateTime _backDateTime; //休学结束           
        protected string _schoolRemark;	//休学备注

        #region 构造函数

        public SuspendSchooling()
        {
        }

        #endregion

        public BackToSchool BackToSchool
        {
            set { _backToSchool = value; }
            get { return this._backToSchool; }
        }

        public int SchoolId
        {
            get { return _schoolId; }
            set { _schoolId = value; }
        }

        public string SchoolCode
        {
            get { return _schoolCode; }
            set { _schoolCode = value; }
        }

        public string SchoolName
        {
            get { return _schoolName; }
            set { _schoolName = value; }
        }

        public string InnerSchoolCode
        {
            get { return _innerSchoolCode; }
            set { _innerSchoolCode = value; }
        }

        /// <summary>
        /// Reads null when no previous record is linked, otherwise that record's AbnormalId.
        /// Setting a value writes the id into the linked record, or into a new empty one. If that
        /// linked object is held elsewhere too, every holder sees the new id. Setting null does
        /// nothing, so this property never clears a link.
        /// </summary>
        public int? PreviousSuspendSchoolingId
        {
            get 
            {
                if(_previousSuspendSchooling==null)
                {
                    return null;
                }
                else
                {
                    return _previousSuspendSchooling.AbnormalId;
                }
            }
            set
            {
                if (value.HasValue)
                {
                    if (_previousSuspendSchooling == null)
                    {
                        _previousSuspendSchooling = new SuspendSchooling();
                    }
                    _previousSuspendSchooling.AbnormalId = value.Value;
                }
            }
        }

        public string SuspendReason
        {
            set { _suspendReason = value; }
            get { return this._suspendReason; }
        }


        /// <summary>
        /// Assigning here replaces the whole linked record, including any placeholder made by
        /// PreviousSuspendSchoolingId. Of the two properties, only this one can clear the link, by
        /// assigning null.
        /// </summary>
        public SuspendSchooling PreviousSuspendSchooling
        {
            get { return _previousSuspendSchooling; }
            set { _previousSuspendSchooling = value; }
        }


        public DateTime SuspendDateTime
        {
            get { return _suspendDateTime; }
            set { _suspendDateTime = value; }
        }

        public DateTime BackDateTime
        {
            get { return _backDateTime; }
            set { _backDateTime = value; }
        }

        public string SchoolRemark
        {
            get { return _schoolRemark; }
            set { _schoolRemark = value; }
        }



        /// <summary>
        /// InitNewAbnormalProcess runs first, so the type set afterwards wins over any type it
        /// assigns. Each date reads DateTime.Now separately, so the back date is one year after a
        /// moment a few ticks later than the start.
        /// </summary>
        public static SuspendSchooling CreateSuspendSchooling()
        {
            SuspendSchooling suspendSchooling = new SuspendSchooling();
            suspendSchooling.InitNewAbnormalProcess();
            suspendSchooling._abnormalProcessType = AbnormalProcessType.SuspendSchooling;
            suspendSchooling._suspendDateTime = DateTime.Now;
            suspendSchooling._backDateTime = DateTime.Now.AddYears(1);
            return suspendSchooling;
        }
    }
}
