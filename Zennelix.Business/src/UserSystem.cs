/*
 * Provides user-account operations as static methods over DataRepository providers: registration
 * with an emailed activation link, sign-in, lookups, online charging through an external payment
 * gateway, balance deductions, allocation of IUser records, profile-completeness checks and a
 * merged funds ledger. Registration and sign-in both pass the password through Security.Encrypt
 * with MD5, so stored and compared values stay in the same form. Several string values placed
 * inside SQL literals first go through EscapeSql, while whereClause arguments are inserted
 * verbatim. Outcomes travel in ResultData, either returned or through out parameters, and GetIUser
 * relies on GetIUserID leaving an IUser PKID in result.ReturnValue.
 */
using System;
using System.Common;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Data.SqlClient;
using System.Data.Common;
using Zennelix.Entities;
using Zennelix.Data;
using System.Security.Cryptography;
using System.Web.SessionState;
using System.Data.SqlTypes;

namespace Zennelix.Business
{
    /// <summary>
    /// Holds no instance state; every member is static and talks to the database through
    /// DataRepository, so callers need no construction or call order beyond what GetIUser and
    /// GetIUserID share.
    /// </summary>
    public class UserSystem 
    {
        #region User实体
        #region CreateUser
        /// <summary>
        /// Creates the user.
        /// </summary>
        /// <param name="userName">Name of the user.</param>
        /// <param name="password">The password.</param>
        /// <param name="question">The question.</param>
        /// <param name="answer">The answer.</param>
        /// <param name="gender">if set to <c>true</c> [gender].</param>
        /// <param name="email">The email.</param>
        /// <returns></returns>
        public static ResultData CreateUser(string userName, string password, string question, string answer, bool gender, string email)
        {
            // Starts as a default ResultData that later steps overwrite field by field or replace
            // outright.
            ResultData result= new ResultData();
            // Loads every user just to count them; with 10 rows already present the next call is
            // refused before the name check runs.
            TList<User> list = DataRepository.UserProvider.GetAll();
            if (list.Count >= 10)
            {
                return new ResultData(false, "已达到用户上限");
            }
            // Exists escapes quotes, so a name such as O'Brien is compared literally rather than
            // breaking the query.
            if (Exists(userName))
            {
                result = new ResultData(false, "用户名" + userName + "已存在!");
                return result;
            }

            User ue = new User();
            // Looked up before the entity is filled; a null result leaves UserType and Proportion
            // at their entity defaults.
            UserType defaultType = GetDefaultUserType();
            ue.UserName = userName;
            // The hashed form is what SignIn later recomputes and matches against, so both must
            // keep using the same method.
            ue.Password = Security.Encrypt(Security.Method.MD5, password);
            ue.SecurityQuestion = question;
            ue.SecurityAnswer = answer;
            ue.Gender = gender;
            ue.Email = email;
            ue.CreateDatetime = DateTime.Now;
            ue.LastLoginDateTime = DateTime.Now;
            ue.LastUpdatedTime = DateTime.Now;
            // Format N gives 32 hex digits without hyphens, which becomes the value half of the
            // activation query string.
            ue.SecurityCode = Guid.NewGuid().ToString("N");
            // New accounts start inactive; SignIn refuses them until Authentication is set, which
            // the activation page is expected to do.
            ue.SecurityCodeValid = false;
            ue.Authentication = false;
            if (defaultType != null)
            {
                ue.UserType = defaultType.UserTypeID;
                ue.Proportion = defaultType.Proportion;
            }
            // Covers both the insert and the mail step, so an exception from either ends up as a
            // failed result carrying the exception text.
            try
            {
                // Insert reports success as a bool; only on true is the activation mail built.
                result.IsSuccess = DataRepository.UserProvider.Insert(ue);
                if (!result.IsSuccess)
                {
                    result.Message = "用户创建失败!";
                }
                else
                {
                    Security security = new Security();
                    // The encrypted user name is used as the query key and the security code as
                    // its value, and ConvertUrl turns the app-relative path into the link placed
                    // in the mail.
                    string url = UrlUtils.ConvertUrl(string.Format("~/activation.aspx?{0}={1}", security.EncryptQueryString(ue.UserName), ue.SecurityCode));
                    // The same url fills both the href ({1}) and the visible link text ({2}), and
                    // {0} greets the user by name.
                    string body = string.Format(
                        @"<p>亲爱的{0}:</p>
                                   <p style=""text-indent:20px"">您已经注册成功,请点击下面的链接激活您的账号。</p>               
                                   <p style=""text-indent:20px""><a href=""{1}"" target=""_blank"">{2}</a></p>  
                                   <p style=""text-align:right"">分账式声讯平台</p>                                  
            ", ue.UserName, url, url);
                    // Replaces the whole result with the mail outcome, so a mail failure is
                    // reported as failure even though the user row was already inserted.
                    result = MailUtils.SendMail("感谢您注册分账式声讯平台", body, ue.Email);
                }

            }
            catch (Exception e)
            {
                // Keeps the earlier result object and overwrites only its flag and message with
                // the exception text.
                result.IsSuccess = false;
                result.Message = e.Message;
            }
            return result;
        }
        #endregion

        #region GetUserByUserName
        /// <summary>
        /// Gets the user by name of the user.
        /// </summary>
        /// <param name="userName">Name of the user.</param>
        /// <returns></returns>
        public static User GetUserByUserName(string userName)
        {
            // Returns the first user the provider's filter matches, or null when none does.
            TList<User> list = DataRepository.UserProvider.Find("UserName=" + userName);
            if (list.Count == 0)
            {
                return null;
            }
            return list[0];
        }
        #endregion

        #region Exists
        /// <summary>
        /// Exists the specified name of the user.
        /// </summary>
        /// <param name="userName">Name of the user.</param>
        /// <returns></returns>
        public static bool Exists(string userName)
        {
            // The T-SQL if exists wrapper makes the scalar 1 or 0, so no count of rows is fetched.
            object result = DataRepository.Provider.ExecuteScalar(CommandType.Text, string.Format("if exists(select * from [User] where [UserName]='{0}') select 1 else select 0", EscapeSql(userName)));
            // Relies on ExecuteScalar returning an object; the scalar is compared as text so an
            // int 1 and a string "1" both count as present.
            return result.ToString() == "1";
        }
        #endregion

        #region EscapeSql
        /// <summary>
        /// Escapes a value for use inside a quoted SQL literal.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so the value stays inside a quoted T-SQL literal, for
            // example a'b becomes a''b; null passes through unchanged.
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion

        #region GetUserTypeByParentID
        /// <summary>
        /// Gets the type of the user by parent ID.
        /// </summary>
        /// <param name="parentId">The parent id.</param>
        /// <returns></returns>
        public static TList<UserType> GetUserTypeByParentID(int parentId)
        {
            // Returns every UserType row whose ParentId equals the given id, possibly an empty
            // list.
            return DataRepository.UserTypeProvider.Find(string.Format("ParentId={0}", parentId));
        }
        #endregion

        #region GetUser
        /// <summary>
        /// Gets the user.
        /// </summary>
        /// <param name="whereClause">The where clause.</param>
        /// <returns></returns>
        public static DataTable GetUser(string whereClause)
        {
            // The left joins keep users that have no type or no IUser row, and a user with several
            // IUser rows appears once per row; {0} takes the caller's text verbatim, so it must
            // include its own where keyword.
            string sql = @"  select 
                                    [User].*,
                                    UserType.ParentID,
                                    UserType.TypeName,
                                    UserType.Proportion,
	                                IUser.IUserID
                                from
                                    [User]
                                    left join UserType on [User].UserType = UserType.UserTypeID
	                                left join IUser on IUser.UserID = [User].UserID
	                                left join SystemSettings on SystemSettings.PKID = IUser.SystemSettingID
                                {0}
                                order by [User].CreateDateTime desc
            ";
            // A null or empty clause leaves the query unfiltered but still ordered by newest
            // account first.
            sql = string.Format(sql, string.IsNullOrEmpty(whereClause) ? string.Empty : whereClause);
            DataSet ds = DataRepository.Provider.ExecuteDataSet(CommandType.Text, sql);
            // Falls back to an empty DataTable so callers never receive null.
            if (ds != null && ds.Tables.Count > 0)
            {
                return ds.Tables[0];
            }
            else
            {
                return new DataTable();
            }
        }
        #endregion

        #region GetDefaultUserType
        /// <summary>
        /// Gets the default type of the user.
        /// </summary>
        /// <returns></returns>
        public static UserType GetDefaultUserType()
        {
            int count = 0;
            // Page 0 with size 1 under ascending Proportion returns only the type with the lowest
            // Proportion, which CreateUser applies to new accounts.
            TList<UserType> list = DataRepository.UserTypeProvider.GetPaged(string.Empty, "Proportion asc", 0, 1, out count);
            if (list.Count > 0)
            {
                return list[0];
            }
            return null;
        }
        #endregion

        #region SignIn
        /// <summary>
        /// Signs the in.
        /// </summary>
        /// <param name="userName">Name of the user.</param>
        /// <param name="password">The password.</param>
        /// <returns></returns>
        public static ResultData SignIn(string userName, string password)
        {
            // Matches name and hashed password in one query; both values are escaped before being
            // quoted, and any mismatch yields one combined wrong name or password message.
            TList<User> list = DataRepository.UserProvider.Find(string.Format("UserName='{0}' AND Password='{1}'", EscapeSql(userName), EscapeSql(Security.Encrypt(Security.Method.MD5, password))));
            if (list.Count == 0)
            {
                return new ResultData(false, "用户名或密码错误");
            }
            ResultData result = new ResultData();
            User user = list[0];
            // Checks run in a fixed order, so an account that is both inactive and locked reports
            // inactive.
            if (!user.Authentication)
            {
                return new ResultData(false, "账户未激活");
            }
            if (!user.Enabled)
            {
                return new ResultData(false, "账户被锁定");
            }
            // On success the User entity itself is handed back in ReturnValue for the caller to
            // keep.
            result.IsSuccess = true;
            result.ReturnValue = user;
            return result;
        }
        #endregion

        #region Charge
        /// <summary>
        /// Charges the specified user id.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <param name="serviceId">The service id.</param>
        /// <param name="chargeType">Type of the charge.</param>
        /// <param name="amount">The amount.</param>
        /// <param name="returnUrl">The return URL.</param>
        /// <returns></returns>
        public static ResultData Charge(int userId, int serviceId, ChargeType chargeType, decimal amount, string returnUrl)
        {
            // The user is read only to copy its current balance into the history row; a missing
            // user would fail on the Balance read below.
            User user = DataRepository.UserProvider.GetByUserID(userId);
            ChargeHistory history = new ChargeHistory();
            history.PKID = Guid.NewGuid();
            history.ServiceID = serviceId;
            history.UserID = userId;
            history.ChargeMode = (byte)ChargeMode.WEB;
            history.ChargeType = (byte)chargeType;
            history.ChargeCurrency = (byte)CurrencyType.CNY;
            history.Amount = amount;
            history.State = (byte)ChargeState.PROCESSED;
            // Records the balance as it stands before the gateway payment; this method does not
            // change the user's balance.
            history.Balance = user.Balance;
            history.ChargeDateTime = DateTime.Now;
            // The gateway script is only emitted after the history row exists, so its PKID can be
            // embedded in the order id.
            if (DataRepository.ChargeHistoryProvider.Insert(history))
            {
                string script = @"
                    var url = '{5}';
                    var data = 'v_mid={0}&v_oid={1}&v_amount={2}&v_moneytype=CNY&v_url={3}&v_md5info={4}';            
                    System.PostData(url,data,'post','_self');
                ";
                // Invariant two-decimal formatting, for example 12.5 becomes 12.50, keeps a dot
                // separator whatever the server culture.
                string v_amount = amount.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
                // Builds the order id as date, merchant id and the history PKID without hyphens,
                // joined by dashes, which ties the gateway callback back to this row.
                string v_oid = string.Format("{0}-{1}-{2}", DateTime.Now.ToString("yyyyMMdd"), "YOUR_MERCHANT_ID", history.PKID.ToString("N"));
                string v_moneytype = "CNY";
                // The caller's returnUrl is appended as the query string of ChargeResult.ashx,
                // which becomes the gateway's return address.
                string v_url = UrlUtils.ConvertUrl("~/Pages/ChargeResult.ashx?" + returnUrl);
                // The signature is the MD5 of amount, currency, order id, merchant id, return URL
                // and key concatenated in that order, placed as argument {4}; the gateway address
                // comes from the PayGateUrl app setting as {5}.
                script = string.Format(script, "YOUR_MERCHANT_ID", v_oid, v_amount, v_url, FormsAuthentication.HashPasswordForStoringInConfigFile(string.Format("{0}{1}{2}{3}{4}{5}", v_amount, v_moneytype, v_oid, "YOUR_MERCHANT_ID", v_url, "YOUR_MD5_KEY"), "MD5").ToString(), System.Configuration.ConfigurationManager.AppSettings["PayGateUrl"]);
                // Requires the current request to be served by a Page; any other handler makes
                // this cast throw.
                Page page = (Page)HttpContext.Current.CurrentHandler;
                // Wraps the script in System.Event.PageLoad so the form post to the gateway runs
                // once the page has loaded, targeting the same window.
                page.ClientScript.RegisterStartupScript(page.GetType(), "__ChargeScript__", "System.Event.PageLoad(function(){" + script + "});", true);
                ResultData result = new ResultData();
                // Returns the history row so the caller can keep the PKID that the gateway will
                // echo back.
                result.ReturnValue = history;
                return result;
            }
            return new ResultData(false, "充值失败");
        }
        #endregion

        #region Payment
        /// <summary>
        /// Payments the specified user id.
        /// </summary>
        /// <param name="paymentType">Type of the payment.</param>
        /// <param name="userId">The user id.</param>
        /// <param name="amount">The amount.</param>
        /// <param name="isPrepay">if set to <c>true</c> [is prepay].</param>
        /// <param name="remark">The remark.</param>
        /// <param name="orderId">The order id.</param>
        /// <returns></returns>
        public static ResultData Payment(PaymentType paymentType, int userId, decimal amount, bool isPrepay, string remark, string orderId)
        {
            // The user must exist, since its balance is reduced directly below.
            User user = DataRepository.UserProvider.GetByUserID(userId);
            PaymentHistory history = new PaymentHistory();
            history.PaymentID = Guid.NewGuid();
            history.PaymentCurrency = (byte)CurrencyType.CNY;
            history.Amount = amount;
            history.UserID = userId;
            // Deducted in memory before insert; for example a balance of 100 and an amount of 30
            // records 70 on the history row.
            user.Balance -= amount;
            history.Balance = user.Balance;
            history.Remark = remark;
            history.PaymentTime = DateTime.Now;
            history.IsPrepay = isPrepay;
            history.State = true;
            history.CreateTime = DateTime.Now;
            history.OrderID = orderId;
            // The user row is updated only after the history insert succeeds; if the insert fails
            // the in-memory deduction is never saved.
            if (DataRepository.PaymentHistoryProvider.Insert(history))
            {
                // The return value of Update is not checked, so success is reported once the
                // history row is in.
                DataRepository.UserProvider.Update(user);
                ResultData result= new ResultData(true,"支付成功");
                result.ReturnValue = history;
                return result;
            }
            else
            {
                return new ResultData(false, "支付失败");
            }
        }
        #endregion

        #region GetPaymentHistoryByOrderId
        /// <summary>
        /// Gets the payment history by order id.
        /// </summary>
        /// <param name="orderId">The order id.</param>
        /// <returns></returns>
        public static PaymentHistory GetPaymentHistoryByOrderId(string orderId)
        {
            int count = 0;
            // Fetches at most one payment whose OrderID equals the escaped value, returning null
            // when none matches.
            TList<PaymentHistory> list = DataRepository.PaymentHistoryProvider.GetPaged(string.Format("OrderID='{0}'", EscapeSql(orderId)), string.Empty, 0, 1, out count);
            if (list.Count > 0)
            {
                return list[0];
            }
            return null;
        }
        #endregion
        
        #region GetIUserID
        /// <summary>
        /// Gets the I user ID.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <param name="result">The result.</param>
        /// <returns></returns>
        public static string GetIUserID(int userId, out ResultData result)
        {
            string sql = string.Empty;            
            // NORMAL mode hands out numeric IUser ids from a configured range inside SQL; any
            // other mode uses a string id supplied from here.
            if (Settings.Default.UserMode == SystemUserMode.NORMAL)
            {
                // Finds the default SystemSettings row, reuses the user's existing IUser there if
                // one exists, and otherwise picks a number from StartUserID to EndUserID before
                // inserting or updating; the final select always returns IsSuccess, Message,
                // IUserID and PKID.
                sql =
                    @" declare @StartID bigint
                                    declare @EndID bigint
                                    declare @SettingID uniqueidentifier
                                    declare @IUserID bigint
                                    declare @UserID int
                                    declare @pkid uniqueidentifier
                                    declare @Balance money
                                    declare @success bit
                                    declare @message varchar(100)

                                    set @UserID = {0}
                                    select @Balance=Balance from [User] where UserID=@UserID
                                    set @success = 1
                                    set @message = 'ok'
                                    select @SettingID=PKID from SystemSettings where IsDefault=1
                                    if not @SettingID is NULL	
                                    begin
                                        select @IUserID=IUserID,@pkid=PKID from IUser where UserID=@UserID and SystemSettingID=@SettingID
                                        if(@IUserID is NULL)
                                        begin
                                            select @StartID=StartUserID,@EndID=EndUserID from SystemSettings where PKID=@SettingID
                                            if not (@StartID  is NULL or @EndID  is NULL)
                                            begin
                                                declare @MaxUserID bigint
                                                select @MaxUserID = max(cast(IUserID as bigint)) from IUser where SystemSettingID=@SettingID
                                                if not @MaxUserID is NULL
                                                begin
                                                    if @MaxUserID<@EndID
                                                    begin
                                                        set @IUserID = @MaxUserID + 1
                                                    end
                                                    else 
                                                    begin
                                                        declare @index bigint
                                                        set @index = @StartID
                                                        while @index <= @EndID
                                                        begin 
                                                            -- print @index
                                                            if not exists(select IUserID from IUser where SystemSettingID=@SettingID and cast(IUserID as bigint)=@index and UserID is not null) 
                                                            begin
                                                                set @IUserID = @index
                                                                break
                                                            end
                                                            else
                                                            begin
                                                                set @index = @index + 1
                                                            end
                                                        end
                                                        if @IUserID is NULL
                                                        begin
                                                            set @success = 0
                                                            set @message = '号码已经全部分配完毕，名额不够用'
                                                        end
                                                    end
                                                end
                                                else
                                                begin
                                                    set @IUserID = @StartID
                                                end
                                                if not @IUserID is NULL
                                                begin
				                                    if not exists(select IUserID from IUser where SystemSettingID=@SettingID and cast(IUserID as bigint)=@index)
				                                    begin
					                                    set @pkid = newid()
					                                    insert into IUser
					                                    (
						                                    PKID,
						                                    UserID,
						                                    IUserID,
						                                    [Password],
						                                    Balance,
						                                    SystemSettingID,
						                                    CreateTime
					                                    )
					                                    values
					                                    (
						                                    @pkid,
						                                    @UserID,
						                                    @IUserID,
						                                    @IUserID,
						                                    @Balance,
						                                    @SettingID,
						                                    getdate()
					                                    )	
				                                    end	
				                                    else 
				                                    begin 
					                                    update IUser set UserID=@UserID where SystemSettingID=@SettingID and cast(IUserID as bigint)=@index
					                                    select @pkid=PKID from IUser where SystemSettingID=@SettingID and cast(IUserID as bigint)=@index
				                                    end			
                                                end
                                            end
                                            else 
                                            begin
                                                set @message = '系统配置不正确'
                                                set @success = 0
                                            end
                                        end	
                                    end
                                    else
                                    begin	
                                        set @message = '找不到系统配置'
                                        set @success = 0
                                    end
                                    select @success as IsSuccess,@message as Message,@IUserID as IUserID,@pkid as PKID";
                // Only an int is formatted into the script, so it takes no escaping.
                sql = string.Format(sql, userId.ToString());
            }
            else
            {
                // The fresh GUID serves as the IUser name and id unless the web800 branch replaces
                // it with a remotely created one.
                string userName = Guid.NewGuid().ToString("N");
                User user = DataRepository.UserProvider.GetByUserID(userId);
                // Only for the settings named web800, compared case-insensitively, and only when
                // the user has no IUser row for the current settings yet, is a remote account
                // created.
                if (Settings.Default.Name.ToLower() == "web800")
                {
                    if (DataRepository.IUserProvider.Find(string.Format("UserID={0} AND SystemSettingID='{1}'", userId, Settings.Default.PKID.ToString())).Count <= 0)
                    {
                        // Phone is preferred and Mobile is used only when Phone is empty.
                        string mobile = user.Phone;
                        if (string.IsNullOrEmpty(mobile))
                        {
                            mobile = user.Mobile;
                        }
                        // On success the returned value becomes the user name; on failure the
                        // method returns an empty id with this call's result left in the out
                        // parameter.
                        result = Web800.AgentCreate800User(mobile);
                        if (result.IsSuccess)
                        {
                            userName = result.ReturnValue.ToString();
                        }
                        else
                        {                            
                            return string.Empty;
                        }        
                    }
                }
                // Looks up the default settings, returns the user's existing IUser there if any,
                // and otherwise inserts one whose IUserID and IUserName are both the chosen name,
                // with the user's stored password hash and balance copied in.
                sql =
                    @"declare @pkid uniqueidentifier
                                declare @success bit
                                declare @message varchar(100)
                                declare @IUserID varchar(50)
                                declare @UserID int
                                declare @SettingID uniqueidentifier

                                set @pkid = newid()
                                set @UserID = {0}
                                set @success = 1
                                set @message = 'ok'
                                select @SettingID=PKID from SystemSettings where IsDefault=1
                                if not @SettingID is NULL	
                                begin
                                    select @IUserID=IUserID,@pkid=PKID from IUser where UserID=@UserID and SystemSettingID=@SettingID
                                    if(@IUserID is NULL)
                                    begin
                                        set @IUserID = '{1}'
                                        insert into IUser
                                        (
                                            PKID,
                                            UserID,
                                            IUserID,
                                            IUserName,
                                            [Password],
                                            Balance,
                                            SystemSettingID,
                                            CreateTime
                                        )
                                        values
                                        (
                                            @pkid,
                                            {0},
                                            @IUserID,
                                            '{2}',
                                            '{3}',
                                            {4},
                                            @SettingID,
                                            getdate()
                                        );
                                    end                                    
                                end 
                                else
                                begin
                                    set @message = '找不到系统配置'
                                    set @success = 0
                                end
                                select @success as IsSuccess, @message as Message,@IUserID as IUserID,@pkid as PKID";
                // Name and password are escaped because they sit in quoted literals; userId and
                // Balance are numbers formatted directly.
                sql = string.Format(sql, userId, EscapeSql(userName), EscapeSql(userName), EscapeSql(user.Password), user.Balance);
            }

            // Both modes end in a single result row read here.
            IDataReader reader = DataRepository.Provider.ExecuteReader(CommandType.Text, sql);
            if (reader.Read())
            {
                result = new ResultData();
                // The bit column converts to True or False text, which bool.Parse accepts.
                result.IsSuccess = bool.Parse(reader["IsSuccess"].ToString());
                result.Message = reader["Message"].ToString();
                // PKID is returned as text in ReturnValue; GetIUser parses it back into a Guid.
                result.ReturnValue = reader["PKID"].ToString();
                string iUserId = reader["IUserID"].ToString();
                reader.Close();
                reader.Dispose();
                return iUserId;
            }
            else
            {
                // Reached when the script produced no row, so the out parameter still gets a
                // failure value.
                result = new ResultData(false, "查询失败");
            }
            return String.Empty;
        }
        #endregion

        #region GetIUser
        /// <summary>
        /// Gets the I user.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <param name="result">The result.</param>
        /// <returns></returns>
        public static IUser GetIUser(int userId, out ResultData result)
        {
            // The id string is discarded; only the out result, with its PKID, is used.
            GetIUserID(userId, out result);
            if (result.IsSuccess)
            {
                // Loads the full IUser entity by the PKID that GetIUserID reported.
                IUser user = DataRepository.IUserProvider.GetByPKID(new Guid(result.ReturnValue.ToString()));
                if (user == null)
                {
                    // A successful allocation whose row then cannot be loaded is turned into a
                    // failure, while null is still returned.
                    result = new ResultData(false, "系统错误");
                }
                return user;
            }
            else
            {
                return null;
            }
        }
        #endregion

        #region CheckUserData
        /// <summary>
        /// Checks the user data.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <param name="result">The result.</param>
        /// <returns></returns>
        public static bool CheckUserData(int userId, out ResultData result)
        {
            // Fields are tested in a fixed order and the first empty one decides the message, for
            // example a missing real name is reported even when the bank fields are also empty.
            User user = DataRepository.UserProvider.GetByUserID(userId);
            if (user == null)
            {
                result = new ResultData(false, "用户不存在");
                return false;
            }
            if (String.IsNullOrEmpty(user.ActualName))
            {
                result = new ResultData(false, "真实姓名没有填写");
                return false;
            }
            if (String.IsNullOrEmpty(user.AccountBank))
            {
                result = new ResultData(false, "开户银行没有填写");
                return false;
            }
            if (String.IsNullOrEmpty(user.AccountNumber))
            {
                result = new ResultData(false, "银行卡号没有填写");
                return false;
            }
            if (String.IsNullOrEmpty(user.Email))
            {
                result = new ResultData(false, "电子邮箱没有填写");
                return false;
            }
            if (String.IsNullOrEmpty(user.Mobile))
            {
                result = new ResultData(false, "手机没有填写");
                return false;
            }
            if (String.IsNullOrEmpty(user.Address))
            {
                result = new ResultData(false, "地址没有填写");
                return false;
            }
            if (String.IsNullOrEmpty(user.PostCode))
            {
                result = new ResultData(false, "邮编没有填写");
                return false;
            }
            if (String.IsNullOrEmpty(user.Phone))
            {
                result = new ResultData(false, "电话没有填写");
                return false;
            }
            // Only when every field is present does the method return true with a default result.
            result = new ResultData();
            return true;
        }
        #endregion
        #endregion
        #region Bill资金流水
        #region GetBill
        /// <summary>
        /// Gets the bill.
        /// </summary>
        /// <param name="whereClause">The where clause.</param>
        /// <returns></returns>
        public static DataTable GetBill(string whereClause)
        {
            // Merges processed charges (type 1, with ServiceID shown as OrderID) and successful
            // payments (type 2) into one ledger; union drops exact duplicate rows, and the left
            // join adds the user name without removing rows for unknown users.
            string sql = @"select Bill.*,[User].UserName from (
	                                select 
		                                1 as Type,
		                                '充值' as TypeName,
		                                UserID,ServiceID as OrderID,
		                                Amount,
                                        ChargeCurrency as CurrencyType,
		                                Balance,		                                
		                                Message as Remark,
		                                State,
		                                ChargeDateTime as CreateTime 
	                                from 
		                                ChargeHistory 
	                                where 
		                                State = 1	
	                                union
	                                select 
		                                2 as Type,
		                                '付款' as TypeName,
		                                UserID,
		                                OrderID,
		                                Amount,
		                                PaymentCurrency as CurrencyType,
		                                Balance,
		                                Remark,
		                                State,
		                                PaymentTime as CreateTime 
	                                from 
		                                PaymentHistory 
	                                where 
		                                State = 1
                                )Bill left join [User] on [User].UserID = cast(Bill.UserID as int)
                                {0}
                                order by Bill.CreateTime desc";
            // Unlike GetUser, the where keyword is added here, so callers pass only the condition,
            // which may refer to Bill or User columns.
            sql = string.Format(sql, string.IsNullOrEmpty(whereClause) ? string.Empty : " where " + whereClause);
            DataSet ds = DataRepository.Provider.ExecuteDataSet(CommandType.Text, sql);
            if (ds != null && ds.Tables.Count > 0)
            {
                return ds.Tables[0];
            }
            else
            {
                return new DataTable();
            }
        }
        #endregion
        #endregion
    }
}
