/*
 * Downloads the resource at StrUrl into the local file StrFileName, copying it in 512-byte blocks.
 * It exposes the expected size and the bytes written so far through public fields that other code
 * can poll. StrUrl and StrFileName must be set before DownAd is called.
 */
using System.Net;
using System.IO;
namespace 淘宝网关键字排名查询软件
{
    public class Getplan
    {
        public string StrUrl;
        public string StrFileName;

        public long lStartPost = 0;
        /// <summary>
        /// Content length reported by the server; -1 when the response gives none.
        /// </summary>
        public long lDownloadFile;
        public long lCurrentPost = 0;

        public  void DownAd()
        {
            HttpWebRequest Myrq = (HttpWebRequest)WebRequest.Create(StrUrl);
            try
            {

                lDownloadFile = Myrq.GetResponse().ContentLength;

                Stream st = Myrq.GetResponse().GetResponseStream();
                FileStream so;
                // A length of zero or -1 skips the copy, so no file is created or replaced.
                if (lDownloadFile > 0)
                {
                    if (File.Exists(StrFileName))
                    {
                        File.Delete(StrFileName);
                        so = new FileStream(StrFileName, FileMode.Create);
                        lStartPost = 0;
                    }
                    else
                    {
                        so = new FileStream(StrFileName, FileMode.Create);
                        lStartPost = 0;
                    }
                    byte[] by = new byte[512];
                    int osize = st.Read(by, 0, 512); //每次读取512字节
                    while (osize > 0)
                    {
                        so.Write(by, 0, osize);
                        osize = st.Read(by, 0, 512);
                        lCurrentPost = so.Length;//  记录当前保存到本地文件的大小
                    }
                    so.Close();
                    st.Close();

                }
            }
            catch { }
        }

    }
}
