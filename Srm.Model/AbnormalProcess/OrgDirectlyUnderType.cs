namespace Srm.Model.AbnormalProcess
{
    /// <summary>
    /// The "DirectlyUnder" filter of the change search (AbnormalProcessAccessCriteria.DirectlyUnder);
    /// 0, the unset value, means no directly-under restriction.
    /// </summary>
    public enum OrgDirectlyUnderType
    {
        NoDirectlyUnder = 0
    }
}
