namespace Srm.BLL.DataInterface
{
    /// <summary>
    /// Marker for every DAO; GetDao returns it and IGenericDao derives from it.
    /// </summary>
    public interface IDaoBase
    {
    }
}
