// STAND-IN for the mellazoMaps map server, which can't be had here (a map renderer behind a
// sign-in). It answers only what SmartStreamTest asks, on 127.0.0.1:
//   ?get_auth_key=true        a fresh random 32-character key, remembered;
//   any other request         a map: username, key and token = MD5 hex(MD5 hex(password) + key)
//                             must match, else 200 with an empty body; an empty address_1 or
//                             address_2 gives 404 "address not found"; otherwise a blank JPEG of
//                             width x height, or resize_width wide with the height in proportion.
// Start: mono MellazoMapsServer.exe <port> <user name> <password>; it prints each request.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace MellazoMapsServer
{
    class Program
    {
        private static readonly HashSet<string> m_tIssuedKeys = new HashSet<string>();

        static int Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.Error.WriteLine("usage: MellazoMapsServer.exe <port> <user name> <password>");
                return 1;
            }
            HttpListener tListener = new HttpListener();
            tListener.Prefixes.Add("http://127.0.0.1:" + int.Parse(args[0]) + "/");
            tListener.Start();
            Console.WriteLine("mellazoMaps stand-in listening on http://127.0.0.1:" + args[0] + "/");
            while (true)
            {
                HttpListenerContext tContext = tListener.GetContext();
                Console.WriteLine(tContext.Request.Url.PathAndQuery);
                int tStatus = 200;
                byte[] tBody;
                try
                {
                    tBody = Answer(tContext.Request.QueryString, args[1], args[2], ref tStatus);
                }
                catch (Exception tException)
                {
                    tStatus = 400;
                    tBody = Encoding.UTF8.GetBytes("bad request: " + tException.Message);
                }
                tContext.Response.StatusCode = tStatus;
                tContext.Response.ContentLength64 = tBody.Length;
                tContext.Response.OutputStream.Write(tBody, 0, tBody.Length);
                tContext.Response.Close();
            }
        }

        private static byte[] Answer(System.Collections.Specialized.NameValueCollection tQuery, string tUserName, string tPassword, ref int tStatus)
        {
            if (tQuery["get_auth_key"] == "true")
            {
                string tKey = Guid.NewGuid().ToString("N");
                m_tIssuedKeys.Add(tKey);
                return Encoding.ASCII.GetBytes(tKey);
            }

            string tRequestKey = tQuery["key"] ?? "";
            if (tQuery["username"] != tUserName || !m_tIssuedKeys.Contains(tRequestKey) ||
                tQuery["token"] != Md5Hex(Md5Hex(tPassword) + tRequestKey))
            {
                return new byte[0];
            }

            foreach (string tAddress in new[] { "address_1", "address_2" })
            {
                if (tQuery[tAddress] != null && tQuery[tAddress].Trim().Length == 0)
                {
                    tStatus = 404;
                    return Encoding.UTF8.GetBytes("Error: address not found (" + tAddress + " is empty)");
                }
            }

            int tWidth = int.Parse(tQuery["width"]);
            int tHeight = int.Parse(tQuery["height"]);
            if (!string.IsNullOrEmpty(tQuery["resize_width"]))
            {
                int tResizeWidth = int.Parse(tQuery["resize_width"]);
                tHeight = (int)Math.Round((double)tHeight * tResizeWidth / tWidth);
                tWidth = tResizeWidth;
            }
            using (Bitmap tBitmap = new Bitmap(tWidth, tHeight))
            using (MemoryStream tStream = new MemoryStream())
            {
                using (Graphics tGraphics = Graphics.FromImage(tBitmap)) { tGraphics.Clear(Color.White); }
                tBitmap.Save(tStream, ImageFormat.Jpeg);
                return tStream.ToArray();
            }
        }

        private static string Md5Hex(string tText)
        {
            using (MD5 tMD5 = MD5.Create())
            {
                StringBuilder tHex = new StringBuilder();
                foreach (byte tByte in tMD5.ComputeHash(Encoding.ASCII.GetBytes(tText))) { tHex.Append(tByte.ToString("x2")); }
                return tHex.ToString();
            }
        }
    }
}
