namespace Srm.Model.DTO
{
    /// <summary>
    /// Marks a search criteria object that a DAO's FindEntities takes.
    /// </summary>
    public interface ICriteria
    {
    }
}
