// Stand-in for the Unity engine: WWW, a download (http GET through one shared HttpClient, or a file://
// read) that runs off the main thread from construction on.
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW
    {
        static readonly HttpClient s_Http = new HttpClient(new HttpClientHandler { UseProxy = false });

        readonly string m_Url;
        volatile bool m_Done;
        byte[] m_Bytes = new byte[0];
        string m_Error;
        Texture2D m_Texture;

        public WWW(string url)
        {
            m_Url = Engine.MapHost(url);
            Engine.TrackDownload(this);
            Task.Run(Load);
        }

        void Load()
        {
            byte[] data = null;
            try
            {
                if (m_Url.StartsWith("file://", StringComparison.Ordinal))
                    data = File.ReadAllBytes(m_Url.Substring("file://".Length));
                else
                    data = s_Http.GetByteArrayAsync(m_Url).GetAwaiter().GetResult();
            }
            catch (Exception e)
            {
                data = null;
                m_Error = e.Message;
            }
            m_Bytes = data ?? new byte[0];
            m_Done = true;
        }

        public bool isDone
        {
            get { return m_Done; }
        }

        // null when the download succeeded.
        public string error
        {
            get { return m_Error; }
        }

        public byte[] bytes
        {
            get { return m_Bytes; }
        }

        // UTF-8, without a byte order mark; "" when the download failed.
        public string text
        {
            get
            {
                byte[] b = m_Bytes;
                int skip = b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(b, skip, b.Length - skip);
            }
        }

        // Named after the file; PNG data gives its width and height (from the IHDR chunk), other data 0 x 0.
        public Texture2D texture
        {
            get
            {
                if (m_Texture == null)
                {
                    byte[] b = m_Bytes;
                    int width = 0, height = 0;
                    if (b.Length >= 24 && b[0] == 0x89 && b[1] == (byte)'P' && b[2] == (byte)'N' && b[3] == (byte)'G'
                        && b[12] == (byte)'I' && b[13] == (byte)'H' && b[14] == (byte)'D' && b[15] == (byte)'R')
                    {
                        width = (b[16] << 24) | (b[17] << 16) | (b[18] << 8) | b[19];
                        height = (b[20] << 24) | (b[21] << 16) | (b[22] << 8) | b[23];
                    }
                    string path = m_Url;
                    int cut = path.IndexOfAny(new[] { '?', '#' });
                    if (cut >= 0) path = path.Substring(0, cut);
                    m_Texture = new Texture2D(width, height);
                    m_Texture.name = Path.GetFileNameWithoutExtension(path);
                }
                return m_Texture;
            }
        }

        // As form-url-encoding: spaces as '+', other characters as UTF-8 percent escapes.
        public static string EscapeURL(string s)
        {
            return WebUtility.UrlEncode(s);
        }
    }
}
