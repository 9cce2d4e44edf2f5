/*
 * A criteria object implementing ICriteria that carries a single account id.
 */
namespace Srm.Model.DTO.ShoolGroups
{
    public class SchoolGroupsCriteria:ICriteria
    {
        private int _accountId;

        public int AccountId {
            get { return _accountId; }
            set { _accountId = value; }
        }
    }
}
