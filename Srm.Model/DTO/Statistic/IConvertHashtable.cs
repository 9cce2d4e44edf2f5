/*
 * Contract for types that expose their data as a non-generic Hashtable.
 */
using System.Collections;

namespace Srm.Model.DTO.Statistic
{
    public interface IConvertHashtable
    {
        Hashtable ToHashtable();
    }
}
