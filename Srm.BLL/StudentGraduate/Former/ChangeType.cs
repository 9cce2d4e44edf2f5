namespace Srm.BLL.StudentGraduate.Former
{
    /// <summary>
    /// How a graduate's result was reached; stored as int in StudentGraduate.ChangeType. The values
    /// are the literals that SeniorSchoolEducateResult in the parent namespace assigns.
    /// </summary>
    public enum ChangeType
    {
        DirectFail = 0,
        DirectSuccess = 1,
        ActiveFail = 2,     //改不及格
        ActiveSuccess = 3   //改及格
    }
}
