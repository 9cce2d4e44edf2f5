using System;

using Srm.Model.DTO.Message;
using Srm.BLL.DataInterface.Generic;

namespace Srm.BLL.DataInterface.Message
{
    /// <summary>
    /// News board items, keyed by int news id; searched with a NewsBoardCriteria.
    /// </summary>
    public interface INewsBoardDao : IGenericDao<NewsBoard, Int32>
    {
    }
}
