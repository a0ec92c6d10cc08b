using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace LabelDesigner.AidForm.LoginForm
{
    /// <summary>
    /// Settings and helpers of the account service requests. The service address and the signing
    /// key are settings of this machine: the environment variables LABELDESIGNER_REGISTER_URL and
    /// LABELDESIGNER_APP_KEY.
    /// </summary>
    public static class Public
    {
        /// <summary>
        /// Address of the account service; the SMS code and the sign-up requests both go there.
        /// </summary>
        public static string urlRegister
        {
            get { return Environment.GetEnvironmentVariable("LABELDESIGNER_REGISTER_URL"); }
        }

        /// <summary>
        /// Key that takes the place of the signature field in the signed content; it is never posted.
        /// </summary>
        public static string appKey
        {
            get { return Environment.GetEnvironmentVariable("LABELDESIGNER_APP_KEY") ?? ""; }
        }

        /// <summary>
        /// A mobile number: 11 digits starting with 1 and then 3-9.
        /// </summary>
        public static bool IsPhoneNumber(string phone)
        {
            return phone != null && Regex.IsMatch(phone, @"^1[3-9]\d{9}$");
        }

        /// <summary>
        /// Unix time of the given moment in whole seconds (10 digits).
        /// </summary>
        public static string GettimeStamp(DateTime time)
        {
            return ((long)(time.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds).ToString();
        }

        /// <summary>
        /// 拼接: the pairs sorted by key (ordinal) as key=value, joined with '&amp;'.
        /// </summary>
        public static string GetSignContent(IDictionary<string, string> parameters)
        {
            return string.Join("&", parameters.OrderBy(p => p.Key, StringComparer.Ordinal).Select(p => p.Key + "=" + p.Value));
        }

        /// <summary>
        /// sha256摘要: SHA-256 of the UTF-8 text, as lowercase hex.
        /// </summary>
        public static string SHA(string content)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(content)).Select(b => b.ToString("x2")));
            }
        }
    }
}
