/*
 * Renders a 60×20 GIF showing six random digits on a gray background, and stores the same string
 * in Session under randomStr. Each request makes a new string, and Session.Add replaces the
 * earlier value.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing.Imaging;
using System.Drawing;
using System.Drawing.Text;
using System.Security.Cryptography;
namespace E_Commerce
{
    public partial class captch : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Bitmap objbmp = new Bitmap(60, 20);
            Graphics objgraphics = Graphics.FromImage(objbmp);
            objgraphics.Clear(Color.Gray);
            objgraphics.TextRenderingHint = TextRenderingHint.AntiAlias;
            Font objfont = new Font("Arial", 11, FontStyle.Bold);
            String randomStr = "";
            int[] myIntArray = new int[6];
            int x;
            RandomNumberGenerator autoRand = RandomNumberGenerator.Create();
            for (x = 0; x < 6; x++)
            {
                // Each digit comes from the cryptographic generator through nextDigit. Six calls
                // give a string such as "305182".
                myIntArray[x] = nextDigit(autoRand);
                randomStr += (myIntArray[x].ToString());
            }
            Session.Add("randomStr", randomStr);
            objgraphics.DrawString(randomStr, objfont, Brushes.White, 3, 3);

            // The image is written straight to the response stream, so the response body is the
            // GIF.
            Response.ContentType = "image/GIF";
            objbmp.Save(Response.OutputStream, ImageFormat.Gif);

            // The GDI+ objects are disposed only after the image has been saved.
            objfont.Dispose();
            objgraphics.Dispose();
            objbmp.Dispose();
        }

        static int nextDigit(RandomNumberGenerator rng)
        {
            byte[] buffer = new byte[4];
            rng.GetBytes(buffer);
            // Four random bytes form an unsigned 32-bit value, and % 9 reduces it to a digit from
            // 0 to 8. For example, 1000000 % 9 = 1.
            return (int)(BitConverter.ToUInt32(buffer, 0) % 9);
        }
    }
}
