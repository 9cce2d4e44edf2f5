/*
 * Stores news board notices with hand-written SQL instead of the broker's mapping. Add and Edit
 * send the parameter list built by Values, and every read goes through Read, which runs SelectSql
 * with a filter or an order and turns each row back into a NewsBoard. The reader kind and the
 * status go to the table as plain codes. They come back by matching those codes against
 * ReaderKinds and the two NewsBoardStatus values, so a code that neither knows is read as null.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Srm.BLL.DataInterface.Message;
using Srm.Model.DTO;
using Srm.Model.DTO.Message;
using Srm.Proxy.DAOImpl.Generic;
using Srm.Proxy.DataProvider;

namespace Srm.Proxy.DAOImpl.Message
{
    /// <summary>
    /// News board notices. The reader kind and the status are stored by code (ReaderKindCode,
    /// StatusCode) and read back as the model's fixed instances; AppName comes from ApplicationKind.
    /// </summary>
    public class NewsBoardDao : GenericDao<NewsBoard, int>, INewsBoardDao
    {
        /// <summary>
        /// The left join keeps notices whose AppId matches no ApplicationKind row; for those, the
        /// AppName column is NULL.
        /// </summary>
        private const string SelectSql = "SELECT n.*, a.AppName FROM NewsBoard n LEFT JOIN ApplicationKind a ON a.AppId = n.AppId";

        /// <summary>
        /// Read matches stored ReaderKindCode values against this list only, so a kind missing here
        /// reads back as null.
        /// </summary>
        private static readonly ReaderKind[] ReaderKinds = { ReaderKind.AllReader, ReaderKind.GradeSchoolReader,
            ReaderKind.MiddelSchoolReader, ReaderKind.HighSchoolReader, ReaderKind.BureauReader };

        public override NewsBoard Add(NewsBoard entity)
        {
            // The value Insert returns becomes NewsId. Values also carries @NewsId, which this
            // statement does not use.
            entity.NewsId = SrmDatabase.Insert("INSERT INTO NewsBoard (Title, Context, SendTime, ReaderKindCode, AppId, StatusCode)"
                + " VALUES (@Title, @Context, @SendTime, @ReaderKindCode, @AppId, @StatusCode)", Values(entity));
            return entity;
        }

        public override Boolean Edit(NewsBoard entity)
        {
            // True only when Execute reports at least one row; an unknown NewsId gives false and
            // nothing is inserted.
            return SrmDatabase.Execute("UPDATE NewsBoard SET Title = @Title, Context = @Context, SendTime = @SendTime,"
                + " ReaderKindCode = @ReaderKindCode, AppId = @AppId, StatusCode = @StatusCode WHERE NewsId = @NewsId", Values(entity)) > 0;
        }

        public override NewsBoard GetEntity(int id)
        {
            List<NewsBoard> found = Read(SelectSql + " WHERE n.NewsId = @NewsId", "@NewsId", id);
            // Null when no notice has that id.
            return found.Count > 0 ? found[0] : null;
        }

        public override List<NewsBoard> GetAllEntities()
        {
            return Read(SelectSql + " ORDER BY n.NewsId");
        }

        /// <summary>
        /// By NewsBoardCriteria: ReaderKind (null for any), AppId (0 for any), Status (null for any),
        /// newest first.
        /// </summary>
        public override List<NewsBoard> FindEntities(ICriteria criteria)
        {
            NewsBoardCriteria c = (NewsBoardCriteria)criteria;
            // Each filter is switched off by its own parameter: a NULL code or AppId 0 makes that
            // clause true for every row. Example: ReaderKind set, AppId 0 and Status null filter
            // on the reader kind alone. Notices with the same SendTime come highest NewsId first.
            return Read(SelectSql + " WHERE (@ReaderKindCode IS NULL OR n.ReaderKindCode = @ReaderKindCode)"
                + " AND (@AppId = 0 OR n.AppId = @AppId) AND (@StatusCode IS NULL OR n.StatusCode = @StatusCode)"
                + " ORDER BY n.SendTime DESC, n.NewsId DESC",
                "@ReaderKindCode", c.ReaderKind == null ? (object)null : c.ReaderKind.Code, "@AppId", c.AppId,
                "@StatusCode", c.Status == null ? (object)null : c.Status.StatusCode);
        }

        private static object[] Values(NewsBoard entity)
        {
            return new object[] { "@NewsId", entity.NewsId, "@Title", entity.Title, "@Context", entity.Context,
                "@SendTime", entity.SendTime, "@ReaderKindCode", entity.ReaderKind == null ? (object)null : entity.ReaderKind.Code,
                "@AppId", entity.AppId, "@StatusCode", entity.Status == null ? (object)null : entity.Status.StatusCode };
        }

        private static List<NewsBoard> Read(string sql, params object[] nameValuePairs)
        {
            List<NewsBoard> list = new List<NewsBoard>();
            foreach (DataRow row in SrmDatabase.Query(sql, nameValuePairs).Rows)
            {
                NewsBoard news = new NewsBoard();
                news.NewsId = SrmDatabase.ToInt(row["NewsId"]).Value;
                news.Title = SrmDatabase.ToStr(row["Title"]);
                news.Context = SrmDatabase.ToStr(row["Context"]);
                news.SendTime = SrmDatabase.ToDate(row["SendTime"]) ?? DateTime.MinValue;
                // ToInt gives an int?, so a NULL ReaderKindCode compares unequal to every code and
                // Find returns null.
                news.ReaderKind = Array.Find(ReaderKinds, k => k.Code == SrmDatabase.ToInt(row["ReaderKindCode"]));
                news.AppId = SrmDatabase.ToInt(row["AppId"]) ?? 0;
                news.AppName = SrmDatabase.ToStr(row["AppName"]);
                int? status = SrmDatabase.ToInt(row["StatusCode"]);
                // Only codes 1 and 2 are recognised; NULL or any other stored code leaves Status
                // null.
                news.Status = status == 1 ? NewsBoardStatus.Enable : status == 2 ? NewsBoardStatus.Disable : null;
                list.Add(news);
            }
            return list;
        }
    }
}
