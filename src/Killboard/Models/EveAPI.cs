/*
 * Fetches the kill log XML from the EVE API with a form POST and returns the whole response body
 * as one string. The user, key and character number for the request come from the configuration
 * row that KillRepository returns.
 */
using System;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using System.Configuration;

namespace Killboard.Models
{
    public class EveAPI
    {

        /// <summary>
        /// Uses the EveApiRoot app setting, falling back to the built-in root when the setting is
        /// absent.
        /// </summary>
        private static readonly String apiRoot = ConfigurationManager.AppSettings["EveApiRoot"] ?? "http://api.eve-online.com";
        private const String killRequest = "/corp/KillLog.xml.aspx";

        public static String GetKillsXml()
        {
            KillRepository repository = new KillRepository();

            ekbConfig config = repository.GetConfiguration();

            Byte[] inputBytes = new Byte[8192];
            // The API answers in UTF-8; one decoder keeps a character split across two reads whole.
            Decoder utf8 = Encoding.UTF8.GetDecoder();
            // Sized with GetMaxCharCount so decoding a full 8192-byte read can never overflow the
            // char buffer.
            Char[] inputChars = new Char[Encoding.UTF8.GetMaxCharCount(inputBytes.Length)];
            
            String characterNumber = config.ApiCharacterNumber.ToString();
            

            HttpWebRequest httpWReq = (HttpWebRequest)WebRequest.Create(apiRoot + killRequest);

            httpWReq.Method = "POST";
            httpWReq.ContentType = "application/x-www-form-urlencoded";
            String postData = String.Format( "userID={0}&apiKey={1}&characterID={2}", config.ApiRetrievalUser,
                config.ApiRetrievalKey, characterNumber);
            // ASCII writes one byte per char, so the string length equals the body's byte count.
            httpWReq.ContentLength = postData.Length;

            StreamWriter swWrite = new StreamWriter(httpWReq.GetRequestStream(), Encoding.ASCII);
            swWrite.Write(postData);
            swWrite.Close();

            HttpWebResponse response = (HttpWebResponse)httpWReq.GetResponse();

            Stream streamIn = response.GetResponseStream();

            string result = null;
            int bytesRead = 0;
            StringBuilder xmlBuilder = new StringBuilder();
            // Reads until Read returns 0, appending each chunk's decoded text.
            do
            {
                bytesRead = streamIn.Read(inputBytes, 0, inputBytes.Length);
                if (bytesRead != 0)
                {
                    result = new String(inputChars, 0, utf8.GetChars(inputBytes, 0, bytesRead, inputChars, 0));
                    xmlBuilder.Append(result);
                }
            }
            while (bytesRead > 0);
            response.Close();

            return xmlBuilder.ToString();
        }
    }
}
