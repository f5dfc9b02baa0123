<%@ WebHandler Language="C#" Class="PayGate" %>
// Stand-in for the payment gateway's form post (v_mid, v_oid, v_amount, v_moneytype, v_url, v_md5info, signed with
// the merchant's MD5 key) that UserSystem.Charge makes the browser send. It takes no money: a rightly signed order
// goes back unpaid, the browser posting to v_url (in gb2312, as the return handler reads it) v_oid, v_pstatus=30
// (failed), v_pstring, v_pmode, v_amount, v_moneytype, remark1, remark2 and v_md5str, the upper-case MD5 of
// v_oid + v_pstatus + v_amount + v_moneytype + key. A wrongly signed order is refused.
using System;
using System.Configuration;
using System.Text;
using System.Web;
using System.Web.Security;

public class PayGate : IHttpHandler
{
	public bool IsReusable
	{
		get { return true; }
	}

	public void ProcessRequest(HttpContext context)
	{
		HttpRequest request = context.Request;
		HttpResponse response = context.Response;
		string key = ConfigurationManager.AppSettings["MerchantKey"];
		string v_mid = request.Form["v_mid"], v_oid = request.Form["v_oid"], v_amount = request.Form["v_amount"];
		string v_moneytype = request.Form["v_moneytype"], v_url = request.Form["v_url"], v_md5info = request.Form["v_md5info"];

		response.ContentEncoding = Encoding.GetEncoding("gb2312");
		response.ContentType = "text/html;charset=gb2312";
		if (v_mid != ConfigurationManager.AppSettings["MerchantID"] || string.IsNullOrEmpty(v_oid) || string.IsNullOrEmpty(v_amount)
			|| string.IsNullOrEmpty(v_url) || v_md5info != MD5(v_amount + v_moneytype + v_oid + v_mid + v_url + key))
		{
			response.Write("<html><head><title>支付失败</title></head><body>订单信息验证失败</body></html>");
			return;
		}

		string v_pstatus = "30", v_pstring = "支付失败";
		StringBuilder html = new StringBuilder();
		html.Append("<html><head><title>").Append(v_pstring).Append("</title></head><body onload=\"document.forms[0].submit()\">");
		html.Append("<form method=\"post\" action=\"").Append(HttpUtility.HtmlAttributeEncode(v_url)).Append("\">");
		Field(html, "v_oid", v_oid);
		Field(html, "v_pstatus", v_pstatus);
		Field(html, "v_pstring", v_pstring);
		Field(html, "v_pmode", string.Empty);
		Field(html, "v_md5str", MD5(v_oid + v_pstatus + v_amount + v_moneytype + key));
		Field(html, "v_amount", v_amount);
		Field(html, "v_moneytype", v_moneytype);
		Field(html, "remark1", string.Empty);
		Field(html, "remark2", string.Empty);
		html.Append("<input type=\"submit\" value=\"返回商户\" /></form></body></html>");
		response.Write(html.ToString());
	}

	private static void Field(StringBuilder html, string name, string value)
	{
		html.Append("<input type=\"hidden\" name=\"").Append(name).Append("\" value=\"").Append(HttpUtility.HtmlAttributeEncode(value)).Append("\" />");
	}

	private static string MD5(string text)
	{
		return FormsAuthentication.HashPasswordForStoringInConfigFile(text, "MD5");
	}
}
