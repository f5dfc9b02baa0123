/*
 * Reads and writes the service catalogue and everything hung on it: categories, paid rank bids,
 * call records, evaluation counts and the money moved when a call is billed. Simple lookups go
 * through the typed DataRepository providers, while the joined listings build SQL text, splice in
 * caller-supplied where fragments with string.Format and return the first DataTable, or an empty
 * one. Placing a call inserts a CallHistory row and hands off to CallSystem or the Web800 callback
 * service. ProcessCallHistory later polls Web800 for the records left pending, charges the caller
 * and splits the amount between the service owner, the configured system user and a base cost.
 */
using System;
using System.Linq;
using Zennelix.Entities;
using Zennelix.Data;
using System.Common;
using System.Data;


namespace Zennelix.Business
{
    public class ServiceSystem
    {
        /// <summary>
        /// 获取指定父类的分类
        /// </summary>
        /// <param name="parentId">父类ID</param>
        public static TList<ServiceCategory> GetCategoryByParentID(int parentId)
        {
            // GetPaged fills this with the total row count; only the list is returned, so the
            // value is discarded.
            int count;
            // Page index 0 with page size int.MaxValue returns every matching row in one page. An
            // empty sort string leaves the order to the provider.
            TList<ServiceCategory> categorys = DataRepository.ServiceCategoryProvider.GetPaged(string.Format("ParentID={0}", parentId.ToString()), string.Empty, 0, int.MaxValue, out count);
            return categorys;
        }

        /// <summary>
        /// 获取指定会员的服务列表
        /// </summary>
        /// <param name="userId">会员ID</param>
        public static TList<Service> GetServices(int userId)
        {
            int count;
            // The filter is built as text, so userId 7 becomes the filter "[UserID]=7". Every
            // service row of that member comes back.
            TList<Service> services = DataRepository.ServiceProvider.GetPaged(string.Format("[UserID]={0}", userId.ToString()), string.Empty, 0, int.MaxValue, out count);
            return services;
        }

        /// <summary>
        /// 获取服务列表
        /// </summary>
        /// <param name="whereClause">查询条件</param>
        public static DataTable GetServices(string whereClause)
        {
            // A null count leaves out the TOP clause, so every service that passes the filter is
            // returned.
            return GetServices(whereClause, null);
        }

        /// <summary>
        /// 获取服务列表
        /// </summary>
        /// <param name="whereClause">查询条件</param>
        /// <param name="count">指定数量</param>
        public static DataTable GetServices(string whereClause, int? count)
        {
            // Placeholder {1} takes the TOP clause and {0} takes the WHERE clause. ServiceRank1
            // lists the active bids, meaning State 1 and a time window that covers now, grouped by
            // rank, service and price. ServiceRank2 holds the highest active price for each rank.
            // Joining the two on rank and price keeps only the top bidder or bidders of each rank
            // and tags them IsRank 1. The right join to [Service] keeps unranked services with
            // null rank columns, and isnull turns their IsRank into 0. The final sum column has no
            // alias.
            string sql = @" select 
	                                {1} 
	                                [Service].*,
	                                [User].UserName,
	                                ServiceCategory.ParentID,
	                                ServiceCategory.CategoryName,
	                                ServiceRank3.Rank,
	                                ServiceRank3.Price as ServiceRankPrice,
	                                isnull(ServiceRank3.IsRank,0) as IsRank,
	                                isnull(Evaluation.Score5,0) as Score5,
	                                isnull(Evaluation.Score3,0) as Score3,
	                                isnull(Evaluation.Score1,0) as Score1,
	                                isnull(Evaluation.Score5,0) + isnull(Evaluation.Score3,0) + isnull(Evaluation.Score1,0)
                                from(
                                    select ServiceRank1.*,1 as IsRank from(
                                        select ServiceRankCategory.[Rank],ServiceID,ServiceRank.Price from 
                                            ServiceRankCategory
                                            left join ServiceRank on ServiceRank.ServiceRankCategoryID = ServiceRankCategory.ServiceRankCategoryID
                                        where
                                            ServiceRank.State = 1
                                            and ServiceRank.StartTime <= getdate()
                                            and ServiceRank.EndTime >= getdate()	
                                        group by ServiceRankCategory.[Rank],ServiceID,ServiceRank.Price
                                    )ServiceRank1 right join (
                                        select ServiceRankCategory.[Rank],Max(ServiceRank.Price) as MaxPrice from 
                                            ServiceRankCategory
                                            left join ServiceRank on ServiceRank.ServiceRankCategoryID = ServiceRankCategory.ServiceRankCategoryID
                                        where
                                            ServiceRank.State = 1
                                            and ServiceRank.StartTime <= getdate()
                                            and ServiceRank.EndTime >= getdate()	
                                        group by ServiceRankCategory.[Rank]
                                    )ServiceRank2 on ServiceRank1.Rank = ServiceRank2.Rank and ServiceRank1.Price = ServiceRank2.MaxPrice
                                )ServiceRank3 right join [Service] on [Service].ServiceID = ServiceRank3.ServiceID
                                    left join [User] on [User].UserID = Service.UserID
                                    left join ServiceCategory on  ServiceCategory.CategoryID= Service.CategoryID
	                                left join (
		                                select 
		                                isNULL(Evaluation5.ServiceID,isnull(Evaluation3.ServiceID,Evaluation1.ServiceID)) as ServiceID,
		                                isnull(Evaluation5.Score5,0) as Score5,
		                                isnull(Evaluation3.Score3,0) as Score3,
		                                isnull(Evaluation1.Score1,0) as Score1		
	                                from (
		                                select 	
			                                ServiceID,
			                                count(*) as Score5 
		                                from 
			                                ServiceEvaluation
		                                where 		
			                                Score = 5
		                                group by ServiceID
	                                )Evaluation5
	                                full outer join (
		                                select 
			                                ServiceID,	
			                                count(*) as Score3 
		                                from 
			                                ServiceEvaluation
		                                where 		
			                                Score = 3
		                                group by ServiceID
	                                )Evaluation3 on Evaluation5.ServiceID = Evaluation3.ServiceID
	                                full outer join (
		                                select 
			                                ServiceID,	
			                                count(*) as Score1 
		                                from 
			                                ServiceEvaluation
		                                where 		
			                                Score = 1
		                                group by ServiceID
	                                )Evaluation1 on isnull(Evaluation5.ServiceID,Evaluation3.ServiceID) = Evaluation1.ServiceID
                                )Evaluation on Evaluation.ServiceID = [Service].ServiceID
                                {0}
                                order by IsRank desc,Rank asc,[Service].CreateTime desc";
            // Arguments fill {0} then {1}. With whereClause "Service.CategoryID=3" and count 10,
            // the query becomes "select top 10 [Service].* ... where Service.CategoryID=3 order by
            // ...". A null or empty whereClause drops the WHERE keyword entirely. The fragment is
            // inserted as raw SQL after all joins, so it may refer to any joined alias, such as
            // ServiceCategory or Evaluation.
            sql = string.Format(sql,
                (string.IsNullOrEmpty(whereClause) ? string.Empty : " where " + whereClause),
                (count != null ? " top " + count.Value.ToString() : string.Empty)
            );

            DataSet services = DataRepository.Provider.ExecuteDataSet(CommandType.Text, sql);
            // When no result table is produced, an empty DataTable is returned instead of null, so
            // callers can read Rows without a null check.
            if (services.Tables.Count > 0)
            {
                return services.Tables[0];
            }

            return new DataTable();
        }

        /// <summary>
        /// 呼叫服务
        /// </summary>
        /// <param name="userId">会员ID</param>
        /// <param name="phoneNumber">会员电话号码</param>
        /// <param name="serviceId">服务ID</param>
        /// <param name="price">价格</param>
        /// <param name="remark">备注</param>
        public static ResultData CallService(int userId, string phoneNumber, int serviceId, decimal price, string remark)
        {
            // The record takes the price passed in by the caller, not the service's own price, and
            // sets no phone numbers or start time.
            CallHistory history = new CallHistory();
            history.UserID = userId;
            history.ServiceID = serviceId;
            history.Price = price;
            history.Remark = remark;
            // The call starts only after the insert succeeds, because history.PKID is read
            // afterwards to build the call identifier.
            if (DataRepository.CallHistoryProvider.Insert(history))
            {
                // The identifier is the current time as yyyyMMddHHmmss followed by PKID passed
                // through StringUtils.FillNumber with width argument 10. The CallSystem result is
                // passed straight back to the caller.
                return CallSystem.Call(userId, serviceId, CallType.Web, DateTime.Now.ToString("yyyyMMddHHmmss") + StringUtils.FillNumber(history.PKID, 10), phoneNumber);
            }
            return new ResultData(false, "呼叫失败");
        }

        /// <summary>
        /// 获取服务排名分类
        /// </summary>
        /// <param name="whereClause">查询条件</param>
        public static DataTable GetServiceRankCategory(string whereClause)
        {
            // The inner query groups all ServiceRank rows by category, whatever their state or
            // dates. It takes the largest ServiceID, the largest Price and the row count. The
            // right join keeps categories that have no bids at all. For those, MaxPrice falls back
            // to the category's own starting Price and RankCount becomes 0. UserName comes from
            // the service with the largest ServiceID in the category, which need not be the
            // service that bid MaxPrice.
            string sql = @"select ServiceRank.ServiceId,
		                        ServiceRank.RankCategoryID,
		                        isnull(ServiceRank.MaxPrice,ServiceRankCategory.Price) as MaxPrice,
		                        isnull(ServiceRank.RankCount,0) as RankCount,
		                        ServiceRankCategory.*,[User].UserName from (
		                                select max(ServiceID) as ServiceID,ServiceRankCategoryID as RankCategoryID,max(Price) as MaxPrice,count(*) as RankCount from ServiceRank group by ServiceRankCategoryID
	                                )ServiceRank right join ServiceRankCategory on ServiceRank.RankCategoryID = ServiceRankCategory.ServiceRankCategoryID
                                left join [Service] on ServiceRank.ServiceID = [Service].ServiceID
                                left join [User] on [User].UserID = [Service].UserID {0}
                                order by ServiceRankCategory.Rank asc,CreateDateTime desc
                                ";
            // Only {0} exists here. An empty whereClause gives the unfiltered list ordered by
            // rank, then newest category first.
            sql = string.Format(sql, (string.IsNullOrEmpty(whereClause) ? string.Empty : " where " + whereClause));
            DataSet services = DataRepository.Provider.ExecuteDataSet(CommandType.Text, sql);
            if (services.Tables.Count > 0)
            {
                return services.Tables[0];
            }
            return new DataTable();
        }

        public static ServiceRankCategory GetServiceRanCategoryByCategoryID(int categoryId, out decimal maxPrice,out int rankCount)
        {
            // The filter qualifies the column with the table name, because ServiceRankCategoryID
            // would be ambiguous among the joined sources.
            DataTable dt = GetServiceRankCategory(string.Format("ServiceRankCategory.ServiceRankCategoryID={0}", categoryId.ToString()));
            if (dt.Rows.Count > 0)
            {
                // Only the first row is read. A category ID matches at most one
                // ServiceRankCategory row, and the grouped subquery adds at most one row per
                // category.
                DataRow dr = dt.Rows[0];
                ServiceRankCategory category = new ServiceRankCategory();
                // Every column is read by turning it into a string and parsing it again. A DBNull
                // in Price, Rank, State or CreateDateTime becomes an empty string and makes the
                // Parse call throw.
                category.ServiceRankCategoryID = int.Parse(dr["ServiceRankCategoryID"].ToString());
                category.CategoryName = dr["CategoryName"].ToString();
                category.Price = decimal.Parse(dr["Price"].ToString());
                category.Rank = int.Parse(dr["Rank"].ToString());
                // bool.Parse accepts the "True"/"False" text that a bit column gives from
                // ToString.
                category.State = bool.Parse(dr["State"].ToString());
                category.Description = dr["Description"].ToString();
                category.CreateDateTime = DateTime.Parse(dr["CreateDateTime"].ToString());
                // The SQL already falls back to the category Price, so MaxPrice is DBNull only
                // when that Price is DBNull as well. This branch repeats the same fallback on the
                // C# side.
                if (dr["MaxPrice"] != DBNull.Value)
                {
                    maxPrice=decimal.Parse(dr["MaxPrice"].ToString());
                }
                else
                {
                    maxPrice = decimal.Parse(dr["Price"].ToString());
                }
                if (dr["RankCount"] != DBNull.Value)
                {
                    rankCount = int.Parse(dr["RankCount"].ToString());
                }
                else
                {
                    rankCount = 0;
                }
                return category;
            }
            // Out parameters must be assigned on every path. A missing category yields null with
            // maxPrice and rankCount both 0.
            maxPrice = 0;
            rankCount = 0;
            return null;
        }

        /// <summary>
        /// 获取服务排名
        /// </summary>
        /// <param name="whereClause">查询条件</param>
        public static DataTable GetServiceRank(string whereClause)
        {
            // Each row is one bid from ServiceRank, enriched with its service title, owner and
            // category. ServiceRank2 adds the highest price and the number of bids in the same
            // category, and ServiceRank3 adds the highest price this service has bid anywhere. The
            // fixed condition CategoryName != '' also drops bids whose category row is missing,
            // because a null name fails the comparison. StartPrice is the category's own price and
            // RankPrice is the bid's price.
            string sql = @"select 
	                    ServiceRank2.MaxPrice,
                        ServiceRank3.RankMaxPrice,
	                    ServiceRank2.RankCount,
	                    [Service].Title,
	                    ServiceRank.Price as RankPrice,                        
	                    ServiceRank.ServiceID,
	                    ServiceRank.StartTime,
	                    ServiceRank.EndTime,
	                    ServiceRank.State as RankState,
	                    ServiceRank.ServiceRankCategoryID,
	                    ServiceRank.ServiceRankID,
	                    ServiceRankCategory.CategoryName,
	                    ServiceRankCategory.Price as StartPrice,
	                    ServiceRankCategory.Rank,
	                    ServiceRankCategory.State,
	                    ServiceRankCategory.Description,
                        ServiceRank.CreateDateTime,
                        [User].UserName,
						[User].UserID
                    from 
	                    ServiceRank 
	                    left join [Service] on ServiceRank.ServiceID = [Service].ServiceID
	                    left join [ServiceRankCategory] on [ServiceRankCategory].ServiceRankCategoryID = ServiceRank.ServiceRankCategoryID
                        left join [User] on [User].UserID = [Service].UserID
	                    left join (
		                    select max(Price) as MaxPrice,count(*) as RankCount,ServiceRankCategoryID from ServiceRank group by ServiceRankCategoryID
	                    )ServiceRank2 on ServiceRank2.ServiceRankCategoryID = [ServiceRankCategory].ServiceRankCategoryID
                        left join (
							select max(Price) as RankMaxPrice,ServiceID from ServiceRank group by ServiceID
						)ServiceRank3 on ServiceRank3.ServiceID = [Service].ServiceID
                    where ServiceRankCategory.CategoryName != '' {0}
                    order by ServiceRank.CreateDateTime desc";
            // The base query already has a WHERE, so an extra filter is joined with " and ". For
            // example, "[Service].UserID=5" gives "where ServiceRankCategory.CategoryName != ''
            // and [Service].UserID=5".
            sql = string.Format(sql, (string.IsNullOrEmpty(whereClause) ? string.Empty : " and " + whereClause));
            DataSet ranks = DataRepository.Provider.ExecuteDataSet(CommandType.Text, sql);
            if (ranks.Tables.Count > 0)
            {
                return ranks.Tables[0];
            }
            return new DataTable();
        }

        /// <summary>
        /// 获取指定会员的排名
        /// </summary>
        /// <param name="userId">会员ID</param>
        public static DataTable GetServiceRank(int userId)
        {
            // The filter matches the owner of the bidding service, so this returns every bid
            // placed on that member's services.
            return GetServiceRank(string.Format("[Service].UserID={0}", userId.ToString()));
        }

        /// <summary>
        /// 增加服务排名
        /// </summary>
        /// <param name="serviceId">服务ID</param>
        /// <param name="serviceRankCategoryId">排名分类ID</param>
        /// <param name="price">排名价格</param>
        /// <param name="userId">会员ID</param>
        public static ResultData AddServiceRank(int serviceId, int serviceRankCategoryId, decimal price, int userId)
        {

            string sql;
            try
            {
                // The batch sums the prepaid payments still in State 1 that are tied, through
                // OrderID, to earlier pending bids (State 0) of this service in this category.
                // Only bids that started on or after the category's StartTime count. If the total
                // is non-zero, it sets those payments to State 0 and adds the total back to the
                // user's Balance, with isnull treating a null balance as 0. For example, two
                // earlier prepaid bids of 30 and 50 refund 80 before the new bid is charged.
                // Placeholders {0}, {1} and {2} are serviceId, serviceRankCategoryId and userId.
                sql = @"  declare @TotalPrice money
                                declare @UserID int
                                set @UserID={2}
                                select @TotalPrice = isnull(sum(PaymentHistory.Amount),0) from 	
	                                ServiceRank 	
	                                left join [ServiceRankCategory] on [ServiceRankCategory].[ServiceRankCategoryID]=ServiceRank.[ServiceRankCategoryID]
	                                right join PaymentHistory on PaymentHistory.OrderID = ServiceRank.ServiceRankID 	
                                where	
	                                ServiceRank.ServiceID = {0}
	                                and [ServiceRank].[ServiceRankCategoryID] = {1}
	                                and [ServiceRank].StartTime >= [ServiceRankCategory].StartTime
	                                and [ServiceRank].State = 0
	                                and [PaymentHistory].State = 1
	                                and [PaymentHistory].IsPrepay = 1
                                print @UserID
                                print @TotalPrice
                                if(@TotalPrice != 0) 
                                begin		
	                                update PaymentHistory set 
		                                PaymentHistory.State=0 
	                                where OrderID in (select 
				                                ServiceRank.ServiceRankID
			                                from 		
				                                ServiceRank 	
				                                left join [ServiceRankCategory] on [ServiceRankCategory].[ServiceRankCategoryID]=ServiceRank.[ServiceRankCategoryID]
			                                where	
				                                ServiceRank.ServiceID = {0}
				                                and [ServiceRank].[ServiceRankCategoryID] = {1}
				                                and [ServiceRank].StartTime >= [ServiceRankCategory].StartTime
				                                and [ServiceRank].State = 0			
		                                )	 
		                                and [PaymentHistory].State = 1
		                                and [PaymentHistory].IsPrepay = 1
	                                update [User] set 
		                                Balance = isnull(Balance,0) + @TotalPrice
	                                where 
		                                [UserID] = @UserID 
                                end";
                sql = string.Format(sql, serviceId.ToString(), serviceRankCategoryId.ToString(), userId.ToString());
                // The print output of the batch is not read. Only an exception changes the outcome
                // here.
                DataRepository.Provider.ExecuteNonQuery(CommandType.Text, sql);
            }
            catch (Exception ex)
            {
                // If the refund batch fails, the method returns the database message and no new
                // bid is inserted.
                return new ResultData(false, ex.Message);
            }
            // The new bid starts pending (State false) with StartTime and EndTime both set to now.
            // Its active window is left for other code to set.
            ServiceRank rank = new ServiceRank();
            rank.ServiceRankCategoryID = serviceRankCategoryId;
            rank.ServiceID = serviceId;
            rank.Price = price;
            rank.StartTime = DateTime.Now;
            rank.EndTime = DateTime.Now;
            rank.State = false;
            rank.CreateDateTime = DateTime.Now;
            // The prepayment is recorded only after the insert, because the new ServiceRankID
            // becomes the payment's order ID. The refund step above matches payments to bids
            // through that same ID.
            if (DataRepository.ServiceRankProvider.Insert(rank))
            {
                // The payment is flagged as a prepay, so a later AddServiceRank for the same
                // service and category can find it and refund it.
                return UserSystem.Payment(PaymentType.ServiceRank, userId, price, true, "竞价排名预付款", rank.ServiceRankID.ToString());
            }
            return new ResultData(false, "竞价排名失败，请重试");
        }

        /// <summary>
        /// Unlike CallService, the price and both phone numbers come from the stored service. A
        /// second service number is appended after a comma when present.
        /// </summary>
        public static ResultData Call(int userId, int serviceId, string phoneNumber)
        {
            // This branch has no null check, so every later property read assumes the service
            // exists.
            Service service = DataRepository.ServiceProvider.GetByServiceID(serviceId);
            CallHistory history = new CallHistory();
            history.UserID = userId;
            history.ServiceID = serviceId;
            history.Price = service.Price;
            history.UserPhoneNumber = phoneNumber;
            history.ServicePhoneNumber = service.PhoneNumber + (string.IsNullOrEmpty(service.PhoneNumber2) ? string.Empty : "," + service.PhoneNumber2);
            history.StartTime = DateTime.Now;
            history.CreateTime = DateTime.Now;
            // The branch depends on the configured name compared case-insensitively with "web800".
            // That path places a callback through Web800 and inserts the history only after the
            // call is accepted. Any other name inserts first and uses CallSystem, as CallService
            // does.
            if (Settings.Default.Name.ToLower() == "web800")
            {
                ResultData ret = new ResultData();
                // GetIUser reports success through ret. The caller's User row is loaded before
                // that result is checked.
                IUser callUser = UserSystem.GetIUser(service.UserID, out ret);
                User user = DataRepository.UserProvider.GetByUserID(userId);
                if (ret.IsSuccess)
                {
                    // The caller's balance sets the time limit: whole units of the service price,
                    // times 60. For example, a balance of 100 and a price of 3 give floor(33.33) =
                    // 33, so 33 * 60 = 1980. Any result above 9999 is capped, which happens once
                    // the balance covers 167 or more whole units.
                    int time = Convert.ToInt32(Math.Floor(user.Balance / service.Price)) * 60;
                    if (time > 9999)
                    {
                        time = 9999;
                    }
                    // The FillNumber output is followed by the fixed digits "010", and the whole
                    // text is converted to an int for the Web800 call.
                    string timelimit = StringUtils.FillNumber(time, 4) + "010";
                    ret = Web800.AgentCreate800TPhoneCallBack(callUser.IUserID, phoneNumber, history.ServicePhoneNumber, 0, Convert.ToInt32(timelimit));
                    if (ret.IsSuccess)
                    {
                        // The sequence number from Web800 is stored so that ProcessCallHistory can
                        // later ask Web800 about this exact call.
                        history.SequenceNumber = ret.ReturnValue.ToString();
                        history.Status = (byte)CallStatus.CallingByServiceSide;
                        if (DataRepository.CallHistoryProvider.Insert(history))
                        {
                            return new ResultData();
                        }
                        return new ResultData(false, "呼叫失败，发生了系统错误!");
                    }
                    // A failed callback returns Web800's own result, and no history row is
                    // written.
                    return ret;
                }
                return ret;
            }
            else if (DataRepository.CallHistoryProvider.Insert(history))
            {
                // This is the same identifier scheme as CallService: a 14-digit timestamp followed
                // by the FillNumber form of the new PKID.
                return CallSystem.Call(userId, serviceId, CallType.Web, DateTime.Now.ToString("yyyyMMddHHmmss") + StringUtils.FillNumber(history.PKID, 10), phoneNumber);
            }
            return new ResultData(false, "呼叫失败，发生了系统错误!");
        }

        public static ResultData Evaluate(int serviceId, int? userId, byte score, string reason)
        {
            ServiceEvaluation evaluation = new ServiceEvaluation();
            // The key is generated here rather than by the insert. A null userId is stored as is.
            evaluation.PKID = Guid.NewGuid();
            evaluation.UserID = userId;
            evaluation.ServiceID = serviceId;
            // Any byte score is stored. Only scores of 5, 3 and 1 are counted by GetServices and
            // GetServiceEvalutation.
            evaluation.Score = score;
            evaluation.Reason = reason;
            evaluation.CreateTime = DateTime.Now;
            if (DataRepository.ServiceEvaluationProvider.Insert(evaluation))
            {
                return new ResultData();
            }
            return new ResultData(false, "评价失败");
        }

        public static void GetServiceEvalutation(int serviceId, out int score5, out int score3, out int score1)
        {
            // Each of the three subqueries counts one score value per service, and full outer
            // joins merge them. A service with, say, only score-1 evaluations still gets a row,
            // because ServiceID falls back through the isnull chain and the missing counts become
            // 0. The outer WHERE then keeps only the requested service.
            string sql = string.Format(@"select * from (
	                                            select 
		                                            isNULL(Evaluation5.ServiceID,isnull(Evaluation3.ServiceID,Evaluation1.ServiceID)) as ServiceID,
		                                            isnull(Evaluation5.Score5,0) as Score5,
		                                            isnull(Evaluation3.Score3,0) as Score3,
		                                            isnull(Evaluation1.Score1,0) as Score1 
	                                            from (
		                                            select 	
			                                            ServiceID,
			                                            count(*) as Score5 
		                                            from 
			                                            ServiceEvaluation
		                                            where 		
			                                            Score = 5
		                                            group by ServiceID
	                                            )Evaluation5
	                                            full outer join (
		                                            select 
			                                            ServiceID,	
			                                            count(*) as Score3 
		                                            from 
			                                            ServiceEvaluation
		                                            where 		
			                                            Score = 3
		                                            group by ServiceID
	                                            )Evaluation3 on Evaluation5.ServiceID = Evaluation3.ServiceID
	                                            full outer join (
		                                            select 
			                                            ServiceID,	
			                                            count(*) as Score1 
		                                            from 
			                                            ServiceEvaluation
		                                            where 		
			                                            Score = 1
		                                            group by ServiceID
	                                            )Evaluation1 on isnull(Evaluation5.ServiceID,Evaluation3.ServiceID) = Evaluation1.ServiceID
                                            )Evaluation
                                            where 
	                                            ServiceID = {0}", serviceId.ToString());
            DataSet ds = DataRepository.Provider.ExecuteDataSet(CommandType.Text, sql);
            int s5, s3, s1;
            // All three counts start at 0, so a service without evaluations reports 0, 0, 0
            // instead of leaving the out values unset.
            s5 = s3 = s1 = 0;
            // The grouped query yields at most one row per service, so only the first row is read.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr = ds.Tables[0].Rows[0];
                s5 = int.Parse(dr["Score5"].ToString());
                s3 = int.Parse(dr["Score3"].ToString());
                s1 = int.Parse(dr["Score1"].ToString());
            }
            score5 = s5;
            score3 = s3;
            score1 = s1;
        }

        /// <summary>
        /// 处理服务呼叫历史
        /// </summary>
        public static ResultData ProcessCallHistory()
        {
            int count;
            ResultData result = new ResultData();
            // Records with Status 1 are fetched newest first and each one is polled once per run.
            // The first part of the loop runs without checks, so a missing service, user or IUser
            // stops the run with an exception.
            TList<CallHistory> callHistories = DataRepository.CallHistoryProvider.GetPaged("Status=1", "CreateTime desc", 0, int.MaxValue, out count);
            foreach (CallHistory history in callHistories)
            {
                Service service = DataRepository.ServiceProvider.GetByServiceID(history.ServiceID);
                User userHistory = DataRepository.UserProvider.GetByUserID(history.UserID);
                IUser callUser = UserSystem.GetIUser(service.UserID, out result);
                // This overwrites the result that GetIUser just set. The query uses the IUserID of
                // the service owner and the stored sequence number.
                result = Web800.AgentQuery800CallBack(callUser.IUserID, history.SequenceNumber);
                if (result.IsSuccess)
                {
                    // The reply is a comma-separated record. By position, field 5 is the start
                    // time, 6 the duration in seconds, 7 the status, 8 the cause and 9 a cost that
                    // is divided by 100. A status is always stored back on the record, but billing
                    // happens only when the status equals CallStatus.Talking.
                    string[] callInfo = result.ReturnValue.ToString().Split(new string[] { "," }, StringSplitOptions.None);
                    byte status = byte.Parse(callInfo[7]);
                    if (status == (byte)CallStatus.Talking)
                    {
                        history.StartTime = DateTime.Parse(callInfo[5]);
                        history.EndTime = history.StartTime.AddSeconds(int.Parse(callInfo[6]));
                        TimeSpan time = history.EndTime.Value - history.StartTime;
                        // Minutes are rounded up. For example, 125 seconds is 2.08 minutes, which
                        // bills as 3.
                        decimal minute = (decimal)Math.Ceiling(time.TotalMinutes);
                        decimal userPrice = minute * service.Price;
                        // The base cost is the configured per-minute price, raised to the reported
                        // cost if that is higher. With 3 minutes at 0.5 and a field-9 value of
                        // 200, the cost is 2.00, so basicPrice becomes 2.
                        decimal basicPrice = minute * Settings.Default.BasicPrice;
                        decimal cost = decimal.Parse(callInfo[9]) / 100;
                        if (basicPrice < cost)
                        {
                            basicPrice = cost;
                        }
                        PaymentHistory userDeductPayment = new PaymentHistory();
                        userDeductPayment.PaymentID = Guid.NewGuid();
                        userDeductPayment.OrderID = history.PKID.ToString();
                        userDeductPayment.PaymentType = (byte)PaymentType.Service;
                        userDeductPayment.PaymentTime = DateTime.Now;
                        userDeductPayment.PaymentCurrency = (byte)CurrencyType.CNY;
                        userDeductPayment.UserID = history.UserID;
                        userDeductPayment.Amount = userPrice;
                        // The balance is reduced in memory first, so the payment row records the
                        // balance after the charge. The User row is saved only if the payment
                        // insert succeeds.
                        userHistory.Balance = userHistory.Balance - userDeductPayment.Amount;
                        userDeductPayment.Balance = userHistory.Balance;
                        userDeductPayment.Remark = string.Format("呼叫{0}{1}分钟", service.Title, Convert.ToInt32(minute));
                        userDeductPayment.IsPrepay = false;
                        userDeductPayment.State = true;
                        userDeductPayment.CreateTime = DateTime.Now;
                        if (DataRepository.PaymentHistoryProvider.Insert(userDeductPayment))
                        {
                            DataRepository.UserProvider.Update(userHistory);
                            User ownUser = DataRepository.UserProvider.GetByUserID(service.UserID);
                            ChargeHistory ownCharge = new ChargeHistory();
                            ownCharge.PKID = Guid.NewGuid();
                            ownCharge.UserID = ownUser.UserID;
                            ownCharge.ServiceID = service.ServiceID;
                            ownCharge.ChargeMode = (byte)ChargeModeType.Deduct;
                            ownCharge.ChargeType = (byte)ChargeType.Service;
                            ownCharge.ChargeCurrency = (byte)CurrencyType.CNY;
                            // The owner's share is what remains after the base cost, times their
                            // Proportion. For example, a charge of 6, basicPrice 2 and Proportion
                            // 0.7 give (6 - 2) * 0.7 = 2.8. A null Proportion throws at .Value.
                            ownCharge.Amount = (userDeductPayment.Amount - basicPrice) * (decimal)ownUser.Proportion.Value;
                            ownUser.Balance = ownUser.Balance + ownCharge.Amount;
                            ownCharge.Balance = ownUser.Balance;
                            ownCharge.State = (byte)ChargeStatus.Success;
                            ownCharge.Message = "呼叫服务分账收入";
                            ownCharge.ChargeDateTime = DateTime.Now;
                            // Each step runs only if the previous insert succeeded. The owner is
                            // credited only after the payment is recorded, and the system share
                            // only after the owner's charge is recorded. Each insert and update is
                            // a separate call.
                            if (DataRepository.ChargeHistoryProvider.Insert(ownCharge))
                            {
                                DataRepository.UserProvider.Update(ownUser);

                                User systemUser = DataRepository.UserProvider.GetByUserID(Settings.Default.SystemUserID);
                                ChargeHistory systemCharge = new ChargeHistory();
                                systemCharge.PKID = Guid.NewGuid();
                                systemCharge.UserID = systemUser.UserID;
                                systemCharge.ServiceID = service.ServiceID;
                                systemCharge.ChargeMode = (byte)ChargeModeType.Deduct;
                                systemCharge.ChargeType = (byte)ChargeType.Service;
                                systemCharge.ChargeCurrency = (byte)CurrencyType.CNY;
                                // The system user gets what is left after the owner's share and
                                // the base cost. Continuing the example, 6 - 2.8 - 2 = 1.2, so the
                                // three parts add up to the amount charged.
                                systemCharge.Amount = userDeductPayment.Amount - ownCharge.Amount - basicPrice;
                                systemUser.Balance = systemUser.Balance + systemCharge.Amount;
                                systemCharge.Balance = systemUser.Balance;
                                systemCharge.State = (byte)ChargeStatus.Success;
                                systemCharge.Message = "呼叫服务系统分账收入";
                                systemCharge.ChargeDateTime = DateTime.Now;
                                if (DataRepository.ChargeHistoryProvider.Insert(systemCharge))
                                {
                                    DataRepository.UserProvider.Update(systemUser);
                                }
                            }
                        }
                    }
                    // Calls that are not in the Talking state still take the reported status and
                    // cause, which moves them out of the Status 1 set polled next time, if the new
                    // status differs.
                    history.Status = status;
                    history.Cause = callInfo[8];
                }
                else
                {
                    // When the Web800 query fails, the record is marked Failed and is not polled
                    // again.
                    history.Status = (byte)CallStatus.Failed;
                }
                DataRepository.CallHistoryProvider.Update(history);
            }
            // Per-record results are dropped. The caller gets a success with the number of records
            // polled, whether or not each one was billed.
            result = new ResultData();
            result.ReturnValue = callHistories.Count;
            return result;
        }

        public static DataTable GetCallHistory(int userId)
        {
            // The {0} placeholder is used twice, so both conditions use the same userId. The
            // result includes calls made to the member's services and calls the member placed.
            return GetCallHistory(string.Format("CallHistory.ServiceID in (select ServiceID from [Service] where UserID={0}) or CallHistory.UserID={0}", userId));
        }

        /// <summary>
        /// 获取指定条件的呼叫记录
        /// </summary>
        /// <param name="whereClause">查询条件</param>
        public static DataTable GetCallHistory(string whereClause)
        {
            // UserName is the caller's name, from CallHistory.UserID, and not the service owner's.
            // Title comes from the called service.
            string sql = @" select 
	                                    CallHistory.*,
	                                    [User].UserName,
	                                    Service.Title
                                    from 
	                                    CallHistory 
	                                    left join [User] on [User].UserID = CallHistory.UserID
	                                    left join [Service] on Service.ServiceID = CallHistory.ServiceID
                                    {0}
                                    order by CallHistory.createTime desc";
            // A null or empty whereClause lists every call record, newest first.
            sql = string.Format(sql, (string.IsNullOrEmpty(whereClause) ? string.Empty : " where " + whereClause));
            DataSet services = DataRepository.Provider.ExecuteDataSet(CommandType.Text, sql);
            // A null DataSet and a DataSet with no tables both give an empty DataTable here.
            if (services != null && services.Tables.Count > 0)
            {
                return services.Tables[0];
            }

            return new DataTable();
        }
    }
}
