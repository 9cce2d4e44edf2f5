/*
 * Handles news board records by fetching a fresh DAO from DaoFactory in each call and logging any
 * exception before returning null or false. Deleting is soft: the record is disabled and saved
 * through Edit rather than removed. The three filtered lookups build a NewsBoardCriteria that
 * always asks for enabled boards, adding reader kind, app id or both. Every member is an explicit
 * INewsBoardManager implementation.
 */
using System;
using System.Collections.Generic;
using Srm.BLL.DataInterface.DaoHelper;
using Srm.Model.DTO.Message;
using Srm.BLL.DataInterface.Message;
using Gxi.Log;

namespace Srm.BLL.Message
{
	public class NewsBoardManager : INewsBoardManager
	{
        private LogHelper logHelper = new LogHelper(typeof(NewsBoardManager));
			#region INewsBoardManager 成员
		NewsBoard INewsBoardManager.AddNewsBoard(NewsBoard newsBoard)
		{
            try
            {
                INewsBoardDao dao = DaoFactory.GetNewsBoardDao();
                // Returns whatever the DAO's Add returns; null also results from a caught
                // exception.
                return dao.Add(newsBoard);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return null;
            }

		}

		bool INewsBoardManager.EditNewsBoard(NewsBoard newsBoard)
		{
            try
            {
                INewsBoardDao dao = DaoFactory.GetNewsBoardDao();
                return dao.Edit(newsBoard);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return false;
            }

		}

		bool INewsBoardManager.RemoveNewsBoard(NewsBoard newsBoard)
		{
            try
            {
                INewsBoardDao dao = DaoFactory.GetNewsBoardDao();
                // Disable is called on the caller's object before saving, and the record is kept
                // through Edit, not deleted.
                newsBoard.Disable();
                return dao.Edit(newsBoard);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return false;
            }
			
		}

		NewsBoard INewsBoardManager.GetNewsBoard(int newsId)
		{
            try
            {
                INewsBoardDao dao = DaoFactory.GetNewsBoardDao();
                return dao.GetEntity(newsId);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return null;
            }

		}

		List<NewsBoard> INewsBoardManager.GetAllNewsBoards()
		{
            try
            {
                INewsBoardDao dao = DaoFactory.GetNewsBoardDao();
                // No status criteria is set here, unlike the filtered lookups below.
                return dao.GetAllEntities();
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return null;
            }
		}

		List<NewsBoard> INewsBoardManager.GetNewsBoardsByReaderKind(ReaderKind readerKind)
		{
            try
            {
                INewsBoardDao dao = DaoFactory.GetNewsBoardDao();
                NewsBoardCriteria criteria = new NewsBoardCriteria();
                criteria.ReaderKind = readerKind;
                // The app id is fixed at 1 in this lookup; GetNewsBoardsByReaderKindAndAppId takes
                // any app id.
                criteria.AppId = 1;
                criteria.Status = NewsBoardStatus.Enable;
                return dao.FindEntities(criteria);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return null;
            }
		}

		List<NewsBoard> INewsBoardManager.GetNewsBoardsByAppId(int appId)
		{
            try
            {
                INewsBoardDao dao = DaoFactory.GetNewsBoardDao();
                NewsBoardCriteria criteria = new NewsBoardCriteria();
                criteria.AppId = appId;
                // Filters by app id and enabled status only, so boards for every reader kind are
                // included.
                criteria.Status = NewsBoardStatus.Enable;
                return dao.FindEntities(criteria);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return null;
            }
		}

		List<NewsBoard> INewsBoardManager.GetNewsBoardsByReaderKindAndAppId(ReaderKind readerKind, int appId)
		{
            try
            {
                INewsBoardDao dao = DaoFactory.GetNewsBoardDao();
                NewsBoardCriteria criteria = new NewsBoardCriteria();
                criteria.ReaderKind = readerKind;
                // Both filters apply together with the enabled status, narrowing the results to
                // one reader kind within one app.
                criteria.AppId = appId;
                criteria.Status = NewsBoardStatus.Enable;
                return dao.FindEntities(criteria);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return null;
            }

		}
			#endregion
	}
}
