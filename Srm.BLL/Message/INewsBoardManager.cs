/*
 * News board contract: add, edit, remove, fetch by id, and list all boards or filter them by
 * reader kind, application id, or both.
 */
using System;
using System.Collections.Generic;

using Srm.Model.DTO.Message;

namespace Srm.BLL.Message
{
    public interface INewsBoardManager
    {
        NewsBoard AddNewsBoard(NewsBoard newsBoard);

        Boolean EditNewsBoard(NewsBoard newsBoard);

        Boolean RemoveNewsBoard(NewsBoard newsBoard);

        NewsBoard GetNewsBoard(Int32 newsId);

        List<NewsBoard> GetAllNewsBoards();

        /// <summary>
        /// The three filtered lists differ only in which filters apply, while GetAllNewsBoards
        /// applies none.
        /// </summary>
        List<NewsBoard> GetNewsBoardsByReaderKind(ReaderKind readerKind);

        List<NewsBoard> GetNewsBoardsByAppId(Int32 appId);

        List<NewsBoard> GetNewsBoardsByReaderKindAndAppId(ReaderKind readerKind, Int32 appId);
    }
}
