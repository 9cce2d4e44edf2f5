/*
 * Groups the filter values for history lookups: a student by id, code and name, an account by id,
 * user name and name, and an operation kind. Everything is a plain field with no checks, so the
 * ints default to 0 and the strings to null.
 */
namespace Srm.Model.DTO.History
{
    public class HistoryCriteria : ICriteria
    {
        public HistoryCriteria() { }
      
        public string StudentId
        {
            get { return _studentId; }
            set { _studentId = value; }
        }

        public string StudentCode
        {
            get { return _studentCode; }
            set { _studentCode = value; }
        }

        public string StudentName
        {
            get { return _studentName; }
            set { _studentName = value; }
        }

        public int AccountId
        {
            get { return _accountId; }
            set { _accountId = value; }
        }

        public string AccountUserName
        {
            get { return _accountUserName; }
            set { _accountUserName = value; }
        }

        public string AccountName
        {
            get { return _accountName; }
            set { _accountName = value; }
        }

        public int OperateKind {
            get { return _operateKind; }
            set { _operateKind = value; }
        }

        private string _studentId;   

        private string _studentCode;
        
        private string _studentName;
        
        private int _accountId;
        
        private string _accountUserName;
        
        private string _accountName;

        /// <summary>
        /// Protected rather than private, unlike the other fields, so a derived criteria type can
        /// read or set it directly.
        /// </summary>
        protected int _operateKind;
        
    }

}
