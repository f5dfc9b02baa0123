/*
 * Drives a remote account and outbound-call service over HTTP GET, keeping each local user's
 * ServiceNumber in step with the remote account. Every method fills a URL template, passes it to
 * Send, and reads the text under /message/result. The exact string SUCCEED counts as success and
 * returns the whole XmlDocument in ReturnValue. A missing document or node becomes a failed
 * ResultData with a fixed message. Charge and QueryBalance run CreateUser first when the user has
 * no ServiceNumber, then reload the user.
 */
using System;
using System.Globalization;


using Zennelix.Entities;
using System.Xml;
using System.Common;
using Zennelix.Data;

namespace Zennelix.Business
{
    public class CallSystem
    {
        /// <summary>
        /// Sent as the request id by every method here except Call, which takes its request id from
        /// its caller.
        /// </summary>
        public const string RequestID = "00001";
        /// <summary>
        /// Read once, on first use of the class, from the InterfaceUrl app setting; it is the base
        /// of every URL except Call's, which uses Settings.Default.Url.
        /// </summary>
        public static readonly string InterfaceUrl = System.Configuration.ConfigurationManager.AppSettings["InterfaceUrl"];

        /// <summary>
        /// HttpUtils.SendData sits outside the try, so its exceptions reach the caller. Any
        /// exception from LoadXml, such as one from an empty or malformed reply, is swallowed and
        /// null is returned, which is why every caller tests doc before SelectSingleNode.
        /// </summary>
        public static XmlDocument Send(string url)
        {
            string result = HttpUtils.SendData(url);
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(result);
                return doc;
            }
            catch
            {

            }
            return null;
        }

        public static ResultData CreateUser(int userId)
        {
            User model = DataRepository.UserProvider.GetByUserID(userId);
            // Only a user without a ServiceNumber is registered remotely; otherwise a default
            // ResultData is returned at once and no request is sent.
            if (string.IsNullOrEmpty(model.ServiceNumber))
            {
                // The number is the prefix 8621 followed by the user id zero-padded to eight
                // digits, e.g. userId 42 gives 862100000042. It is saved before the request, and
                // both failure branches below clear it again, so a later call tries registration
                // anew.
                model.ServiceNumber = "8621" + userId.ToString("00000000");
                DataRepository.UserProvider.Update(model);
                string url = InterfaceUrl + "/interface/adduser?requestID={RequestID}&account={ServiceNumber}&password={Password}&balance={Balance}&venderID={VenderID}&accountType={AccountType}&servType={ServiceType}&dialPlan={DiaPlan}";
                url = url.Replace("{RequestID}", RequestID);
                url = url.Replace("{ServiceNumber}", model.ServiceNumber);
                url = url.Replace("{Password}", model.Password);
                // Balance is sent with two decimals and a dot whatever the server culture, e.g. 5
                // becomes 5.00.
                url = url.Replace("{Balance}", model.Balance.ToString("0.00", CultureInfo.InvariantCulture));
                // Vendor, account type, service type and dial plan are fixed values on every
                // registration.
                url = url.Replace("{VenderID}", "vender1");
                url = url.Replace("{AccountType}", "1");
                url = url.Replace("{ServiceType}", "22");
                url = url.Replace("{DiaPlan}", "8621");

                XmlDocument doc = Send(url);
                // An unparseable reply (doc null) and a reply without /message/result both lead to
                // the communication-failure branch.
                XmlNode node = doc != null ? doc.SelectSingleNode("/message/result") : null;
                if (node != null)
                {
                    // Compares the value of the first child node, the text directly inside result;
                    // the match is exact and case-sensitive.
                    if (node.FirstChild.Value == "SUCCEED")
                    {
                        return new ResultData
                        {
                            Message = node.FirstChild.Value,
                            ReturnValue = doc
                        };
                    }
                    else
                    {
                        // Remote refusal: the number is cleared and persisted so the user stays
                        // unregistered, and the remote result text is returned as the message.
                        model.ServiceNumber = string.Empty;
                        DataRepository.UserProvider.Update(model);
                        return new ResultData(false, node.FirstChild.Value);
                    }
                }
                else
                {
                    // No usable reply: the number saved above is rolled back the same way before
                    // the fixed failure message is returned.
                    model.ServiceNumber = string.Empty;
                    DataRepository.UserProvider.Update(model);
                    return new ResultData(false, "通信失败");
                }
            }
            else
            {
                return new ResultData();
            }
        }

        public static ResultData DeleteUser(int userId)
        {
            User model = DataRepository.UserProvider.GetByUserID(userId);
            string url = InterfaceUrl + "/interface/deluser?requestID={0}&account={1}";
            // Uses whatever ServiceNumber is stored, without checking that it is set.
            url = string.Format(url, RequestID, model.ServiceNumber);
            XmlDocument doc = Send(url);
            XmlNode node = doc != null ? doc.SelectSingleNode("/message/result") : null;
            if (node != null)
            {
                if (node.FirstChild.Value == "SUCCEED")
                {
                    // The local number is cleared only after the remote side confirms; on any
                    // failure it stays, so Charge and QueryBalance still treat the user as
                    // registered.
                    model.ServiceNumber = string.Empty;
                    DataRepository.UserProvider.Update(model);
                    return new ResultData
                    {
                        Message = node.FirstChild.Value,
                        ReturnValue = doc
                    };
                }
                else
                {
                    return new ResultData(false, node.FirstChild.Value);
                }
            }
            else
            {
                return new ResultData(false, "通信失败");
            }
        }

        public static ResultData Charge(int userId)
        {
            User model = DataRepository.UserProvider.GetByUserID(userId);
            // Registers the user on demand; a failed registration result is passed back unchanged
            // and no recharge is sent.
            if (string.IsNullOrEmpty(model.ServiceNumber))
            {
                ResultData rd = CreateUser(userId);
                if (!rd.IsSuccess)
                {
                    return rd;
                }
                // Reloaded because CreateUser saved the new ServiceNumber through its own copy of
                // the user, while model still holds the empty one.
                model = DataRepository.UserProvider.GetByUserID(userId);
            }
            string url = InterfaceUrl + "/interface/recharge?requestID={0}&account={1}&balance={2}&password={3}&type={4}";
            // Sends the stored Balance formatted as in CreateUser, with type fixed at 0.
            url = string.Format(url, RequestID, model.ServiceNumber, model.Balance.ToString("0.00", CultureInfo.InvariantCulture), model.Password, "0");
            XmlDocument doc = Send(url);
            XmlNode node = doc != null ? doc.SelectSingleNode("/message/result") : null;

            if (node != null)
            {
                if (node.FirstChild.Value == "SUCCEED")
                {
                    return new ResultData
                    {
                        Message = node.FirstChild.Value,
                        ReturnValue = doc
                    };
                }
                else
                {
                    return new ResultData(false, node.FirstChild.Value);
                }
            }
            else
            {
                return new ResultData(false, "通信失败");
            }
        }

        public static ResultData QueryBalance(int userId)
        {
            User model = DataRepository.UserProvider.GetByUserID(userId);
            // Same on-demand registration and reload as in Charge, so the query always targets an
            // account that CreateUser reported as created.
            if (string.IsNullOrEmpty(model.ServiceNumber))
            {
                ResultData rd = CreateUser(userId);
                if (!rd.IsSuccess)
                {
                    return rd;
                }
                model = DataRepository.UserProvider.GetByUserID(userId);
            }
            string url = InterfaceUrl + "/interface/querybalance?requestID={0}&account={1}&password={2}&type={3}";
            url = string.Format(url, RequestID, model.ServiceNumber, model.Password, "0");
            XmlDocument doc = Send(url);
            XmlNode node = doc != null ? doc.SelectSingleNode("/message/result") : null;

            if (node != null)
            {
                if (node.FirstChild.Value == "SUCCEED")
                {
                    return new ResultData
                    {
                        Message = node.FirstChild.Value,
                        ReturnValue = doc
                    };
                }
                else
                {
                    return new ResultData(false, node.FirstChild.Value);
                }
            }
            else
            {
                return new ResultData(false, "通信失败");
            }
        }

        /// <summary>
        /// Starts an outbound call to the service's PhoneNumber with phoneNumber as the transfer
        /// target, authenticating with the IUser from UserSystem.GetIUser rather than the local
        /// ServiceNumber.
        /// </summary>
        public static ResultData Call(int userId, int serviceId, byte requestType, string requestId, string phoneNumber)
        {
            ResultData rd = new ResultData();
            // GetIUser replaces rd through its out parameter, and its IsSuccess decides whether
            // the call goes ahead.
            IUser iUser = UserSystem.GetIUser(userId, out rd);
            User user = DataRepository.UserProvider.GetByUserID(userId);
            if (!rd.IsSuccess)
            {
                return rd;
            }
            Service service = DataRepository.ServiceProvider.GetByServiceID(serviceId);
            // A base that already ends in a slash is used as is and one without gets a slash
            // appended, so both give exactly one slash before interface/outbound.
            string strUrl = Settings.Default.Url + (Settings.Default.Url.EndsWith("/") ? string.Empty : "/") + "interface/outbound?requestID={RequestID}&type={RequestType}&scheduleName=OutboundPrompt&account={ServiceName}&password={Password}&callerDisplay={CallerDisplay}&callee={Callee}&transfer={Transfer}&ivrFileName={FileName}&repeat={Repeat}&talktime={TalkTime}";
            strUrl = strUrl.Replace("{RequestID}", requestId);
            strUrl = strUrl.Replace("{RequestType}", requestType.ToString());
            strUrl = strUrl.Replace("{ServiceName}", iUser.IUserID);
            strUrl = strUrl.Replace("{Password}", iUser.Password);
            // The IUser id fills both the account and the caller display.
            strUrl = strUrl.Replace("{CallerDisplay}", iUser.IUserID);
            strUrl = strUrl.Replace("{Callee}", service.PhoneNumber);
            strUrl = strUrl.Replace("{Transfer}", phoneNumber);
            strUrl = strUrl.Replace("{Repeat}", "1");
            strUrl = strUrl.Replace("{FileName}", "file1");
            strUrl = strUrl.Replace("{Repeat}", "1");
            // Talk time is the whole number of price units the balance covers, truncated toward
            // zero, e.g. a balance of 10.00 at a price of 3.00 gives 3.33, sent as 3.
            strUrl = strUrl.Replace("{TalkTime}", Convert.ToString((int)(user.Balance / service.Price)));
            XmlDocument doc = Send(strUrl);
            XmlNode node = doc != null ? doc.SelectSingleNode("/message/result") : null;

            if (node != null)
            {
                if (node.FirstChild.Value == "SUCCEED")
                {
                    return new ResultData
                    {
                        Message = node.FirstChild.Value,
                        ReturnValue = doc
                    };
                }
                else
                {
                    return new ResultData(false, node.FirstChild.Value);
                }
            }
            else
            {
                return new ResultData(false, "通信失败");
            }
        }
    }
}
