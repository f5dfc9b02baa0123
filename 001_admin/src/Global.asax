<%@ Application Language="C#" %>
<script runat="server">
    // Pages/ChargeResult.ashx labels its reply gb2312: send it so (Mono takes <globalization responseEncoding> from
    // the application only, not from a <location> of web.config).
    void Application_BeginRequest(object sender, EventArgs e)
    {
        if (Request.AppRelativeCurrentExecutionFilePath == "~/Pages/ChargeResult.ashx")
            Response.ContentEncoding = System.Text.Encoding.GetEncoding("gb2312");
    }
</script>
