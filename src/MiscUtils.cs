/*
 * Collects static helpers that keep no state. They read a local file or a web page into a string,
 * shift a UTC time by a fixed hour offset, pattern-check passwords, email addresses and
 * card-number prefixes, and append messages to a daily log file under App_Data. ErrorLog formats
 * an exception and hands it to Log; the other helpers stand alone.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text.RegularExpressions;
using System.IO;
using System.Net;


namespace RalraVan {
    public class MiscUtils
    {


        public static string ReadFile(string path)
        {
            // Reads the whole file into memory; the using block closes the file even if reading
            // throws.
            using (StreamReader streamReader = new StreamReader(path))
            {
                return streamReader.ReadToEnd();
            }
        }



        public static string GetPageResponse(string url, int timeOutMiliSec = 20000)
        {
            WebRequest oRequest = WebRequest.Create(url);
            oRequest.Method = "GET";
            // Timeout is in milliseconds, so the default 20000 is 20 seconds; it bounds the wait
            // in GetResponse.
            oRequest.Timeout = timeOutMiliSec;

            System.Net.WebResponse oResponse = oRequest.GetResponse();

            Stream oStream = oResponse.GetResponseStream();

            StreamReader s_in = new System.IO.StreamReader(oStream);

            string htmlPage = s_in.ReadToEnd();

            s_in.Close();
            oStream.Close();

            return htmlPage;
        }




        public static DateTime UTCTimeToLocalTime(DateTime UTCTime, int offset)
        {

            // Only whole hours fit: an offset of -5 gives UTC-05:00, and a 14:00 UTC input returns
            // 09:00. The zone has no daylight rules, and offsets beyond ±14 hours make
            // CreateCustomTimeZone throw.
            TimeSpan ts = new TimeSpan(offset, 0, 0);

            TimeZoneInfo SovCustomTimeZone = TimeZoneInfo.CreateCustomTimeZone("Website Time", ts, "Website Time", "Website Time");

            // Throws ArgumentException if UTCTime has Kind set to Local.
            return TimeZoneInfo.ConvertTimeFromUtc(UTCTime, SovCustomTimeZone);
        }




        /// <summary>
        /// Passes when the text is at least six characters long and contains letters next to
        /// non-letters in either order. A null password throws from Regex.IsMatch.
        /// </summary>
        public static bool IsValidPassword(string Password)
        {
            //this is to assure the password is NOt just letters or symbols, it must include at least 1 number or letter as well.
            return
                Regex.IsMatch(Password, @"(?=.{6,})([a-zA-Z]+[^a-zA-Z]+|[^a-zA-Z]+[a-zA-Z]+)");
        }



        public static bool IsValidEmailAddress(string EmailAddress) {
            string pattern = "^(([^<>()[\\]\\\\.,;:\\s@\\\"]+(\\.[^<>()[\\]\\\\.,;:\\s@\\\"]+)*)|(\\\".+\\\"))@((\\[[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\])|(([a-zA-Z\\-0-9]+\\.)+[a-zA-Z]{2,}))$";
            return Regex.IsMatch(EmailAddress, pattern);
        }


        public static bool IsCreditCardProbablyValid(string PaymentMethodName, string PayCCNumber)
        {
            //the PaymentMethodName text will have already been validated to be one of these values.

            bool okay = false;

            switch (PaymentMethodName)
            {
                case "Discover":
                    {

                        // Substring(0, 3) runs first, so a number shorter than three characters
                        // throws before the regex is tried. The accepted prefixes are 601, 622,
                        // 644–649 and 65.
                        if (PayCCNumber.Substring(0, 3) == "601" || Regex.IsMatch(PayCCNumber, "^(622|64[4-9]|65)")) { okay = true; }
                        break;
                    }

                case "Amex":
                    // Only the first digit is checked; neither length nor checksum is checked.
                    if (PayCCNumber.Substring(0, 1) == "3") { okay = true; }
                    break;

                case "Visa":
                    if (PayCCNumber.Substring(0, 1) == "4") { okay = true; }
                    break;

                case "Mastercard":
                    if (PayCCNumber.Substring(0, 1) == "5") { okay = true; }
                    break;

                // Diners falls through to default, as does any name not listed, so both return
                // true without looking at the number; names match case-sensitively.
                case "Diners":

                default:
                    {
                        okay = true;
                        break;
                    }
            }

            return okay;
        }


        public static void Log(string message)
        {
            string LogFilePath = null;
            StreamWriter streamWriter = null;
            try
            {

                // Month and day are not zero-padded, so month 3, day 7 writes to Log_3_7_ followed
                // by the year. HttpContext.Current must be set, and the Logs folder must exist.
                LogFilePath = HttpContext.Current.Server.MapPath("~/App_Data/Logs/Log_" + DateTime.UtcNow.Month.ToString() + "_" +
                                DateTime.UtcNow.Day.ToString() + "_" +
                                DateTime.UtcNow.Year.ToString() + ".txt");

                // The second argument, true, opens the file in append mode, so each call adds to
                // that day's file.
                streamWriter = new StreamWriter(LogFilePath, true);
                streamWriter.WriteLine("********** " + DateTime.UtcNow.ToString() + " ***********");
                streamWriter.WriteLine(message + "\r\n");
                streamWriter.Flush();
                streamWriter.Dispose();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (streamWriter != null) { streamWriter.Dispose(); }
                streamWriter = null;
            }
        }



        public static void ErrorLog(Exception exc, string strAdditionalInfo)
        {
            // Log the Exception
            if (!String.IsNullOrEmpty(strAdditionalInfo))
            {
                // Puts the extra text on its own line after the exception; null or empty info adds
                // nothing.
                strAdditionalInfo = "\r\nAdditional info: " + strAdditionalInfo;
            }
            Log(exc.ToString() + strAdditionalInfo);
        }





    }
}
