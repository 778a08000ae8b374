/*
 * Collects a client number and password, checks them with the server through a background HTTP
 * request, and opens the uploader window once the server's JSON reply marks the client as logged
 * in. The client field is replaced by each login reply, and sendFile later builds its upload
 * requests from that field. The registry values "nick" and "pass" keep the client number and the
 * hashed password between runs: Form1_Load reads them, login writes them, and
 * chSavePass_CheckedChanged deletes "pass". If the reply reports a subversion above verze.Minor,
 * the form closes and starts the updater instead.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Newtonsoft.Json;

namespace _24uploader
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Holds the current UI strings. The constructor and both language menu handlers set it
        /// through setLangStrings.
        /// </summary>
        INIReader langStrings;
        /// <summary>
        /// Replaced as a whole by the deserialized login reply and reset by logout. Anyone still
        /// holding an earlier reference keeps the old object.
        /// </summary>
        registration client = new registration();
        /// <summary>
        /// Only Minor is compared with the server's subversion. For example, a reply with
        /// subversion 3 against Minor 2 triggers the update. Major is never checked.
        /// </summary>
        System.Version verze = new Version(1, 2);

        public Form1()
        {
            InitializeComponent();
            this.Icon = global::_24uploader.Properties.Resources.ico24cz;
            langStrings = setLangStrings(new INIReader(INIReader.getLanguageString()));
            // login() only acts when client.loged is true, and here client is a freshly
            // constructed registration.
            login();
        }
        /// <summary>
        /// Returns whatever registration instance client points to at the time of the call.
        /// </summary>
        public registration Gclient
        {
            get
            {
                return client;
            }
        }
        public void debuger(string e)
        {
        }        
        private void bLogin_Click(object sender, EventArgs e)
        {
            bool cnGiven = false, pwGiven = false;            
                        
            Utility.ModifyRegistry.ModifyRegistry myRegistry = new Utility.ModifyRegistry.ModifyRegistry();            
            // Read before validation so that a stored hash counts as a given password even though
            // the disabled password box is empty.
            string pass_check = myRegistry.Read("pass");

            if (cn_input.Text == "") cn_input.BackColor = Color.LightPink;
            else
            {
                cn_input.BackColor = Color.White;
                cnGiven = true;
            }
            if (pw_input.Text == "" && pass_check == null) pw_input.BackColor = Color.LightPink;
            else
            {
                pw_input.BackColor = Color.White;
                pwGiven = true;
            }
                // The request is sent only when both fields pass. Otherwise the empty fields stay
                // highlighted pink.
                if (cnGiven)
                    if (pwGiven)
                    {                                                
                        l_progressStatus.Text = langStrings.searchKey("loginProcess");
                        l_progressStatus.Visible = true;
                        client.cn = cn_input.Text;
                        // The stored value is used as-is because login() wrote client.pw, which
                        // already holds the hash. Only typed text goes through registration.md5.
                        if (pass_check != null)
                        {
                            client.pw = pass_check;                            
                        }
                        else
                        {
                            client.pw = registration.md5(pw_input.Text);
                        }
                        sysInfo sysinfo = new sysInfo();
                        sysinfo.getOSInfo();
                        FTPuploader2.HttpSettings hs = new FTPuploader2.HttpSettings();
                        FTPuploader2.HTTPconnect httpConnect = new FTPuploader2.HTTPconnect();

                        hs.Host = Properties.Resources.serverUrl;
                        hs.TargetFolder = "/tools/uploaderLogin";
                        // Only the machine description is escaped here. The cn and pw values are
                        // appended exactly as they are.
                        hs.RequestFile = "?cn=" + client.cn + "&pw=" + client.pw +  "&machine=" + Uri.EscapeUriString(sysinfo.ToString());
                        
                        httpConnect.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(loginProgress);
                        httpConnect.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(loginComplete);
                        // The reply arrives in loginComplete. The button stays disabled until
                        // then, and loginComplete re-enables it on cancellation or on a rejected
                        // login.
                        httpConnect.RunWorkerAsync(hs);
                        statusBar.Text = langStrings.searchKey("loginProcess");
                        bLogin.Enabled = false;                        
                    }
        }
        private void login()
        {
            if (client.loged)
            {
                Utility.ModifyRegistry.ModifyRegistry myRegistry = new Utility.ModifyRegistry.ModifyRegistry();
                // The client number is written on every successful login. The password hash is
                // written only while the checkbox is checked.
                myRegistry.Write("nick", client.cn);

                if (chSavePass.Checked)
                {
                    myRegistry.Write("pass", client.pw);
                    pw_input.Enabled = false;
                }

                // The uploader receives this form. The form is hidden rather than closed, so this
                // instance and its client state stay alive.
                uploader newUploader = new uploader(this);
                this.Hide();
                newUploader.Show();
            }
        }
        public void sendFile(string doc)
        {
            FTPuploader2.HttpSettings hs = new FTPuploader2.HttpSettings();
            FTPuploader2.HTTPconnect httpConnect = new FTPuploader2.HTTPconnect();

            hs.Host = Properties.Resources.serverUrl;
            hs.TargetFolder = "tools/uploaderSend";
            // The filename is sent twice: escaped as given, and escaped after
            // functions.removeDiacritics. The pid comes from the last login reply.
            hs.RequestFile = "?cn=" + client.cn + "&pw=" + client.pw + "&ftp=" + client.ftp_pass + "&origFilename=" + Uri.EscapeDataString(doc) + "&filename=" + Uri.EscapeDataString(functions.removeDiacritics(doc)) + "&pid=" + client.pid;
            
            httpConnect.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(sendFileComplete);
            httpConnect.RunWorkerAsync(hs);
        }
        public void sendFile(string doc, choiceItem produkt)
        {
            FTPuploader2.HttpSettings hs = new FTPuploader2.HttpSettings();
            FTPuploader2.HTTPconnect httpConnect = new FTPuploader2.HTTPconnect();

            hs.Host = Properties.Resources.serverUrl;
            hs.TargetFolder = "tools/uploaderSend";
            // Same request as the single-argument overload, plus the product URL, which is
            // appended unescaped. Both overloads report through sendFileComplete.
            hs.RequestFile = "?cn=" + client.cn + "&pw=" + client.pw + "&ftp=" + client.ftp_pass + "&origFilename=" + Uri.EscapeDataString(doc) + "&filename=" + Uri.EscapeDataString(functions.removeDiacritics(doc)) + "&pid=" + client.pid + "&pUrl=" + produkt.url;

            httpConnect.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(sendFileComplete);
            httpConnect.RunWorkerAsync(hs);
        }
        public void logout()
        {
            // Drops the logged-in credentials in memory only. The registry entries stay, so a
            // saved password is still used on the next login.
            client = new registration();
            pw_input.Text = "";
            bLogin.Enabled = true;
            l_progressStatus.Text = langStrings.searchKey("logOut");
        }
        private void update24()
        {
            this.Close();
            // The updater path is built from the running executable's folder.
            string path = Path.GetDirectoryName(Application.ExecutablePath) +  "\\24updater.exe";
            System.Diagnostics.Process.Start(path);                
        }
        private void loginProgress(object sender, ProgressChangedEventArgs e)
        {
            // Assumes every progress report carries a non-null UserState, because ToString is
            // called on it directly.
            l_progressStatus.Text = e.UserState.ToString();
            l_progressStatus.Visible = true;
        }
        private void loginComplete(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // A cancelled request re-enables the button so the user can retry.
            if (e.Cancelled)
            {
                l_progressStatus.Text = langStrings.searchKey("logError");
                bLogin.Enabled = true;
                return;
            }
            string result = e.Result.ToString();
            JsonReader reader = new JsonTextReader(new StringReader(result));
            JsonSerializer serializer = new JsonSerializer();
            // The server reply becomes the new client object, including loged, subversion, pid and
            // the other fields used later.
            client = (registration)serializer.Deserialize(reader, typeof(registration));                        
            bool updated = (client.subversion > verze.Minor);

            if (updated)
            {
                update24();
                return;
            }
            if (client.loged)
            {
                l_progressStatus.Text = langStrings.searchKey("logOK");
                login();
                return;
            }
            else
            {
                bLogin.Enabled = true;
                l_progressStatus.Text = langStrings.searchKey("logKO");
            }
        }
        private void sendFileComplete(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // An error or a cancellation turns into the localized error text. Any reply other than
            // exactly "OK" is shown in a message box, and success shows nothing.
            string result = (e.Error != null || e.Cancelled) ? langStrings.searchKey("logError") : e.Result.ToString();
            if (result != "OK")
            {
                MessageBox.Show(result, langStrings.searchKey("sendingError"));
            }
        }
        private void Form1_Load(object sender, EventArgs e)
        {
            Utility.ModifyRegistry.ModifyRegistry myRegistry = new Utility.ModifyRegistry.ModifyRegistry();
            string get_nick = myRegistry.Read("nick");
            // Prefills the client number saved by the last successful login.
            if (get_nick != null) cn_input.Text = get_nick;

            string pass_check = myRegistry.Read("pass");
            if (pass_check != null)
            {
                pw_input.Enabled = false;
                // Setting Checked raises CheckedChanged. Because the new value is true, the
                // handler's delete branch does not run.
                chSavePass.Checked = true;
            }

        }

        private void chSavePass_CheckedChanged(object sender, EventArgs e)
        {
            Utility.ModifyRegistry.ModifyRegistry myRegistry = new Utility.ModifyRegistry.ModifyRegistry();
            string pass_check = myRegistry.Read("pass");

            // Unchecking while a hash is stored deletes it and lets the user type a password
            // again. Unchecking with nothing stored changes nothing.
            if (!chSavePass.Checked && pass_check != null)
            {
                pw_input.Enabled = true;
                myRegistry.DeleteKey("pass");
            }
        }
        /// <summary>
        /// Applies the localized texts and the flag icon to the controls. It returns the same
        /// reader so callers can apply and store it in one assignment.
        /// </summary>
        private INIReader setLangStrings(INIReader langStrings)
        {
            this.bLogin.Text = langStrings.searchKey("login");
            this.label1.Text = langStrings.searchKey("cn");
            this.label2.Text = langStrings.searchKey("pass");
            this.chSavePass.Text = langStrings.searchKey("passStore");

            smLanguage.Image = INIReader.languageICO;
            
            return langStrings;
        }

        private void nemcinaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The static language and icon are set first, then the reader is rebuilt and applied
            // to the controls.
            INIReader.language = "de";
            INIReader.languageICO = INIReader.langIconLoader("de");
            langStrings = setLangStrings(new INIReader(INIReader.getLanguageString()));
        }

        private void languageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same sequence as the German handler, using the Czech language code.
            INIReader.language = "cs";
            INIReader.languageICO = INIReader.langIconLoader("cs");
            langStrings = setLangStrings(new INIReader(INIReader.getLanguageString()));
        }
    }
}
