/*
 * Serves a captcha image. Each request creates a random four-character uppercase code and stores
 * it in session under __CheckCode__. It then draws the code as a JPEG over grey curve noise, with
 * each character tilted at a random angle in a random font and colour. Width, height and font size
 * come from the query string, defaulting to 100, 27 and 14. IRequiresSessionState makes Session
 * available, and IsReusable false gives every request a fresh instance.
 */
using System;
using System.Web;
using System.Drawing;
using System.IO;
using System.Drawing.Drawing2D;

namespace System.Web.Pages
{
    public class CheckCode : IHttpHandler, System.Web.SessionState.IRequiresSessionState
    {
        /// <summary>
        /// This generator is per instance and drives character angles and brushes. Noise and font
        /// choice use a separate Random created for each image.
        /// </summary>
        Random r = new Random();
        private string GenerateCheckCode()
        {
            String checkCode = string.Empty;

            checkCode = System.Common.StringUtils.RndString(4);
            checkCode = checkCode.ToUpper();


            // The code is stored before drawing, so the session always holds the code in the image
            // being sent.
            HttpContext.Current.Session.Contents["__CheckCode__"] = checkCode;

            return checkCode;
        }
        private void CreateCheckCodeImage(string checkCode)
        {
            // An empty or whitespace code writes no image, leaving the already-cleared response
            // empty.
            if (checkCode == null || checkCode.Trim() == String.Empty)
                return;

            System.Drawing.Bitmap image = new System.Drawing.Bitmap(Width,Height);
            Graphics g = Graphics.FromImage(image);

            //清空图片背景色
            g.Clear(BackgroundColor);

            try
            {
                //生成随机生成器
                Random random = new Random();

                //画图片的背景噪音线
                Pen grayPen = new Pen(Color.LightGray, 0);//最细的线

                // Noise grows with code length: four characters give 80 curves. Each control point
                // lies within a few pixels of a random start, for example x2 is x1 minus 5 to plus
                // 3.
                for (int i = 0; i < checkCode.Length * 20; i++)
                {
                    int x1 = random.Next(image.Width);
                    int y1 = random.Next(image.Height);
                    int x2 = x1 + random.Next(4) - random.Next(6);
                    int y2 = y1 + random.Next(4) - random.Next(6);
                    int x3 = x1 + random.Next(5) - random.Next(7);
                    int y3 = y1 + random.Next(5) - random.Next(7);
                    int x4 = x1 + random.Next(6) - random.Next(8);
                    int y4 = y1 + random.Next(6) - random.Next(8);

                    g.DrawBezier(grayPen, new Point(x1, y1), new Point(x2, y2), new Point(x3, y3), new Point(x4, y4));
                }
                

                //字体数组
                String[] fonts = {"宋体","黑体","Arial","Times"};
                //画验证码字符串
                for (int i = 0; i < checkCode.Length; i++)
                {
                    
                    // Characters sit 1.5 times FontSize apart, using integer arithmetic, and the
                    // run is centred. With defaults the step is 21 and the total 84, so x is 8,
                    // 29, 50, 71 and y is (27-14)/2 = 6.
                    DrawChar(g, checkCode[i], i * (FontSize + (FontSize / 2)) + (Width - (FontSize + (FontSize / 2)) * checkCode.Length) / 2, (Height - FontSize) / 2,FontSize, fonts[random.Next(fonts.Length - 1)]);
                }

                //对倾斜的文本进行还原
                g.ResetTransform();
                

                //将图像保存到输出流中
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                image.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg); 
                HttpContext.Current.Response.ClearContent();
                HttpContext.Current.Response.ContentType = "image/jpeg";
                HttpContext.Current.Response.BinaryWrite(ms.ToArray());
                ms.Close();
            }
            finally
            {
                // The Graphics and bitmap are released even if drawing or saving throws.
                g.Dispose();
                image.Dispose();
            }

            
        }

        private void DrawChar(System.Drawing.Graphics g, char c, int x, int y, int size,String fontFamily)
        {
            //旋转角度
            int angle = r.Next(5, 30);
            //随机增加负数
            int rnd = r.Next(1, 100);
            // Odd draws from 1..99 flip the sign, giving a tilt of ±5 to 29 degrees.
            if (rnd % 2 == 1) angle = -angle;

            //坐标系移动
            g.TranslateTransform(0, 0);
            // The rotation is about the image origin, so the character's drawing position rotates
            // too. The lines below compute an offset (a3, b3) from x, y and the angle that is
            // added to that position.
            g.RotateTransform(angle);

            //计算夹角
            double af = Math.Atan((double)x / (double)y) * 180 / Math.PI;

            double c1 = 180 - angle / 2 - 90;

            double b2 = 180 - (90 - af) - c1;

            // angle / 2 is integer division done before the conversion to double, so 15 becomes 7
            // degrees.
            double c2 = Math.Sin(angle / 2 * Math.PI / 180) * ((double)x) / Math.Sin(af * Math.PI / 180) * 2;

            double b3 = Math.Sin(b2 * Math.PI / 180) * c2;
            double a3 = Math.Cos(b2 * Math.PI / 180) * c2;

            Brush[] brushes = { Brushes.Red, Brushes.DarkBlue, Brushes.Black, Brushes.Navy, Brushes.DarkRed };
            g.DrawString(c.ToString(), new Font(fontFamily, size), brushes[r.Next(brushes.Length - 1)], ((float)(x)) + ((float)(a3)), ((float)(y)) - ((float)(b3)));
            
            g.RotateTransform(-angle);

            // Resetting the transform leaves the next character starting with no rotation.
            g.ResetTransform();
        }

        #region IHttpHandler 成员

        /// <summary>
        /// 获取一个值，通过该值指示其他请求是否可以使用 IHttpHandler 实例。
        /// </summary>
        /// <returns>如果 IHttpHandler 实例可再次使用，则为 true；否则为 false。</returns>
        public bool IsReusable
        {
            get { return false; }
        }

        /// <summary>
        /// 通过实现 IHttpHandler 接口的自定义 HttpHandler 启用 HTTP Web 请求的处理。
        /// </summary>
        /// <param name="context">HttpContext</param>
        public void ProcessRequest(HttpContext context)
        {
            HttpContext.Current.Response.Expires = 0;
            HttpContext.Current.Response.Clear();
            // The code is generated and stored first, then drawn and written straight into the
            // response.
            CreateCheckCodeImage(GenerateCheckCode());
        }

        #endregion

        /// <summary>
        /// 背景色
        /// </summary>
        public Color BackgroundColor
        {
            get
            {
                return Color.White;
            }
        }

        /// <summary>
        /// 宽度
        /// </summary>
        public int Width
        {
            get
            {
                // Width, Height and FontSize re-read the query string on every access. A missing
                // or non-integer value falls back to the default.
                if (!String.IsNullOrEmpty(Request.QueryString["width"]))
                {
                    try
                    {
                        return int.Parse(Request.QueryString["width"]);
                    }
                    catch
                    {
                    }
                }

                return 100;
            }
        }

        /// <summary>
        /// 高度
        /// </summary>
        public int Height
        {
            get
            {
                if (!String.IsNullOrEmpty(Request.QueryString["height"]))
                {
                    try
                    {
                        return int.Parse(Request.QueryString["height"]);
                    }
                    catch
                    {
                    }
                }

                return 27;
            }
        }

        /// <summary>
        /// 字体大小
        /// </summary>
        public int FontSize
        {
            get
            {
                if (!String.IsNullOrEmpty(Request.QueryString["fontsize"]))
                {
                    try
                    {
                        return int.Parse(Request.QueryString["fontsize"]);
                    }
                    catch
                    {
                    }
                }

                return 14;
            }
        }
        /// <summary>
        /// 请求
        /// </summary>
        public HttpRequest Request
        {
            get
            {
                // All members use HttpContext.Current, not the context passed to ProcessRequest.
                return HttpContext.Current.Request;
            }
        }
    }
}
