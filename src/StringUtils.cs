/*
 * String helpers for URL slugs, term search, gzip-plus-base64 compression, UTF-8 base64 encoding,
 * MD5 hex digests and a URL-safe base64 form. EncodeSGUID and DecodeSGUID build on EncodeTo64 and
 * DecodeFrom64, and CleanStringForURL builds on CleanString by trimming and turning spaces into
 * hyphens.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using ICSharpCode.SharpZipLib.GZip;
using System.Security.Cryptography;

namespace RalraVan
{
    public class StringUtils
    {
        public static string CleanStringForURL(string strIn)
        {
            string s = CleanString(strIn).Trim();
            return s.Replace(" ", "-");
        }

        /// <summary>
        /// Returns true only when phrase contains every term, checked case-sensitively. An empty
        /// terms array returns true.
        /// </summary>
        public static bool Search(string[] terms, string phrase)
        {
            foreach (string term in terms)
            {
                if (!phrase.Contains(term))
                    return false;
            }
            return true;
        }

        public static string CleanString(string strIn)
        {

            // Replace invalid characters with spaces.
            strIn = Regex.Replace(strIn, "[^\\w\\.@-]", " ");

            // Collapses each run of whitespace to one space. \w also admits underscores and
            // non-Latin letters, so those survive, as do dots, @ and hyphens.
            return Regex.Replace(strIn, "\\s+", " ");
        }

        public static string Compress(string data)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(data);

            MemoryStream ms = new MemoryStream();
            GZipOutputStream zipStream = new GZipOutputStream(ms);
            zipStream.Write(bytes, 0, bytes.Length);
            // Setting IsStreamOwner to false before Close lets Close write the gzip trailer
            // without closing ms. The stream is then rewound and read in full.
            zipStream.IsStreamOwner = false;
            zipStream.Close();
            ms.Seek(0, SeekOrigin.Begin);

            // fetch bytes
            byte[] compressed = new byte[ms.Length];
            ms.Read(compressed, 0, compressed.Length);

            return Convert.ToBase64String(compressed);
        }

        public static string Uncompress(string base64Data)
        {
            byte[] data = Convert.FromBase64String(base64Data);

            MemoryStream ms = new MemoryStream(data);
            GZipInputStream zipStream = new GZipInputStream(ms);

            byte[] buffer = new byte[2048];
            char[] chars = new char[2048];
            int read;

            // One Decoder is used across all reads, so a multi-byte UTF-8 character split over two
            // 2048-byte chunks is still decoded whole.
            Decoder decoder = Encoding.UTF8.GetDecoder();

            StringBuilder sb = new StringBuilder();
            while ((read = zipStream.Read(buffer, 0, buffer.Length)) > 0)
            {
                int charsRead = decoder.GetChars(buffer, 0, read, chars, 0);
                sb.Append(chars, 0, charsRead);
            }

            return sb.ToString();
        }

        public static string EncodeTo64(string toEncode)
        {
            byte[] toEncodeAsBytes = System.Text.Encoding.UTF8.GetBytes(toEncode);
            string returnValue = System.Convert.ToBase64String(toEncodeAsBytes);
            return returnValue;
        }
        public static string DecodeFrom64(string encodedData)
        {
            byte[] encodedDataAsBytes = System.Convert.FromBase64String(encodedData);
            string returnValue =
               System.Text.Encoding.UTF8.GetString(encodedDataAsBytes);
            return returnValue;
        }
        public static string EncodeMD5(string toEncode)
        {
            // The bytes come from Encoding.Default rather than UTF-8, so non-ASCII input depends
            // on the platform's default encoding. The 16-byte hash is returned as upper-case hex
            // pairs joined by hyphens, 47 characters in all.
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] toEncodeAsBytes
              = System.Text.Encoding.Default.GetBytes(toEncode);
            string returnValue
              = System.BitConverter.ToString(md5.ComputeHash(toEncodeAsBytes));
            return returnValue;
        }
        /// <summary>
        /// Swaps base64's '/' and '+' for '_' and '-' and keeps any '=' padding. A 36-character
        /// GUID string yields 48 characters, and DecodeSGUID reverses the swaps.
        /// </summary>
        public static string EncodeSGUID(string guid)
        {
            string value = EncodeTo64(guid);
            value = value.Replace("/", "_");
            value = value.Replace("+", "-");
            return value;
        }
        public static string DecodeSGUID(string value)
        {
            value = value.Replace("_", "/");
            value = value.Replace("-", "+");
            return DecodeFrom64(value);
        }
    }
}
