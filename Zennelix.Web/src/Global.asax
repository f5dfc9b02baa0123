<%@ Application Language="C#" %>
<script runat="server">
    // Pages/ChargeResult.ashx labels its reply gb2312: send it so (Mono takes <globalization responseEncoding> from
    // the application only, not from a <location> of web.config). Every reply names its charset, as ASP.NET's own
    // host does; Mono leaves it out of a reply written without a page.
    void Application_BeginRequest(object sender, EventArgs e)
    {
        if (Request.AppRelativeCurrentExecutionFilePath == "~/Pages/ChargeResult.ashx")
            Response.ContentEncoding = System.Text.Encoding.GetEncoding("gb2312");
        Response.Charset = Response.ContentEncoding.WebName;
    }
</script>
