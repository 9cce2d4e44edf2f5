namespace Srm.Model.AbnormalProcess
{
    /// <summary>
    /// Who audits a change, passed as "EduOrSchool" to the change search. Edu is the education
    /// bureau, org type code 1 (局).
    /// </summary>
    public enum ChangeAuditType
    {
        Edu = 1
    }
}
