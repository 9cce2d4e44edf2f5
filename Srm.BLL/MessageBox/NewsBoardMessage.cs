/*
 * Produces up to three news-board messages for the logged-in account. The account's city-level
 * organisation decides which boards are read. Type code 1 fetches bureau boards for the given
 * AppId, and any other type gathers school boards for each schooling length in the account's
 * scopes. The first three boards in the gathered order become messages, each carrying the news id
 * and a title shortened to fit.
 */
using Srm.Model.DTO.Message;
using System.Collections.Generic;
using Srm.BLL.Message;
using Srm.Model.DTO.Authority;
using Srm.BLL.Authority;
using Srm.Model.DTO.Org;
using Srm.BLL.Org;

namespace Srm.BLL.MessageBox
{
    public class NewsBoardMessage : IMessageBox
    {
        #region IMessageBox 成员

        public System.Collections.Generic.List<Model.DTO.Message.MessageBox> Get(string AccountId,int AppId)
        {
            AccountHelper accountHelper = new AccountHelper();
            AccountInfo accountInfo = accountHelper.GetAccountInfo();
            INewsBoardManager newsBoardMgr = new NewsBoardManager();
            List<Model.DTO.Message.MessageBox> _MessageBoxs = new List<Model.DTO.Message.MessageBox>();

            CityOrgInfo cityOrg = new CityOrgInfo();
            IOrgManager orgMgr = new OrgManager();
            //获取市级机构
            cityOrg = orgMgr.GetCityOrg(accountInfo.OrgFramework.CityOrgId);

            List<NewsBoard> newsBoards = null;
            //获取机构编码
            if (cityOrg.OrgType.OrgTypeCode == 1)//用户属于局
            {
                newsBoards = new List<NewsBoard>();
                // The bureau list replaces the empty list created just before it; the null check
                // further down covers a null result.
                newsBoards = newsBoardMgr.GetNewsBoardsByReaderKindAndAppId(ReaderKind.BureauReader,AppId);
            }
            else//学校
            {
                //学校的学段
                // The boards of every scope's schooling length are gathered in one list.
                newsBoards = new List<NewsBoard>();
                // A scope without a schooling length, or with a code outside 1 to 3, adds nothing;
                // two scopes with the same code add that board list twice.
                foreach (AccountScopeInfo scopeItem in accountInfo.AccountScopes)
                {
                    if (scopeItem.SchoolingLength != null)
                    {
                        switch (scopeItem.SchoolingLength.SchoolingLengthCode)
                        {
                            case 1://小学
                                newsBoards.AddRange(newsBoardMgr.GetNewsBoardsByReaderKindAndAppId(ReaderKind.GradeSchoolReader,AppId));
                                break;
                            case 2://初中
                                newsBoards.AddRange(newsBoardMgr.GetNewsBoardsByReaderKindAndAppId(ReaderKind.MiddelSchoolReader,AppId));
                                break;
                            case 3://高中
                                newsBoards.AddRange(newsBoardMgr.GetNewsBoardsByReaderKindAndAppId(ReaderKind.HighSchoolReader,AppId));
                                break;
                        }
                    }
                }
            }
            //获取前3条数据，字符15字
            int n = 1;
            // Titles longer than 16 characters keep their first 15 and gain "...": a 20-character
            // title becomes 18 characters, while a title of exactly 16 is kept whole.
            int messageLength = 16;

            if (newsBoards != null)
            {
                foreach (NewsBoard nb in newsBoards)
                {
                    Model.DTO.Message.MessageBox _MessageBoxItem = new Model.DTO.Message.MessageBox();
                    _MessageBoxItem.MessageId = nb.NewsId.ToString();
                    _MessageBoxItem.MessageType = "NewsBoard";
                    if (nb.Title.Length > messageLength)
                    {
                        _MessageBoxItem.Context = nb.Title.Substring(0, messageLength-1) + "...";
                    }
                    else
                    {
                        _MessageBoxItem.Context = nb.Title;
                    }
                    _MessageBoxs.Add(_MessageBoxItem);
                    // n counts the messages already added, so the loop ends after the third; with
                    // fewer boards there are fewer messages.
                    if (n == 3)
                    {
                        break;
                    }
                    n++;
                }
            }
            return _MessageBoxs;
        }

        #endregion
    }
}
