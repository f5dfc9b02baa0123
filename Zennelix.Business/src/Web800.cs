/*
 * Wraps a Web800Service proxy. Each agent method creates a new proxy, passes the agent user and
 * password from Settings.Default, and normalizes phone numbers through FormatPhoneNumber. It then
 * turns the service's string or integer status into a ResultData that holds either a failure with
 * a fixed message or the returned value. Settings.Default must return non-null settings, or every
 * agent call throws before it reaches the service. GetCallFailCause, unrelated to the service
 * calls, maps numeric code strings to fixed descriptions.
 */
using System;
using System.Data.SqlClient;
using Zennelix.Data;
using Zennelix.Entities;
using System.Web;
using System.Web.Caching;
using Zennelix.Business.Web800Service;
using System.Common;
using Zennelix.Business;
using System.Text.RegularExpressions;
namespace Zennelix.Business
{
    /// <summary>
    /// Web800 service(Agent interface) wrapper
    /// </summary>
    public class Web800
    {
        /// <summary>
        /// Format PSTN number to common Number
        /// </summary>
        /// <param name="phoneNumber">phoneNumber or PSTNNumber</param>
        /// <returns></returns>
        public static string FormatPhoneNumber(string phoneNumber)
        {
            // Only whole 11-digit strings starting with 13, 153, 158 or 159 match, and these get a
            // leading 0, so "13912345678" becomes "013912345678". A null input throws from
            // IsMatch.
            Regex reg = new Regex(@"^(13\d{9}|159\d{8}|153\d{8}|158\d{8})$");
            if (reg.IsMatch(phoneNumber))
                phoneNumber = "0" + phoneNumber;

            // Dashes and spaces are stripped only after the match test, so "139 1234 5678" comes
            // back as "13912345678" without the added 0.
            phoneNumber = phoneNumber.Replace("-","");
            phoneNumber = phoneNumber.Replace(" ","");

            return phoneNumber;
        }


        /// <summary>
        /// Res the create800 user.
        /// </summary>
        /// <param name="pstnPhone">The PSTN phone.</param>
        /// <returns></returns>
        public static ResultData AgentCreate800User(string pstnPhone)
        {
            Web800Service.Web800Service web800 = new Zennelix.Business.Web800Service.Web800Service();
            // Only the PSTN number is formatted, and the number string the service returns becomes
            // ReturnValue.
            string userPhone = web800.AgentCreate800User(Settings.Default.AgentUser, Settings.Default.AgentPass,FormatPhoneNumber(pstnPhone));
            // Both "-1" and the literal text "null" count as failure. This comparison is
            // case-sensitive, unlike the one in AgentQuery800CallBack.
            if (userPhone == "-1" || userPhone == "null")
            {
                return new ResultData(false, "代理商余额不足");
            }
            else
            {
                ResultData result = new ResultData();
                result.ReturnValue = userPhone;
                return result;
            }
        }

        /// <summary>
        /// Res the update user PSTN number.
        /// </summary>
        /// <param name="userPhone">The user phone.</param>
        /// <returns></returns>
        public static ResultData AgentUpdateUserPSTNNumber(string userPhone,string pstnPhone)
        {
            Web800Service.Web800Service web800 = new Zennelix.Business.Web800Service.Web800Service();
            int pstnResult = web800.AgentUpdateUserPSTNNumber(Settings.Default.AgentUser, Settings.Default.AgentPass, userPhone, FormatPhoneNumber(pstnPhone));
            // Every non-zero status is reported with the same failure message, while zero gives
            // the parameterless ResultData.
            if (pstnResult == 0)
            {
                return new ResultData();
            }
            else
            {
                return new ResultData(false, "代理商密码错误或虚号码不属于该代理商或电话号码非法");
            }
        }

        #region Create CallBack
        
        /// <summary>
        /// Agent the create800 call back.
        /// </summary>
        /// <param name="userPhone">The user phone.</param>
        /// <param name="userPstnPhone">The user PSTN phone.</param>
        /// <returns></returns>
        public static ResultData AgentCreate800CallBack(string userPhone,string userPstnPhone)
        {
            Web800Service.Web800Service web800 = new Zennelix.Business.Web800Service.Web800Service();
            // userPhone is passed unchanged while userPstnPhone is formatted. Only "-1" counts as
            // failure; any other string, including an empty one, becomes ReturnValue.
            string result = web800.AgentCreate800CallBack(Settings.Default.AgentUser, Settings.Default.AgentPass,userPhone,FormatPhoneNumber(userPstnPhone));
            if (result == "-1")
            {
                return new ResultData(false, "代理商密码错误 ,虚号码不属于该代理商，800用户联系号码非法，余额不足，联系电话属于黑名单号码");
            }
            else
            {
                ResultData data = new ResultData();
                data.ReturnValue = result;
                return data;
            }
        }

        /// <summary>
        /// Agent the create800 T phone call back.
        /// </summary>
        /// <param name="userPhone">The user phone.</param>
        /// <param name="userPstnPhone">The user PSTN phone.</param>
        /// <param name="pstn800Phone">The PSTN800 phone.</param>
        /// <param name="mode">The mode.</param>
        /// <param name="timeOut">The time out.</param>
        /// <returns></returns>
        public static ResultData AgentCreate800TPhoneCallBack(string userPhone, string userPstnPhone, string pstn800Phone, int mode, int timeOut)
        {
            Web800Service.Web800Service web800 = new Zennelix.Business.Web800Service.Web800Service();
            // The comma-separated list is split with empty entries dropped, each entry is
            // formatted, and the list is rejoined, so "010-1234 5678,,13912345678" is sent as
            // "01012345678,013912345678". A null list throws here.
            string[] phoneList = pstn800Phone.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < phoneList.Length; i++)
            {
                phoneList[i] = FormatPhoneNumber(phoneList[i]);
            }

            string result = web800.AgentCreate800TPhoneCallBack(Settings.Default.AgentUser, Settings.Default.AgentPass, userPhone, FormatPhoneNumber(userPstnPhone), string.Join(",", phoneList), mode, timeOut);
            ResultData data = new ResultData();
            // Codes "-1", "-2" and "-3" replace data with a failure. Any other string is stored as
            // ReturnValue on the parameterless ResultData created above.
            switch (result)
            {
                case "-1":
                    data = new ResultData(false, "代理商密码错误 ,虚号码不属于该代理商，800用户联系号码非法，余额不足");
                    break;
                case "-2":
                    data = new ResultData(false, "余额不足");
                    break;
                case "-3":
                    data = new ResultData(false, "800商户忙，正在处理前次回拨");
                    break;
                default:
                    data.ReturnValue = result;
                    break;

            }
            return data;
        }

        /// <summary>
        /// Res the create800 welcome file.
        /// </summary>
        /// <param name="userPhone">The user phone.</param>
        /// <param name="fileName">Name of the file.</param>
        /// <returns></returns>
        public static ResultData AgentCreate800WelcomeFile(string userPhone, string fileName)
        {
            Web800Service.Web800Service web800 = new Zennelix.Business.Web800Service.Web800Service();
            int result = web800.AgentCreate800WelcomeFile(Settings.Default.AgentUser, Settings.Default.AgentPass, userPhone, fileName);
            // Codes 1 and 2 produce failures, while 0 and every unlisted code end in the
            // parameterless ResultData. fileName is sent as given, without formatting.
            switch (result)
            {
                case 0:
                    return new ResultData();
                case 1:
                    return new ResultData(false, "代理商密码错误 ,虚号码不属于该代理商");
                case 2:
                    return new ResultData(false, "文件名不存在");
            }
            return new ResultData();
        }

        #endregion

        #region Query CallBack

        /// <summary>
        /// Res the query800 call back.
        /// </summary>
        /// <param name="userPhone">The user phone.</param>
        /// <param name="sequenceNumber">The sequence number.</param>
        /// <returns></returns>
        public static ResultData AgentQuery800CallBack(string userPhone, string sequenceNumber)
        {
            Web800Service.Web800Service web800 = new Zennelix.Business.Web800Service.Web800Service();
            string result = web800.AgentQuery800CallBack(Settings.Default.AgentUser, Settings.Default.AgentPass, userPhone, sequenceNumber);
            // A null or empty reply, or the text "null" in any letter case, is checked before "-1"
            // and returns the first failure message. Every other reply becomes ReturnValue.
            if (string.IsNullOrEmpty(result) || result.ToLower() == "null")
            {
                return new ResultData(false, "如果记录不存");
            }
            else if (result == "-1")
            {
                return new ResultData(false, "密码或虚号码不合法");
            }
            else
            {
                ResultData data = new ResultData();
                data.ReturnValue = result;
                return data;
            }
        }


        /// <summary>
        /// Res the query800 period call back.
        /// </summary>
        /// <param name="userPhone">The user phone.</param>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <returns></returns>
        public static ResultData AgentQuery800PeriodCallBack(string userPhone,string startDate,string endDate)
        {
            Web800Service.Web800Service web800 = new Zennelix.Business.Web800Service.Web800Service();
            web800.AgentQuery800PeriodCallBack(Settings.Default.AgentUser, Settings.Default.AgentPass, userPhone, startDate, endDate);
            return new ResultData();
        }
        #endregion


        /// <summary>
        /// Gets the call fail cause.
        /// </summary>
        /// <param name="code">The code.</param>
        /// <returns></returns>
        public static string GetCallFailCause(string code)
        {
            // Codes are compared as exact strings, so "016" or " 16" fall through to the default
            // description, as do unlisted codes and null.
            switch (code)
            {
                case "16":
                    return "正常挂机";
                case "17":
                    return "用户忙";
                case "18":
                    return "无用户响应";
                case "19":
                    return "无用户应答 (用户已提醒)";
                case "21":
                    return "呼叫拒绝";
                case "22":
                    return "号码更改"; 
                case "28":
                    return "无效的号码格式";
                case "31":
                    return "正常, 未规定"; 
                case "34":
                    return "无可用的电路/通路"; 
                case "38":
                    return "网络故障"; 
                case "41":
                    return "临时故障"; 
                case "42":
                    return "交换设备拥塞"; 
                case "44":
                    return "无请求的电路/通路可用"; 
                case "47":
                    return "无可用的资源, 未规定"; 
            }
            return "未知原因";
        }

    }
}
