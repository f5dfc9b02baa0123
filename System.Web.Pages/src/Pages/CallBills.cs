/*
 * Settles a finished call from a billing notice. It finds the call by an id embedded in requestID
 * and charges the caller the service's per-minute price for the talk time. It then stores the
 * call's end time and credits the service owner with a share of the charge. Any exception is
 * caught, so the sender always gets the same XML acknowledgement with SUCCEED, whether or not
 * billing took place.
 */
using System;
using System.Web;
using Zennelix.Entities;
using Zennelix.Business;
using Zennelix.Data;

namespace System.Web.Pages
{
    public class CallBills : IHttpHandler
    {
        #region IHttpHandler 成员

        /// <summary>
        /// The handler keeps no fields, so one instance can serve any number of requests.
        /// </summary>
        bool IHttpHandler.IsReusable
        {
            get { return true; }
        }

        void IHttpHandler.ProcessRequest(HttpContext context)
        {
            HttpRequest request = context.Request;
            HttpResponse response = context.Response;

            string requestID = request["requestID"];
            string type = request["type"];
            string account = request["account"];
            string callee = request["callee"];
            string transfer = request["transfer"];
            string calleeStartTime = request["calleeStartTime"];
            string transferStartTime = request["transferStartTime"];
            string callEndTime = request["callEndTime"];
            string dtmf = request["dtmf"];


            try
            {
                // The call key is characters 14–23 of requestID. For example, a 24-character id
                // ending in 0000000123 gives PKID 123. A shorter or non-numeric id throws, and no
                // billing happens.
                int pkid = int.Parse(requestID.Substring(14, 10));

                CallHistory callHistory = DataRepository.CallHistoryProvider.GetByPKID(pkid);

                if (callHistory != null)
                {
                    DateTime calleeTime = DateTime.Parse(calleeStartTime);
                    DateTime calleeEndTime = DateTime.Parse(callEndTime);


                    // The billed time runs from the start of the callee leg to the end of the
                    // call.
                    TimeSpan CalleeSpan = calleeEndTime - calleeTime;

                    User user = DataRepository.UserProvider.GetByUserID(callHistory.UserID);//调用用户
                    Service service = DataRepository.ServiceProvider.GetByServiceID(callHistory.ServiceID);
                    //计算扣款
                    PaymentHistory model = new PaymentHistory();

                    model.PaymentID = Guid.NewGuid();
                    model.OrderID = callHistory.PKID.ToString();
                    model.PaymentType = 2;
                    model.PaymentTime = DateTime.Now;
                    model.PaymentCurrency = 1;
                    model.UserID = callHistory.UserID;
                    // The charge is the price times the fractional minutes, with no rounding. At
                    // price 0.50 and a 90-second call, TotalMinutes is 1.5 and Amount is 0.75.
                    model.Amount = service.Price * (decimal)CalleeSpan.TotalMinutes;
                    // The caller's balance is lowered in memory first so the payment record can
                    // capture the resulting balance. It is written to the store only if the
                    // payment insert succeeds.
                    user.Balance -= model.Amount;
                    model.Balance = user.Balance;
                    model.Remark = "呼叫" + CalleeSpan.TotalMinutes.ToString() + "分钟付款";
                    model.IsPrepay = false;
                    model.State = true;
                    model.CreateTime = DateTime.Now;
                    if (DataRepository.PaymentHistoryProvider.Insert(model))
                    {
                        DataRepository.UserProvider.Update(user);
                        // The end time is rebuilt from the stored start time plus the billed span,
                        // not taken from callEndTime.
                        callHistory.EndTime = callHistory.StartTime.Add(CalleeSpan);
                        DataRepository.CallHistoryProvider.Update(callHistory);
                        //获取服务所属会员
                        User userService = DataRepository.UserProvider.GetByUserID(service.UserID);

                        //生成收入记录
                        ChargeHistory incomeHistory = new ChargeHistory();
                        incomeHistory.PKID = Guid.NewGuid();
                        incomeHistory.UserID = service.UserID;
                        incomeHistory.ServiceID = service.ServiceID;
                        incomeHistory.ChargeMode = 1;
                        incomeHistory.ChargeType = 1;
                        incomeHistory.ChargeCurrency = 1;
                        // The owner's income is the charge scaled by Proportion. A charge of 0.75
                        // with Proportion 0.6 gives 0.45. A null Proportion throws here, after the
                        // caller's payment and call update are already saved.
                        incomeHistory.Amount = model.Amount * (decimal)(float)userService.Proportion.Value;
                        userService.Balance += incomeHistory.Amount;
                        incomeHistory.Balance = userService.Balance;
                        incomeHistory.State = 1;
                        incomeHistory.Message = "呼叫服务收入";
                        incomeHistory.ChargeDateTime = DateTime.Now;
                        // The owner's new balance is saved only if the income record was stored.
                        if (DataRepository.ChargeHistoryProvider.Insert(incomeHistory))
                        {
                            DataRepository.UserProvider.Update(userService);
                        }
                    }
                    
                }
            }
            catch
            {

            }
            
        
            #region 回应
            // {0} receives the requestID exactly as it arrived, so the sender can pair the reply
            // with its notice.
            string result = @"<?xml version=""1.0"" encoding=""utf-8""?><message><name>N2C_BillingCDR</name><requestID>{0}</requestID><result>{1}</result></message>";
            response.Clear();
            response.Expires = 0;
            response.ContentType = "text/xml";
            response.Write(String.Format(result, requestID, "SUCCEED"));
            // End stops all further processing once the XML is written.
            response.End();
            #endregion
        }

        #endregion
    }
}
