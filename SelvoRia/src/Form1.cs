/*
 * Runs a VPN connect and disconnect form through rasdial.exe. On load it restores the saved
 * username and password, starts one BackgroundWorker to fetch the server list from the portal, and
 * runs rasdial with no arguments to see whether a connection is already up. Clicking the button
 * either disconnects, or posts the password to the portal's verify page, saves the settings and
 * starts a second worker that dials the chosen protocol's phonebook entry. Both workers send their
 * UI changes back through Invoke. The connected field picks the button's branch, and serverHost,
 * set when the combo selection changes, is the address passed as /PHONE.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace SelvoRia
{
    [DesignerGenerated]
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Activated and Load are hooked up here, before InitializeComponent; the designer code
        /// wires the control events itself.
        /// </summary>
        public Form1()
        {
            this.Activated += Form1_Activated;
            this.Load += Form1_Load;
            InitializeComponent();
        }
        private int lRet;
        /// <summary>
        /// Raw lines from the server list, each "name,host"; servers keeps only the host part, at
        /// the same index as the matching combo item.
        /// </summary>
        private List<string> serversText;
        private List<string> servers;
        private string serverHost;
        private string serverName;
        /// <summary>
        /// 1 while a connection is believed to be up, otherwise 0; Button1_Click uses it to choose
        /// between disconnecting and connecting.
        /// </summary>
        private int connected;
        /// <summary>
        /// Written on the VPN worker thread and then read inside the delegate that the worker
        /// passes to Invoke.
        /// </summary>
        private int exitCode;
        private BackgroundWorker _myWorker;

        /// <summary>
        /// The setter moves the DoWork handler from the old worker to the new one, so assigning a
        /// fresh BackgroundWorker attaches myWorker_DoWork exactly once.
        /// </summary>
        internal virtual BackgroundWorker myWorker
        {
            get
            {
                return _myWorker;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                DoWorkEventHandler temp = myWorker_DoWork;
                if (_myWorker != null)
                    _myWorker.DoWork -= temp;
                _myWorker = value;
                if (_myWorker != null)
                    _myWorker.DoWork += temp;
            }
        }

        private BackgroundWorker _myVPNWorker;

        internal virtual BackgroundWorker myVPNWorker
        {
            get
            {
                return _myVPNWorker;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                DoWorkEventHandler temp = myVPNWorker_DoWork;
                if (_myVPNWorker != null)
                    _myVPNWorker.DoWork -= temp;
                _myVPNWorker = value;
                if (_myVPNWorker != null)
                    _myVPNWorker.DoWork += temp;
            }
        }

        /// <summary>
        /// Wraps a value in double quotes for a command line. Backslashes before a quote are
        /// doubled and the quote is escaped. Trailing backslashes are doubled so they can't escape
        /// the closing quote. Example: a"b\ becomes "a\"b\\". Null becomes "".
        /// </summary>
        private static string QuoteArgument(string value)
        {
            value = value ?? "";
            value = Regex.Replace(value, @"(\\*)""", @"$1$1\""");
            value = Regex.Replace(value, @"(\\+)$", @"$1$1");
            return "\"" + value + "\"";
        }

        /// <summary>
        /// Encrypts with DPAPI, tied to the current Windows user, and returns Base64. Null or empty
        /// is returned unchanged.
        /// </summary>
        private static string ProtectSetting(string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;
            byte[] data = ProtectedData.Protect(System.Text.Encoding.UTF8.GetBytes(value), null, DataProtectionScope.CurrentUser);
            return Convert.ToBase64String(data);
        }

        /// <summary>
        /// Reverses ProtectSetting. Text that isn't Base64, or that won't decrypt for this user, is
        /// returned as it is instead of throwing.
        /// </summary>
        private static string UnprotectSetting(string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;
            try
            {
                byte[] data = ProtectedData.Unprotect(Convert.FromBase64String(value), null, DataProtectionScope.CurrentUser);
                return System.Text.Encoding.UTF8.GetString(data);
            }
            catch (FormatException)
            {
                return value;
            }
            catch (CryptographicException)
            {
                return value;
            }
        }

        /// <summary>
        /// Disconnects when connected is above 0; otherwise does the first connect step on the UI
        /// thread and hands the dialing to myVPNWorker.
        /// </summary>
        private void Button1_Click(object sender, EventArgs e)
        {
            var p = new Process();
            if (connected > 0)
            {
                // /DISCONNECT is run with no entry name. Its output is read to the end, and the
                // state is then reset whatever the exit code was.
                var startInfo = new ProcessStartInfo("rasdial.exe", "/DISCONNECT");
                startInfo.UseShellExecute = false;
                startInfo.RedirectStandardOutput = true;
                startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                startInfo.CreateNoWindow = true;
                p.StartInfo = startInfo;
                p.Start();
                using (var reader = p.StandardOutput)
                {
                    reader.ReadToEnd();
                }

                connected = 0;
                Button1.Text = "Connect";
            }
            else
            {
                // The web request below runs synchronously, so the form doesn't respond until the
                // portal answers.
                Button1.Text = "Connecting 1/2";
                Button1.Enabled = false;
                // The password goes form-encoded in the body and the username in the query string;
                // both are escaped.
                string postData = "password=" + Uri.EscapeDataString(TextBox2.Text);
                var request = System.Net.WebRequest.Create(My.MySettingsProperty.Settings.PortalUrl + "windows/verify.php?username=" + Uri.EscapeDataString(TextBox1.Text));
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = postData.Length;
                var requestStream = request.GetRequestStream();
                requestStream.Write(System.Text.Encoding.UTF8.GetBytes(postData), 0, postData.Length);
                requestStream.Close();
                var response = request.GetResponse();
                var reader = new StreamReader(response.GetResponseStream());
                // Only the first line of the portal's reply is read.
                string reply = reader.ReadLine();
                reader.Close();
                // A reply longer than one character replaces the password box. That text is what
                // gets saved and then passed to rasdial. An empty reply keeps what was typed.
                if (reply != null && reply.Length > 1)
                    TextBox2.Text = reply;
                Button1.Enabled = true;
                Button1.Text = "Connecting 2/2";
                // The button stays disabled here; the worker's Invoke delegate enables it again
                // once rasdial returns.
                Button1.Enabled = false;
                My.MySettingsProperty.Settings.Username = TextBox1.Text;
                // Stored encrypted; Form1_Load reads it back through UnprotectSetting.
                My.MySettingsProperty.Settings.Password = ProtectSetting(TextBox2.Text);
                My.MySettingsProperty.Settings.Server = ComboBox1.Text;
                My.MySettingsProperty.Settings.Save();
                // Each connect uses a new worker; the property setter attaches myVPNWorker_DoWork
                // before RunWorkerAsync.
                myVPNWorker = new BackgroundWorker();
                myVPNWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Runs on the worker thread and reads the controls' Text and Checked values directly. It
        /// copies the protocol's template phonebook to a -1 file and dials that entry, with /PHONE
        /// set to serverHost.
        /// </summary>
        private void myVPNWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            string currentPath = Application.StartupPath;
            string cmdArgs = "";
            // RadioButton1 selects PPTP; otherwise, including the default where RadioButton2
            // starts checked, IKEv2 is used.
            if (RadioButton1.Checked)
            {
                Console.WriteLine("Connect PPTP");
                FileSystem.FileCopy(currentPath + "/SelvoRiapptp.pbk", currentPath + "/SelvoRiapptp-1.pbk");
                cmdArgs = "SelvoRiaPPTP " + QuoteArgument(TextBox1.Text) + " " + QuoteArgument(TextBox2.Text) + " /PHONE:" + QuoteArgument(serverHost) + " /PHONEBOOK:\"" + currentPath + "\\SelvoRiapptp-1.pbk\"";
            }
            else
            {
                Console.WriteLine("Connect IPSec");
                FileSystem.FileCopy(currentPath + "/SelvoRiaIPSec.pbk", currentPath + "/SelvoRiaIPSec-1.pbk");
                cmdArgs = "SelvoRiaIPSecIkev2 " + QuoteArgument(TextBox1.Text) + " " + QuoteArgument(TextBox2.Text) + " /PHONE:" + QuoteArgument(serverHost) + " /PHONEBOOK:\"" + currentPath + "\\SelvoRiaIPSec-1.pbk\"";
            }

            Process p = new Process();
            var startInfo = new ProcessStartInfo("rasdial.exe", cmdArgs);
            startInfo.UseShellExecute = false;
            startInfo.RedirectStandardOutput = true;
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;
            startInfo.CreateNoWindow = true;
            p.StartInfo = startInfo;
            p.Start();
            // Standard output is drained before WaitForExit so rasdial can't block on a full pipe.
            using (var reader = p.StandardOutput)
                reader.ReadToEnd();
            p.WaitForExit();
            exitCode = p.ExitCode;
            // Control changes must run on the UI thread, so the result is applied through Invoke.
            this.Invoke(new MethodInvoker(delegate ()
                {
                    if (exitCode == 0)
                    {
                        connected = 1;
                        Button1.Text = "Disconnect";
                    }
                    else
                    {
                        Console.WriteLine("Exitcode: " + Conversions.ToString(exitCode));
                        connected = 0;
                        Button1.Text = "Connect";
                        // Code 691 gets an authentication message; any other nonzero code is shown
                        // as a number.
                        if (exitCode == 691)
                            MessageBox.Show("Incorrect Username or Password, or Account Expired", "Auth Error", MessageBoxButtons.OK);
                        else
                            MessageBox.Show("Windows Error: " + Conversions.ToString(exitCode), "Error", MessageBoxButtons.OK);
                    }

                    Button1.Enabled = true;
                }
                )
              );
        }

        /// <summary>
        /// The selected index also indexes servers, because both lists are filled in the same
        /// order. Setting SelectedIndex in myWorker_DoWork raises this event too, which sets
        /// serverHost during loading.
        /// </summary>
        private void ComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            string server = servers[ComboBox1.SelectedIndex];
            Console.WriteLine(server);
            serverHost = server;
        }

        private void Form1_Activated(object sender, EventArgs e)
        {
            Console.WriteLine("Activated");
        }

        /// <summary>
        /// Restores the settings, starts the server fetch in the background, then checks the
        /// current connection state synchronously.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            Console.WriteLine("Loaded Form");
            TextBox1.Text = My.MySettingsProperty.Settings.Username;
            TextBox2.Text = UnprotectSetting(My.MySettingsProperty.Settings.Password);
            ComboBox1.Text = "Loading . . .";
            ComboBox1.Enabled = false;
            myWorker = new BackgroundWorker();
            myWorker.RunWorkerAsync();
            connected = 0;
            Button1.Text = "Connect";
            // rasdial with no arguments lists the active connections; output containing
            // "Connected" marks the form as connected.
            var p = new Process();
            var startInfo = new ProcessStartInfo("rasdial.exe", "");
            startInfo.UseShellExecute = false;
            startInfo.RedirectStandardOutput = true;
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;
            startInfo.CreateNoWindow = true;
            p.StartInfo = startInfo;
            p.Start();
            string result;
            using (var reader = p.StandardOutput)
                result = reader.ReadToEnd();
            if (result.Contains("Connected"))
            {
                connected = 1;
                Button1.Text = "Disconnect";
            }

            // An empty username shows the placeholders "Email" and "Password" with masking turned
            // off; TextBox1_GotFocus clears them.
            if (TextBox1.Text.Length < 1)
            {
                TextBox1.Text = "Email";
                TextBox2.Text = "Password";
                TextBox2.UseSystemPasswordChar = false;
            }
        }

        /// <summary>
        /// Reads every line on the worker thread before calling Invoke, so only the combo filling
        /// happens on the UI thread.
        /// </summary>
        private void myWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            string currentPath = Application.StartupPath;
            Console.WriteLine(currentPath);
            serversText = new List<string>();
            var request = System.Net.WebRequest.Create(My.MySettingsProperty.Settings.PortalUrl + "servers/getServers.php?windows=windows");
            var response = request.GetResponse();
            var reader = new StreamReader(response.GetResponseStream());
            string serverLine = reader.ReadLine();
            while (serverLine != null)
            {
                serversText.Add(serverLine);
                serverLine = reader.ReadLine();
            }

            Console.WriteLine("Receieved Servers");
            this.Invoke(new MethodInvoker(delegate ()
                {
                    servers = new List<string>();
                    int i = 0;
                    bool serverSelected = false;
                    // Walks serversText by index. Each line is split on commas: field 0 is the
                    // display name and field 1 is the host.
                    string line = serversText.Count > 0 ? serversText[i] : null;
                    while (line is object)
                    {
                        string[] serv = line.Split(',');
                        ComboBox1.Items.Add(serv[0]);
                        servers.Add(serv[1]);
                        if (i + 1 < serversText.Count)
                        {
                            line = serversText[i + 1];
                        }
                        else
                        {
                            line = null;
                        }

                        // Case-insensitive match against the saved server name; if several entries
                        // match, the last one stays selected.
                        if (Strings.StrComp(serv[0], My.MySettingsProperty.Settings.Server, Microsoft.VisualBasic.CompareMethod.Text) == 0)
                        {
                            ComboBox1.SelectedIndex = i;
                            serverSelected = true;
                        }

                        i++;
                    }

                    // Falls back to the first entry, if the list has one.
                    if (!serverSelected && servers.Count > 0)
                        ComboBox1.SelectedIndex = 0;
                    ComboBox1.Enabled = true;
                }
                )
              );
        }

        private void PictureBox1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clears both boxes and turns masking back on only while the username still shows the
        /// "Email" placeholder (compared case-insensitively), so typed text is kept.
        /// </summary>
        private void TextBox1_GotFocus(object sender, EventArgs e)
        {
            Console.WriteLine("GotFocus");
            if (Strings.StrComp(TextBox1.Text, "Email", CompareMethod.Text) == 0)
            {
                TextBox1.Text = "";
                TextBox2.Text = "";
                TextBox2.UseSystemPasswordChar = true;
            }
        }

        private void RadioButton2_CheckedChanged(object sender, EventArgs e)
        {
        }
    }
}
