/*
 * Runs a phone-based sign-up dialog. Each text box shows a gray placeholder that clears on focus
 * and comes back when the box is left empty, and a TextChanged handler copies the box text into a
 * string field. GetCode_Click checks the phone number, then signs and posts an SMS request. On
 * success it starts a background countdown that blocks repeat requests through the button's Tag.
 * Registered_Click checks the fields, fills the shared register struct, signs it the same way,
 * posts it to the same URL, and closes the form when the reply reports success.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using System.Net;
using System.Collections.Specialized;
using Json;
using Newtonsoft.Json;
using System.Threading;
using System.Text;

namespace LabelDesigner.AidForm.LoginForm
{
    public partial class PhoneRegistrationForm : BaseForm
    {
        /// <summary>
        /// Request payload kept for the form's lifetime. Init fills every field, and each
        /// registration click overwrites userName, phone, password, code and timestamp before
        /// signing.
        /// </summary>
        private Struct.Register register;
        private Struct.SMSVerification smsv;//短信验证
        #region 私有变量
        /// <summary>
        /// These copies of the box texts change on every TextChanged. They also pick up a
        /// placeholder that a Leave handler puts back, so the checks compare them against the
        /// matching default.
        /// </summary>
        private string _Account = string.Empty;
        /// <summary>
        /// The default fields hold placeholder texts captured in Init. An Enter handler clears a
        /// box only while its text still equals its placeholder.
        /// </summary>
        private string _AccountDefaultValue = string.Empty;
        private string _CellPhoneNumber = string.Empty;
        private string _CellPhoneNumberDefaultValue = string.Empty;
        private string _VerificationCode = string.Empty;
        private string _VerificationCodeDefaultValue = string.Empty;
        private string _Password = string.Empty;
        private string _PasswordDefaultValue = string.Empty;
        /// <summary>
        /// ConfirmPassword has no TextChanged handler and no backing field, so Registered_Click
        /// reads ConfirmPassword.Text directly.
        /// </summary>
        private string _PConfirmPasswordDefaultValue = string.Empty;

        #endregion

        public PhoneRegistrationForm()
        {
            InitializeComponent();
            // Must come after InitializeComponent, because Init reads the designer-applied box
            // texts as placeholders, and before that the controls are still null.
            Init();
        }
        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            // Every field gets a non-null value here because signing calls ToString on each field
            // value. A field left null would throw, and the click would end inside the empty
            // catch.
            register = new Struct.Register();
            register.signature = "";
            register.requestType = "User";
            register.fun = "newestRegister";
            register.appId = "YOUR_APP_ID";
            register.userName = "";
            register.userType = "1";
            register.password = "";
            register.address = "";
            register.email = "";
            register.phone = "";
            register.thirdType = "1";
            register.code = "";
            register.ip = "";
            register.head_pic = "";
            register.accountType = "1";
            register.province = "";
            register.trade = 0;
            register.customTrade = "";
            register.source = "4";
            register.city = "";
            smsv = new Struct.SMSVerification();
            smsv.signature = "";
            smsv.fun = "smsValidate";
            smsv.requestType = "User";
            smsv.appId = "YOUR_APP_ID";
            smsv.smsType = 1;
            smsv.phone = "";
            //初始化输入状态提状
            _AccountDefaultValue = Account.Text;
            _CellPhoneNumberDefaultValue = CellPhoneNumber.Text;
            _VerificationCodeDefaultValue = VerificationCode.Text;
            _PasswordDefaultValue = SetPassword.Text;
            _PConfirmPasswordDefaultValue = ConfirmPassword.Text;

        }
        #region 账号输入框
        private void Account_Enter(object sender, EventArgs e)
        {
            // Comparing with the placeholder keeps real input: entering a box that already holds
            // typed text leaves it untouched.
            if (Account.Text == _AccountDefaultValue)
            {
                Account.Text = "";
                Account.ForeColor = System.Drawing.Color.Black;
            }
        }

        private void Account_Leave(object sender, EventArgs e)
        {
            // Putting the placeholder back fires TextChanged, so _Account becomes the placeholder
            // text again rather than an empty string.
            if (string.IsNullOrEmpty(Account.Text))
            {
                Account.Text = _AccountDefaultValue;
                Account.ForeColor = System.Drawing.Color.Gray;
            }
        }

        private void Account_TextChanged(object sender, EventArgs e)
        {
            _Account = Account.Text;
        }
        #endregion
        #region  手机号文本框
        private void CellPhoneNumber_Enter(object sender, EventArgs e)
        {
            if (CellPhoneNumber.Text == _CellPhoneNumberDefaultValue)
            {
                CellPhoneNumber.Text = "";
                CellPhoneNumber.ForeColor = System.Drawing.Color.Black;
            }
        }

        private void CellPhoneNumber_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(CellPhoneNumber.Text))
            {
                CellPhoneNumber.Text = _CellPhoneNumberDefaultValue;
                CellPhoneNumber.ForeColor = System.Drawing.Color.Gray;
            }
        }

        private void CellPhoneNumber_TextChanged(object sender, EventArgs e)
        {
            _CellPhoneNumber = CellPhoneNumber.Text;
        }
        #endregion
        #region 验证码
        private void VerificationCode_Enter(object sender, EventArgs e)
        {
            
            if (VerificationCode.Text == _VerificationCodeDefaultValue)
            {
                VerificationCode.Text = "";
                VerificationCode.ForeColor = System.Drawing.Color.Black;
            }
        }
        private void VerificationCode_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(VerificationCode.Text))
            {
                VerificationCode.Text = _VerificationCodeDefaultValue;
                VerificationCode.ForeColor = System.Drawing.Color.Gray;
            }
        }

        private void VerificationCode_TextChanged(object sender, EventArgs e)
        {
            _VerificationCode = VerificationCode.Text;
        }
        #endregion
        #region 密码
        private void SetPassword_Enter(object sender, EventArgs e)
        {
            if (SetPassword.Text == _PasswordDefaultValue)
            {
                SetPassword.Text = "";
                SetPassword.ForeColor = System.Drawing.Color.Black;
            }
        }

        private void SetPassword_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(SetPassword.Text))
            {
                SetPassword.Text = _PasswordDefaultValue;
                SetPassword.ForeColor = System.Drawing.Color.Gray;
            }
        }

        private void SetPassword_TextChanged(object sender, EventArgs e)
        {
            _Password = SetPassword.Text;
        }
        #endregion
        #region 确认密码
        private void ConfirmPassword_Enter(object sender, EventArgs e)
        {
            if (ConfirmPassword.Text == _PConfirmPasswordDefaultValue)
            {
                ConfirmPassword.Text = "";
                ConfirmPassword.ForeColor = System.Drawing.Color.Black;
            }
        }

        private void ConfirmPassword_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(ConfirmPassword.Text))
            {
                ConfirmPassword.Text = _PConfirmPasswordDefaultValue;
                ConfirmPassword.ForeColor = System.Drawing.Color.Gray;
            }
        }
        #endregion

        private void Registered_Click(object sender, EventArgs e)
        {
            // Both tests are needed. _Account is empty before any edit, and it equals the
            // placeholder after the box is entered and left empty.
            if (string.IsNullOrEmpty(_Account) || _Account == _AccountDefaultValue)
            {
                System.Windows.Forms.MessageBox.Show("请输入用户名！");
                return;
            }
            register.userName = _Account;
            if (!Public.IsPhoneNumber(_CellPhoneNumber))
            {
                System.Windows.Forms.MessageBox.Show("请输入正确的手机号！");
                return;
            }
            register.phone = _CellPhoneNumber;
            // _Password is empty while the password box text was never changed. Equality is
            // checked on the visible box texts, since the confirm box has no backing field.
            if (_Password.Length < 1 || SetPassword.Text != ConfirmPassword.Text)
            {
                System.Windows.Forms.MessageBox.Show("密码错误！");
                return;
            }
            register.password = _Password;
            // A code box left at its placeholder posts no code.
            register.code = _VerificationCode == _VerificationCodeDefaultValue ? "" : _VerificationCode;
            // Any exception from signing, posting or parsing is caught and dropped, so a network
            // failure ends the click without a message.
            try
            {
                string sUrl = Public.urlRegister;
                WebClient wc = new WebClient();
                // The timestamp is set before the hash loop, so it is both signed and posted.
                register.timestamp = Public.GettimeStamp(DateTime.Now);
                //hashTable必须是key-value的形式，而且按字母顺序排序，这是签名的基础
                IDictionary<string, string> signHash = new SortedDictionary<string, string>();
                //先把要请求的变量都写进hashtable，然后把字符串拼接后做一次sha256摘要算法，再赋值
                foreach (FieldInfo fd in register.GetType().GetFields())
                {
                    // The signature slot is hashed as appKey with the shared key instead of its
                    // own value. A signature left over from an earlier click therefore never feeds
                    // the new hash, and the key itself is never posted.
                    if (fd.Name == "signature")
                    {
                        signHash.Add("appKey", Public.appKey);
                    }
                    else
                    {
                        // Dictionary.Add throws on a repeated key, so a struct field named appKey
                        // would abort the request.
                        signHash.Add(fd.Name, fd.GetValue(register).ToString());
                    }
                }
                // The signature field is overwritten only after hashing. The second loop then
                // posts every field, the new signature included.
                register.signature = Public.SHA(Public.GetSignContent(signHash));

                NameValueCollection para = new NameValueCollection();
                foreach (FieldInfo fd in register.GetType().GetFields())
                {
                    para.Add(fd.Name, fd.GetValue(register).ToString());
                }
                // UploadValues sends the collection as a form-encoded POST and blocks the UI
                // thread until the reply arrives.
                byte[] retByte = wc.UploadValues(sUrl, "POST", para);
                string response = System.Text.Encoding.UTF8.GetString(retByte);
                // Every occurrence of ABC123EFGHIJKLMNOPQZZZZPPP in the reply text is replaced
                // with event before JSON deserialization.
                response = response.Replace("ABC123EFGHIJKLMNOPQZZZZPPP", "event");
                // Only the exact, case-sensitive string True counts as success. Any other value
                // shows Reason and keeps the form open.
                MailboxValidationReturn mailboxValidationReturn = JsonConvert.DeserializeObject<MailboxValidationReturn>(response);
                //MailboxRegister返回
                if (mailboxValidationReturn.Success == "True")
                {
                    this.Close();
                    return;
                }
                System.Windows.Forms.MessageBox.Show(mailboxValidationReturn.Reason);
            }
            catch
            { }
        }


        private void CloseWindow_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Only the phone number is checked here; the code box content goes into the sign-up
        /// request.
        /// </summary>
        private void GetCode_Click(object sender, EventArgs e)
        {
            // During the countdown no further code is sent.
            if ("false".Equals(GetCode.Tag)) return;
            // Tag starts out null, so the first click passes the cooldown check. The phone number
            // is then validated before any request is built.
            if (!Public.IsPhoneNumber(_CellPhoneNumber))
            {
                System.Windows.Forms.MessageBox.Show("请输入正确的手机号！");
                return;
            }
            smsv.phone = _CellPhoneNumber;
            try
            {
                // This is the same URL as registration. Only the struct's fields differ, fun among
                // them.
                string sUrl = Public.urlRegister;
                WebClient wc = new WebClient();
                smsv.timestamp = Public.GettimeStamp(DateTime.Now);
                //hashTable必须是key-value的形式，而且按字母顺序排序，这是签名的基础
                IDictionary<string, string> signHash = new SortedDictionary<string, string>();
                //先把要请求的变量都写进hashtable，然后把字符串拼接后做一次sha256摘要算法，再赋值
                foreach (FieldInfo fd in smsv.GetType().GetFields())
                {
                    if (fd.Name == "signature")
                    {
                        signHash.Add("appKey", Public.appKey);
                    }
                    else
                    {
                        // smsType is an int, so its value is signed and posted as its decimal
                        // text, for example 1.
                        signHash.Add(fd.Name, fd.GetValue(smsv).ToString());
                    }
                }
                smsv.signature = Public.SHA(Public.GetSignContent(signHash));

                NameValueCollection para = new NameValueCollection();
                foreach (FieldInfo fd in smsv.GetType().GetFields())
                {
                    para.Add(fd.Name, fd.GetValue(smsv).ToString());
                }
                byte[] retByte = wc.UploadValues(sUrl, "POST", para);
                string response = System.Text.Encoding.UTF8.GetString(retByte);
                MailboxValidationReturn mailboxValidationReturn = JsonConvert.DeserializeObject<MailboxValidationReturn>(response);
                //MailboxRegister返回
                if (mailboxValidationReturn.Success == "True")
                {
                    // The countdown runs on its own thread so its one-second sleeps do not freeze
                    // the form. The 60 is boxed here and unboxed as int in timer.
                    Thread thread = new Thread(timer);
                    thread.Start(60);
                    return;
                }
                System.Windows.Forms.MessageBox.Show(mailboxValidationReturn.Reason);
            }
            catch
            { }
        }
        /// <summary>
        /// Worked example with 60: the loop decrements before showing, so the button reads 59秒后重试
        /// down to 0秒后重试 over about 60 seconds. The final Invoke then restores the label and sets
        /// Tag back to true.
        /// </summary>
        private void timer(object time)
        {
            try
            {
                int i = (int)time;
                // Tag marks the button as cooling down; GetCode_Click ignores clicks until it is
                // "true" again.
                GetCode.Tag = "false";
                while (i>0)
                {
                    
                    i--;
                    // On this worker thread InvokeRequired is true, so the text update is
                    // marshalled to the UI thread. The else branch runs only if timer is called on
                    // the UI thread itself, where Sleep would block the form.
                    if (GetCode.InvokeRequired)
                    {
                        Action<string> actionDelegate = (seconds) => { this.GetCode.Text = seconds + "秒后重试"; };
                        this.GetCode.Invoke(actionDelegate, i.ToString());
                    }
                    else
                    {
                        this.GetCode.Text = i.ToString() + "秒后重试";
                    }
                    Thread.Sleep(1000);
                }
                Action action =
                () =>
                {
                    this.GetCode.Text = "发送验证码";
                    this.GetCode.Tag = "true";
                };
                // If the form is closed mid-countdown, an Invoke throws and the catch ends the
                // thread quietly.
                this.Invoke(action);
            }
            catch { }
        }

        private void MailBox_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The email form is modeless, so Show returns at once and this form closes right after
            // it appears.
            EMailRegistrationForm mailBox = new EMailRegistrationForm();
            mailBox.Show();
            this.Close();
        }
    }
}
