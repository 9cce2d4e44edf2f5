namespace Srm.Model.DataCode
{
    /// <summary>
    /// The paper style of an exam; ExamInfo only carries it.
    /// </summary>
    public class ExamPaperStyle
    {
    }
}
