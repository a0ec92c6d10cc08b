/*
 * Runs the phone registration form, the ID-card reading of MainForm, the Qiniu cloud upload and
 * the cloud icon navigation against a LocalService on a loopback port. StandInService is shared by
 * the whole class through IClassFixture; it starts that service once and deletes its store folder
 * at the end. xUnit builds a new UnopenedPartsTests for each test, and its constructor points the
 * program at the service through environment variables that Dispose clears. Forms are driven
 * through private fields found by reflection, and MessageOf reads and closes any message box that
 * an action opens.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CustomControls.CloudControls;
using DrawToolLib;
using ICSharpCode.SharpZipLib.Zip;
using LabelDesigner;
using LabelDesigner.AidForm.LoginForm;
using StubService;
using Xunit;

namespace Tests
{
    /// <summary>The stand-in service of stubs/StubService on a free loopback port, one for the class.</summary>
    public class StandInService : IDisposable
    {
        public readonly LocalService Service;

        public StandInService()
        {
            // Binding to port 0 lets the system pick a free port, which is read back and released
            // so LocalService can listen on it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // The store folder is named after the port. The key passed here matches the value the
            // tests put in LABELDESIGNER_APP_KEY.
            Service = new LocalService(port, "test-key", Path.Combine(Path.GetTempPath(), "StandInStore_" + port));
            Service.Start();
        }

        public void Dispose()
        {
            Service.Dispose();
            // The folder is deleted only when present, with everything in it.
            if (Directory.Exists(Service.StoreFolder))
                Directory.Delete(Service.StoreFolder, true);
        }
    }

    /// <summary>
    /// Parts that no window of the program opens: phone registration, the ID-card reader, the
    /// cloud icon navigation and the cloud upload, against the stand-ins of stubs/.
    /// </summary>
    public class UnopenedPartsTests : IClassFixture<StandInService>, IDisposable
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        private readonly LocalService service;

        public UnopenedPartsTests(StandInService standIn)
        {
            service = standIn.Service;
            // The forms and the upload under test are aimed at the service through these
            // variables, which are set before each test runs.
            Environment.SetEnvironmentVariable("LABELDESIGNER_REGISTER_URL", service.BaseAddress + "register");
            Environment.SetEnvironmentVariable("LABELDESIGNER_APP_KEY", "test-key");
            Environment.SetEnvironmentVariable("LABELDESIGNER_TOKEN_URL", service.BaseAddress + "getToken");
            Environment.SetEnvironmentVariable("QINIU_UPLOAD_HOST", service.BaseAddress);
            // Under Mono a WebClient call on the UI thread can deadlock on this context (README).
            WindowsFormsSynchronizationContext.AutoInstall = false;
            // Clearing the current context as well drops any context that an earlier form already
            // installed on this thread.
            SynchronizationContext.SetSynchronizationContext(null);
        }

        public void Dispose()
        {
            // Clearing the variables after each test keeps them from reaching tests of other
            // classes.
            Environment.SetEnvironmentVariable("LABELDESIGNER_REGISTER_URL", null);
            Environment.SetEnvironmentVariable("LABELDESIGNER_APP_KEY", null);
            Environment.SetEnvironmentVariable("LABELDESIGNER_TOKEN_URL", null);
            Environment.SetEnvironmentVariable("QINIU_UPLOAD_HOST", null);
            WindowsFormsSynchronizationContext.AutoInstall = true;
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Private).GetValue(owner);
        }

        /// <summary>Runs the action and returns the text of the message box it shows (closing it), or null.</summary>
        private static string MessageOf(Action action)
        {
            string text = null;
            // A Windows Forms timer ticks on this thread, so it still runs inside the message loop
            // of a modal box that the action opens. Every 100 ms it looks for MessageBoxForm
            // instances and closes them.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // ToArray copies the list first, because closing a box changes
                // Application.OpenForms during the loop. If several boxes are found, the text of
                // the last one is kept.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                {
                    text = (string)box.GetType().GetField("msgbox_text", Private).GetValue(box);
                    box.Close();
                }
            };
            timer.Start();
            // The timer is disposed even if the action throws. When no box is shown, the returned
            // text stays null.
            try { action(); }
            finally { timer.Dispose(); }
            return text;
        }

        /// <summary>Opens the registration form, fills it in and clicks Registered; returns the message shown.</summary>
        private static string Register(PhoneRegistrationForm form, string phone, string password, string confirm)
        {
            // Showing the form first matters, because Button.PerformClick raises Click only when
            // the button can be selected, which needs it visible.
            form.Show();
            Field<TextBox>(form, "Account").Text = "alice";
            Field<TextBox>(form, "CellPhoneNumber").Text = phone;
            Field<TextBox>(form, "SetPassword").Text = password;
            Field<TextBox>(form, "ConfirmPassword").Text = confirm;
            // The user name is the same in every call. The phone numbers differ between tests
            // because the service keeps its registrations for the whole class.
            return MessageOf(() => Field<Button>(form, "Registered").PerformClick());
        }

        [Fact]
        public void Registration_refuses_a_wrong_phone_number_and_mismatched_passwords()
        {
            using (PhoneRegistrationForm form = new PhoneRegistrationForm())
            {
                // Ten digits are refused before any password check, while eleven digits with
                // different passwords reach the password message. Neither refusal closes the form.
                Assert.Equal("请输入正确的手机号！", Register(form, "1380013800", "secret", "secret"));
                Assert.Equal("密码错误！", Register(form, "13800138000", "secret", "secret2"));
                Assert.False(form.IsDisposed);
            }
        }

        [Fact]
        public void Registration_posts_a_signed_form_closes_when_accepted_and_shows_the_reason_of_a_refusal()
        {
            PhoneRegistrationForm first = new PhoneRegistrationForm();
            // An accepted registration shows no box and closes the form, which disposes a form
            // opened with Show.
            Assert.Null(Register(first, "13800138000", "secret", "secret"));
            Assert.True(first.IsDisposed);
            using (PhoneRegistrationForm second = new PhoneRegistrationForm())
            {
                // The same number a second time is refused by the service. Its reason is shown as
                // the message, and the form stays open.
                Assert.Equal("该手机号已注册", Register(second, "13800138000", "secret", "secret"));
                Assert.False(second.IsDisposed);
            }
        }

        [Fact]
        public void Registration_refuses_a_placeholder_user_name_and_posts_the_code()
        {
            using (PhoneRegistrationForm form = new PhoneRegistrationForm())
            {
                form.Show();
                // Leaving the user name for the code box puts the placeholder back.
                TextBox code = Field<TextBox>(form, "VerificationCode");
                code.Focus();
                code.Text = "4321";
                // The click finds the placeholder rather than a name and shows the user name
                // message. Register then fills in the name, and the service must receive the typed
                // code.
                Assert.Equal("请输入用户名！", MessageOf(() => Field<Button>(form, "Registered").PerformClick()));
                Assert.Null(Register(form, "13900139000", "secret", "secret"));
                Assert.Equal("4321", service.LastRegisterForm["code"]);
            }
            using (PhoneRegistrationForm form = new PhoneRegistrationForm())
            {
                form.Show();
                // The code box entered and left empty shows its placeholder again.
                Field<TextBox>(form, "VerificationCode").Focus();
                Field<TextBox>(form, "SetPassword").Focus();
                Assert.Null(Register(form, "13900139001", "secret", "secret"));
                // An empty code is posted as an empty string, not as the placeholder text.
                Assert.Equal("", service.LastRegisterForm["code"]);
            }
        }

        [Fact]
        public void Registration_sends_one_code_during_the_countdown()
        {
            using (PhoneRegistrationForm form = new PhoneRegistrationForm())
            {
                form.Show();
                Button getCode = Field<Button>(form, "GetCode");
                Field<TextBox>(form, "CellPhoneNumber").Text = "13600136000";
                // The first click posts the phone. The loop then pumps messages for up to 5 s
                // until the button shows its countdown text.
                getCode.PerformClick();
                Assert.Equal("13600136000", service.LastRegisterForm["phone"]);
                DateTime end = DateTime.Now.AddSeconds(5);
                while (DateTime.Now < end && !getCode.Text.EndsWith("秒后重试"))
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                Field<TextBox>(form, "CellPhoneNumber").Text = "13600136001";
                // A second click during the countdown, with another number, must not post: the
                // service still holds the first phone.
                getCode.PerformClick();
                Assert.Equal("13600136000", service.LastRegisterForm["phone"]);
                form.Close();
                // The countdown ends at its next second, once the form is gone.
                for (end = DateTime.Now.AddSeconds(1.5); DateTime.Now < end; Thread.Sleep(20))
                    Application.DoEvents();
            }
        }

        [Fact]
        public void Id_card_reading_task_puts_the_card_into_the_open_label()
        {
            // A label with texts keyed Name, Number and Address, opened as a .tsk given at start.
            string dir = Path.Combine(Path.GetTempPath(), "IdCardTest_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            DrawArea label = new DrawArea();
            foreach (string key in new[] { "Name", "Number", "Address" })
            {
                // Each text's y is 10 plus 40 times the count already added, so 10, 50 and 90. Its
                // first data source holds Type "0" and the key plus a question mark as FirstValue,
                // which the card must replace.
                DrawWinText text = new DrawWinText(10, 10 + 40 * label.GraphicsList.Count, 200, 30);
                text.Key = key;
                text.DataSourceList.Add(new Dictionary<string, string> { { "Type", "0" }, { "FirstValue", key + "?" } });
                label.GraphicsList.Add(text);
            }
            string tsk = Path.Combine(dir, "card.tsk");
            // The .tsk is a zip whose only entry, card.prt, holds the label as written by
            // Save2XML.
            using (ZipOutputStream zip = new ZipOutputStream(File.Create(tsk)))
            {
                zip.PutNextEntry(new ZipEntry("card.prt"));
                label.Save2XML(zip);
            }
            // The stand-in reader's card.
            string card = Path.Combine(dir, "card.txt");
            File.WriteAllText(card, "name=张三\nnumber=110101199003074578\naddress=北京市东城区1号\n");
            // The reader is given the card file through this variable, which is cleared again in
            // finally.
            Environment.SetEnvironmentVariable("LABELDESIGNER_IDCARD_FILE", card);
            try
            {
                // MainForm opens the .tsk named in its constructor, and messages are pumped once
                // before the open area is read.
                using (MainForm form = new MainForm(tsk))
                {
                    form.Show();
                    Application.DoEvents();
                    DrawArea open = Field<DrawArea>(form, "currentDrawArea");
                    Assert.Equal(3, open.GraphicsList.Count);
                    bool offUiThread = false;
                    // InvokeRequired is true when an invalidation comes from another thread, so
                    // the flag records whether any repaint was requested off the UI thread.
                    open.Invalidated += (s, e) => offUiThread |= open.InvokeRequired;

                    // The private click handler is invoked directly with a null sender. The values
                    // arrive later, so they are polled below.
                    typeof(MainForm).GetMethod("btnReplaceInfo_Click", Private).Invoke(form, new object[] { null, EventArgs.Empty });

                    // Single throws if a key is missing or appears twice. The value read is
                    // FirstValue of the first data source.
                    Func<string, string> value = key => open.GraphicsList.ToList().Single(o => o.Key == key).DataSourceList[0]["FirstValue"];
                    DateTime end = DateTime.Now.AddSeconds(10);
                    // Messages are pumped for up to 10 s until the name and address arrive; the
                    // number is checked only afterwards.
                    while (DateTime.Now < end && (value("Name") != "张三" || value("Address") != "北京市东城区1号"))
                    {
                        Application.DoEvents();
                        Thread.Sleep(50);
                    }
                    Assert.Equal("张三", value("Name"));
                    Assert.Equal("110101199003074578", value("Number"));
                    Assert.Equal("北京市东城区1号", value("Address"));
                    // Each invalidation during the update must have come from the UI thread.
                    Assert.False(offUiThread);
                    form.Close();
                }
            }
            finally
            {
                // Taking the card off leaves the endless reading task with nothing to report.
                Directory.Delete(dir, true);
                Environment.SetEnvironmentVariable("LABELDESIGNER_IDCARD_FILE", null);
            }
        }

        [Fact]
        public void Cloud_upload_fetches_a_token_and_stores_the_file_under_its_name()
        {
            string file = Path.GetTempFileName();
            // A short binary file checks that the upload keeps every byte as written.
            File.WriteAllBytes(file, new byte[] { 0x50, 0x4B, 0xE4, 0xB8, 0x0D, 0x0A, 0x00, 0xFF });
            try
            {
                // The result must carry the key given and a 40-character hash. The service must
                // store the bytes unchanged under that key in its store folder.
                Tools.UploadToQiniuCloud.QiniuResult result = Tools.UploadToQiniuCloud.UploadData("label.prt", file, true);
                Assert.Equal("label.prt", result.key);
                Assert.Equal(40, result.hash.Length);
                Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(Path.Combine(service.StoreFolder, "label.prt")));
            }
            finally
            {
                File.Delete(file);
            }
        }

        private OptionNavigation OpenNavigation(Form host)
        {
            OptionNavigation navigation = new OptionNavigation { Dock = DockStyle.Fill };
            // Common has three children: two use the service's icons address and one its gone
            // address. Other has no children.
            navigation.items = new List<OptionNavigationItem>
            {
                new OptionNavigationItem { Name = "Common", Tag = "1", ChildItem = new List<OptionNavigationItem>
                {
                    new OptionNavigationItem { Name = "Arrows", Tag = "11", InterfaceAddress = service.BaseAddress + "icons" },
                    new OptionNavigationItem { Name = "Transport", Tag = "12", InterfaceAddress = service.BaseAddress + "icons" },
                    new OptionNavigationItem { Name = "Gone", Tag = "13", InterfaceAddress = service.BaseAddress + "gone" },
                } },
                new OptionNavigationItem { Name = "Other", Tag = "2", ChildItem = new List<OptionNavigationItem>() },
            };
            // The host is sized to the navigation's own size before the docked control is added
            // and shown.
            host.ClientSize = navigation.Size;
            host.Controls.Add(navigation);
            host.Show();
            return navigation;
        }

        /// <summary>Pumps messages until the navigation shows icon tiles (at most 20 s).</summary>
        private static List<PictureBox> WaitForTiles(OptionNavigation navigation)
        {
            // flp_content holds the tiles. If none appear within 20 s, an empty list comes back
            // and the caller's assertions fail.
            FlowLayoutPanel content = Field<FlowLayoutPanel>(navigation, "flp_content");
            DateTime end = DateTime.Now.AddSeconds(20);
            while (DateTime.Now < end && !content.Controls.OfType<PictureBox>().Any())
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return content.Controls.OfType<PictureBox>().ToList();
        }

        [Fact]
        public void Cloud_icons_list_the_categories_show_the_first_ones_icons_and_report_a_click()
        {
            using (Form host = new Form())
            {
                OptionNavigation navigation = OpenNavigation(host);
                string clicked = null;
                // SelectItemClick is raised with the clicked PictureBox as sender, and the handler
                // records that box's Tag.
                navigation.SelectItemClick += (s, e) => clicked = (string)((PictureBox)s).Tag;

                // No node is clicked before the tiles are awaited.
                List<PictureBox> tiles = WaitForTiles(navigation);

                TreeView tree = Field<TreeView>(navigation, "stv");
                Assert.Equal(new[] { "Common", "Other" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                // Three tiles are expected in this order, each with an image loaded.
                Assert.Equal(new[] { "1101", "1102", "1103" }, tiles.Select(t => (string)t.Tag));
                Assert.All(tiles, t => Assert.NotNull(t.Image));

                // OnMouseDown is protected on Control, hence the reflection. A left press on the
                // second tile must raise SelectItemClick with its tag.
                typeof(Control).GetMethod("OnMouseDown", Private).Invoke(tiles[1], new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
                Assert.Equal("1102", clicked);
            }
        }

        [Fact]
        public void Cloud_icons_clicking_a_category_row_or_one_whose_list_fails_does_not_fail()
        {
            using (Form host = new Form())
            {
                OptionNavigation navigation = OpenNavigation(host);
                WaitForTiles(navigation);
                TreeView tree = Field<TreeView>(navigation, "stv");
                MethodInfo click = typeof(TreeView).GetMethod("OnNodeMouseClick", Private);
                // Other has no children. Clicking its row must not throw, which Invoke would
                // surface as a TargetInvocationException.
                click.Invoke(tree, new object[] { new TreeNodeMouseClickEventArgs(tree.Nodes[1], MouseButtons.Left, 1, 5, 5) });

                // The service answers 404 for this one: the no-data image shows.
                FlowLayoutPanel content = Field<FlowLayoutPanel>(navigation, "flp_content");
                // Clearing the background first lets the loop below see when the no-data image is
                // set.
                content.BackgroundImage = null;
                // Nodes[0].Nodes[2] is the Gone child. Messages are pumped for up to 10 s until a
                // background image appears.
                click.Invoke(tree, new object[] { new TreeNodeMouseClickEventArgs(tree.Nodes[0].Nodes[2], MouseButtons.Left, 1, 5, 5) });
                for (DateTime end = DateTime.Now.AddSeconds(10); DateTime.Now < end && content.BackgroundImage == null; Thread.Sleep(20))
                    Application.DoEvents();
                Assert.NotNull(content.BackgroundImage);
            }
        }
    }
}
