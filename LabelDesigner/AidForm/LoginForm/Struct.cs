/*
 * Groups the request payloads of the login forms as public-field structs. The sign-up form reads
 * every public field by reflection, so each field name becomes both a signing key and a POST
 * parameter name.
 */
namespace LabelDesigner.AidForm.LoginForm
{
    class Struct
    {
        public struct EmailValidation
        {
            public string signature;
            public string timestamp;
            public string fun;
            public string requestType;
            public string appId;
            public string receiver;
            public int ABC123EFGHIJKLMNOPQZZZZPPP;
        }

        /// <summary>
        /// 注册
        /// </summary>
        public struct Register
        {
            /// <summary>
            /// Renaming, adding or removing a field changes both the signed set and the posted
            /// form. Any added field must get a non-null value before sending, because its value is
            /// converted with ToString.
            /// </summary>
            public string signature;
            public string timestamp;
            public string fun;
            public string requestType;
            public string appId;
            public string userName;

            public string password;
            public string phone;
            public string userType;
            public string address;
            public string email;
            public string thirdType;
            public string code;
            public string ip;
            public string accountType;
            public string head_pic;
            public string province;
            public string city;
            public int trade;
            public string customTrade;
            public string source;
        }

        /// <summary>
        /// 短信验证
        /// </summary>
        public struct SMSVerification
        {
            /// <summary>
            /// Field order does not affect the signature, because signing sorts the names. It only
            /// affects the order of POST parameters.
            /// </summary>
            public string signature;
            public string timestamp;
            public string fun;
            public string requestType;
            public string appId;
            public int smsType;
            public string phone;
        }

        public struct SignIn
        {
            public string signature;
            public string timestamp;
            public string fun;
            public string requestType;
            public string appId;
            public string email;
            public string password;
            public string phone;
            public int accountType;
        }


    }
}
