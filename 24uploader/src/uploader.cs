using _24uploader.Properties;
using iResize;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace _24uploader
{
    
    public class uploader : Form
    {
	private INIReader langStrings;
        // delegates
        public delegate void AssignImageDlgt();

        // variables
        private List<document> stock = new List<document>();
        private db myDb = new db();
        private static Form1 mainForm;
        private static registration client;

        // image manipulation
        protected int lastX;
        protected int lastY;
        protected string lastFilename = string.Empty;
        protected DragDropEffects effect;
        protected bool validData;

        protected Image image;
        protected Image nextImage;

        protected Thread getImageThread;

        //final resizing
        private Dictionary<string, int> resizedDocs = new Dictionary<string, int>();

        int sizeMax, sizeMin;
        bool changeImageResolution;

        // components
        private IContainer components;
        private PictureBox pictureBox1;
        private Label label1;
        private Label cn_label;
        private Button bUpload;
        private StatusStrip uploaderStatusBar;
        private Button bFolder;
        protected PictureBox thumbnail;
        private ListView documentQueue2;
        private ImageList imageStock;
        private ColumnHeader columnHeader2;
        private Label l_nahravam;
        private Label l_nahravam2;
        private Label l_souboru2;
        private Label l_souboru;
        private Label l_stav;
        private Label l_stav2;
        private PictureBox reklama;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem programToolStripMenuItem;
        private ToolStripMenuItem konecToolStripMenuItem;
        private ToolStripMenuItem konecToolStripMenuItem1;
        private ToolStripMenuItem položitDotazToolStripMenuItem;
        private ToolStripMenuItem nápovědaToolStripMenuItem;
        private ToolStripMenuItem nápovědaToolStripMenuItem1;
        private ToolStripMenuItem oProgramuToolStripMenuItem1;
        private ComboBox cbChoice;
        private Button bOrder;
        private Label lstep2Or;
        private Label label3;
        private Label lStep2;
        private ToolTip tipGalerie;
        private Label infoText;
        private Panel actionPanel;
        private Label actionText;
        private ProgressBar actionProgress;
        private ToolStripStatusLabel uploaderLabel;

        public uploader()
        {
            InitializeComponent();
            this.Icon = Resources.ico24cz;
	    langStrings = setLangStrings( new INIReader (INIReader.getLanguageString()) );
        }

        public uploader(Form1 _mainForm)
        {
            InitializeComponent();
	    langStrings = setLangStrings( new INIReader (INIReader.getLanguageString()) );
            mainForm = _mainForm;
            client = mainForm.Gclient;
            if (client.choice.Length > 0)
            {
                cbChoice.Items.AddRange(client.choice);
            }
            cbChoice.DropDownWidth = cbChoiceDropedWidth(cbChoice);
        }

        private int cbChoiceDropedWidth(ComboBox cb)
        {
            int width = 0;
            int aux = 0;
            System.Windows.Forms.Label lbl = new System.Windows.Forms.Label();
            foreach (object elem in cb.Items)
            {
                lbl.Text = elem.ToString();
                aux = lbl.PreferredWidth;
                if (aux > width)
                {
                    width = aux;
                }
            }
            lbl.Dispose();

            return width;
        }

        private void uploader_Load(object sender, EventArgs e)
        {
            this.Icon = Resources.ico24cz;

            // schovejme druhy krok
            setSecondStepVisible(false);

            cn_label.Text = client.cn;

            // reklama
            if (client.advert != null)
            {
                reklama.LoadAsync(client.advert);
            }
        }

        void uploader_Shown(object sender, EventArgs e)
        {
            if (!myDb.isEmpty)
            {
                DialogResult result = MessageBox.Show(langStrings.searchKey("lastChoice"), "", MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    foreach (string item in myDb.items)
                    {

                        document doc = new document(item);
                        doc.createLVI();
                        documentQueue2.Items.Add(doc.reference);

                        this.stock.Add(doc);
                        // odkryjeme druhy krok
                        if (!bUpload.Visible)
                        {
                            this.setSecondStepVisible(true);
                        }
                    }
                }
                else if (result == DialogResult.No)
                {
                    this.myDb.clear();
                }
            }
        }

        private void enableBSend()
        {
        }

        protected void LoadImage()
        {
            nextImage = new Bitmap(lastFilename);
            this.Invoke(new AssignImageDlgt(AssignImage));
        }

        protected void AssignImage()
        {
            thumbnail.Width = 50;
            thumbnail.Height = (nextImage.Height * 50) / nextImage.Width;
            SetThumbnailLocation(PointToClient(new Point(lastX, lastY)));
            thumbnail.Image = nextImage;
        }

        protected void SetThumbnailLocation(Point p)
        {
            if (thumbnail.Image == null)
            {
                thumbnail.Visible = true;
                return;
            }

            p.X -= thumbnail.Width / 2;
            p.Y -= thumbnail.Height / 2;
            thumbnail.Location = p;
            thumbnail.Visible = true;
        }

        // SDI drag and drop handlers
        protected bool checkFiles(out string filename, DragEventArgs e)
        {
            bool docValid = false;

            filename = string.Empty;
            string[] exts = { ".jpg", ".jpeg", ".png", "pdf", ".gif" };

            if ((e.AllowedEffect & DragDropEffects.Copy) == DragDropEffects.Copy)
            {

                Array a = e.Data.GetData("FileName") as Array;
                if (a != null && a.Length == 1 && a.GetValue(0) is string)
                {
                    filename = ((string[])a)[0];
                    string ext = Path.GetExtension(filename).ToLower();

                    if (exts.Contains(ext))
                    {
                        docValid = true;
                    }
                }
            }
            return docValid;
        }

        private void OnDragOver(object sender, DragEventArgs e)
        {
            if (validData)
            {
                if (e.X != lastX || e.Y != lastY)
                {
                    SetThumbnailLocation(PointToClient(new Point(e.X, e.Y)));
                }
            }
        }

        private void OnDragLeave(object sender, EventArgs e)
        {
            thumbnail.Visible = false;
            l_souboru.Visible = false;
            l_souboru2.Visible = false;
        }

        private void OnDragDrop(object sender, DragEventArgs e)
        {
            l_souboru.Visible = false;
            l_souboru2.Visible = false;

            if (validData)
            {
                while (getImageThread.IsAlive)
                {
                    Application.DoEvents();
                    Thread.Sleep(0);
                }

                thumbnail.Visible = false;
                image = nextImage; 
                string[] docs = (string[])e.Data.GetData(DataFormats.FileDrop);
                foreach (string doc in docs)
                {
                    document newDoc = new document(doc);
                    newDoc.createLVI();
                    documentQueue2.Items.Add(newDoc.reference);

                    // vlozime do stocku
                    this.stock.Add(newDoc);
                    // vlozime do databaze
                    this.myDb.add(newDoc._path());


                }
                // odkryjeme druhy krok
                if (!bUpload.Visible)
                {
                    this.setSecondStepVisible(true);
                }
            }
        }

        private void OnDragOn(object sender, DragEventArgs e)
        {
            string filename;
            validData = checkFiles(out filename, e);

            // pocet souboru
            string[] docs = (string[])e.Data.GetData(DataFormats.FileDrop);
            l_souboru.Text = docs.Length.ToString();
            l_souboru.Visible = true;
            l_souboru2.Visible = true;

            if (validData)
            {
                if (lastFilename != filename)
                {
                    thumbnail.Image = null;
                    thumbnail.Visible = false;
                    lastFilename = filename;
                    getImageThread = new Thread(new ThreadStart(LoadImage));
                    getImageThread.Start();
                }
                else
                {
                    thumbnail.Visible = false;
                }

                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }


        // ovladaci prvky
        private void bFolder_Click(object sender, EventArgs e)
        {
            string[] docs;
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = langStrings.searchKey("docs") + " (*.jpg;*.png;*.gif;*.pdf)|*.jpg;*.png;*.gif;*.pdf";
            ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
	    ofd.Title = langStrings.searchKey("chooseDocs");
            ofd.Multiselect = true;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // do queue
                docs = ofd.FileNames;
                foreach (string doc in docs)
                {
                    document newDoc = new document(doc);
                    newDoc.createLVI();
                    documentQueue2.Items.Add(newDoc.reference);

                    // vlozime do stocku
                    this.stock.Add(newDoc);
                    // vlozime do databaze
                    this.myDb.add(newDoc._path());

                    // odkryjeme druhy krok
                    if (!bUpload.Visible)
                    {
                        this.setSecondStepVisible(true);
                    }
                }
            }
        }

        private void bUpload_Click(object sender, EventArgs e)
        {
            cbChoice.SelectedIndex = -1;
            bOrder_Click(sender, e);
        }

        private void bOrder_Click(object sender, EventArgs e)
        {
            // ze jde do prace
            setSecondStepVisible(false);
            changeImageResolution = false;
            infoText.Visible = false;

            if (cbChoice.SelectedIndex >= 0)
            {
                // overime jestli uzivatel vybral zpravne tema pro odesilane dokumenty
                choiceItem item = (choiceItem)cbChoice.SelectedItem;
                resolution itemResolution = client.choiceRes(item);
                if (itemResolution.hasLimit() && item.group != null)
                {
                    if (!actionPanel.Visible)
                    {
                        actionPanel.Visible = true;
                    }
                    actionText.Text = langStrings.searchKey("optimalization");
                    BackgroundWorker t = new BackgroundWorker();
                    t.WorkerReportsProgress = true;
                    t.DoWork += new DoWorkEventHandler(bw_DoWork);
                    t.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
                    t.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
                    t.RunWorkerAsync();
                }
                else
                {
                    if (itemResolution.hasLimit())
                    {
                        sizeMax = itemResolution.sizeMax;
                        sizeMin = itemResolution.sizeMin;
                        changeImageResolution = true;
                    }
                    run();
                }
            }
            else
            {
                run();
            }
        }

        private void run()
        {
            if (this.stock.Count > 0)
            {

                resize rsz = new resize();
                rsz.appName = "24uploader";
                if (changeImageResolution)
                {
                    rsz.setSize(this.sizeMax, this.sizeMin);
                }
                foreach (document doc in this.stock)
                {
                    rsz.addFile(doc._path());
                    int index = this.stock.IndexOf(doc);
                    if (!resizedDocs.ContainsKey(doc._path()))
                    {
                        resizedDocs.Add(doc._path(), index);
                    }
                }

                if (!actionPanel.Visible)
                {
                    actionPanel.Visible = true;
                }
                actionText.Text = langStrings.searchKey("preparing");
                rsz.showProgress = true;
                rsz.progress += new resize.progressReport(toResize_progress);
                rsz.done += new resize.doneReport(toResize_done);
                rsz.run();
            }
        }

        private void toResize_done(object sender, resizeProgress rp)
        {
            document doc = this.stock.First();
            FTPSend(doc);
        }

        private void toResize_progress(object sender, resizeProgress rp)
        {
            if (resizedDocs.ContainsKey(rp.fileOriginal))
            {
                int index = resizedDocs[rp.fileOriginal];
                stock[index].tempPath = rp.fileDone;
                resizedDocs.Remove(rp.fileOriginal);
            }

            actionText.Text = string.Format(langStrings.searchKey("preparing") + " ({0}/{1})", rp.doneCount, rp.totalCount);
            actionProgress.Value = Math.Min(actionProgress.Maximum, System.Convert.ToInt32(rp.percentsDone));
        }

        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            List<float> imgRes = new List<float>();

            bestResolutionData progressData = new bestResolutionData();
            progressData.totalCount = this.stock.Count;
            int i = 0;
            foreach (document doc in this.stock)
            {
                if (resize.supportedExtension(doc.fileInfo))
                {
                    using (Image img = Image.FromFile(doc._path()))
                    {

                        resolution imageRes = new resolution(img.Width, img.Height);
                        if (imageRes.hasLimit())
                        {
                            imgRes.Add(imageRes.div);
                        }
                        progressData.doneCount = ++i;
                        String bwState = String.Format(langStrings.searchKey("optimalization") + " ({0}/{1})", progressData.doneCount, progressData.totalCount);
                        worker.ReportProgress(System.Convert.ToInt32(progressData.progress), bwState);
                    }
                }
                else
                {
                    i++;
                }
            }

            e.Result = imgRes;
        }

        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An image that can't be read leaves no sizes to compare, and the chosen product stays.
            List<float> coll = (e.Error == null) ? (List<float>)e.Result : new List<float>();
            choiceItem choice = (choiceItem)cbChoice.SelectedItem;
            resolution choiceResolution = client.choiceRes(choice);
            float imgResDiv = (coll.Count > 0) ? coll.Average() : choiceResolution.div;
            if (choiceResolution.div != imgResDiv)
            {
                List<resolutionMenuItem> list = client.groupResolution(choice.group);
                resolutionMenuItem resMI = list.Find(delegate(resolutionMenuItem d) { return d.div == imgResDiv; });
                if (resMI != null)
                {
                    DialogResult dialogResult = MessageBox.Show(
                        langStrings.searchKey("bestTheme")+" " + resMI.text +
                        "\n"+langStrings.searchKey("themeChange"),
                        langStrings.searchKey("themeChangeHeading"), 
                        MessageBoxButtons.YesNo);
                    if (dialogResult == DialogResult.Yes)
                    {
                        cbChoice.SelectedIndex = resMI.index;
                        choiceResolution = client.choiceRes((choiceItem)cbChoice.SelectedItem);
                    }
                }
            }

            if (choiceResolution.hasLimit())
            {
                sizeMax = choiceResolution.sizeMax;
                sizeMin = choiceResolution.sizeMin;
                changeImageResolution = true;
            }
            run();
        }

        private void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            actionText.Text = e.UserState.ToString();
            actionProgress.Value = Math.Min(actionProgress.Maximum, e.ProgressPercentage);
        }

        private void ftpProgress1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (!actionPanel.Visible)
            {
                actionPanel.Visible = true;
            }
            l_stav.Text = e.UserState.ToString();
            actionProgress.Value = Math.Min(actionProgress.Maximum, e.ProgressPercentage);
        }

        private void ftpProgress1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.ToString(), "FTP error");
            }
            else if (e.Cancelled)
            {
                // chyba odeslani
		uploaderLabel.Text = langStrings.searchKey("sendingError");
                uploaderLabel.Visible = true;
                actionPanel.Visible = false;
                // odkryjeme druhy krok
                this.setSecondStepVisible(true);
            }
            else
            {
                // odesilani OK
                actionText.Text = "Hotovo";
                actionPanel.Visible = false;
                FtpSettings ftp = (FtpSettings)e.Result;
                document doc = (document)ftp.doc;
                ListViewItem LVIdoc = (ListViewItem)ftp.LVIdoc;
                documentQueue2.Items.Remove(LVIdoc);

                // vyjmeme ze stocku a vymazeme z databaze
                this.stock.Remove(doc);
                this.myDb.remove(doc._path());

                if (cbChoice.SelectedIndex < 0)
                {
                    mainForm.sendFile(doc._name());
                }
                else
                {
                    mainForm.sendFile(doc._name(), (choiceItem)cbChoice.SelectedItem);
                }

                if (this.stock.Count > 0)
                {
                    document ndoc = this.stock.First();
                    FTPSend(ndoc);
                }
                else
                {
                    // pokud uz neni co odeslat, skryjeme graficke informace o prubehu odeslani

                    // skryjeme info komponenty
                    l_stav.Visible = false;
                    l_stav2.Visible = false;
                    l_nahravam.Visible = false;
                    l_nahravam2.Visible = false;
                    l_souboru.Visible = false;
                    l_souboru2.Visible = false;

                    // nastavime pushboard
                    Point lPoint = documentQueue2.Location;
                    lPoint.Y = 92;
                    documentQueue2.Location = lPoint;
                    documentQueue2.Height = 327;

                    if (cbChoice.SelectedIndex >= 0)
                    {
                        choiceItem item = (choiceItem)cbChoice.SelectedItem;
                        string queryString = "?cn=" + client.cn + "&pw=" + client.pw + "&redirUrl=" + item.url;
                        string navigateUrl = client.system_start_url + queryString;
                        if (isWebUrl(navigateUrl))
                        {
                            Process.Start(navigateUrl);
                        }
                    }
                }
            }
        }
    
        private bool FTPSend(document doc)
        {
            // preuspole info
            if (this.stock.Count > 0)
            {
                l_souboru.Visible = true;
                l_souboru.Text = this.stock.Count.ToString();
                l_nahravam.Visible = true;
                l_nahravam.Text = doc._name();
                l_stav.Visible = true;
                l_stav.Text = langStrings.searchKey("connecting");
                l_nahravam2.Visible = true;
                l_souboru2.Visible = true;
                l_stav2.Visible = true;

                // prizpusobeni pushbole
                Point lPoint = documentQueue2.Location;
                lPoint.Y = 121;
                documentQueue2.Location = lPoint;
                documentQueue2.Height = 298;

                actionText.Text = langStrings.searchKey("fileSending") + " " + doc._name();
            }

            FtpProgress ftpProgress = new FtpProgress();
            FtpSettings settings = new FtpSettings();
            settings.Host = client.ftp_url;
            settings.Username = client.ftp_nick;
            settings.Password = client.ftp_pass + Resources.sul;
            settings.TargetFolder = "";
            settings.SourceFile = doc.tempPath;
            settings.doc = doc;
            settings.LVIdoc = doc.reference;
            settings.Passive = true;
            ftpProgress.ProgressChanged += new ProgressChangedEventHandler(ftpProgress1_ProgressChanged);
            ftpProgress.RunWorkerCompleted += new RunWorkerCompletedEventHandler(ftpProgress1_RunWorkerCompleted);

            try
            {
                ftpProgress.RunWorkerAsync(settings);
            }
            catch (Exception ex)
            {
                l_stav.Text = ex.Message;
            }

            return true;
        }

        private void documentQueue_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();

            Brush myBrush = Brushes.Red;
            e.Graphics.DrawString(((ListBox)sender).Items[e.Index].ToString(),
                e.Font, myBrush, e.Bounds, StringFormat.GenericDefault);

            e.DrawFocusRectangle();
        }

        private void uploader_FormClosed(object sender, FormClosedEventArgs e)
        {
            string loc = Assembly.GetExecutingAssembly().GetName().Name;
            string temp = Path.Combine(Path.GetTempPath(), loc);
            if (Directory.Exists(temp))
            {
                Directory.Delete(temp, true);
            }
            mainForm.logout();
            mainForm.Show();
        }

        private void bStorno_Click(object sender, EventArgs e)
        {
        }

        //hlavni menu
        private void konecToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void konecToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.printshop.example");
        }

        private void reklama_Click(object sender, EventArgs e)
        {
            if (client.advert_url != null && isWebUrl(client.advert_url))
            {
                Process.Start(client.advert_url);
            }
        }

        private static bool isWebUrl(string url)
        {
            Uri uri;
            return Uri.TryCreate(url, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }

        private void reklama_LoadCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            if (client.advert_url != null)
            {
                reklama.Cursor = Cursors.Hand;
            }
        }

        private void položitDotazToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dotaz dotazForm = new dotaz(client);
            dotazForm.Show();
        }

        private void oProgramuToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Process.Start("http://info.printshop.example/cze/software/");
        }

        private void nápovědaToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Process.Start("http://info.printshop.example/cze/software/#Help");
        }

        private void uploader_KeyPress(object sender, KeyPressEventArgs e)
        {
            // F1
            MessageBox.Show("F1");
            if (e.KeyChar.ToString() == Keys.F1.ToString())
            {
                Process.Start("http://info.printshop.example/cze/software/#Help");
            }
        }

        private void setSecondStepVisible (bool visible){
	    bUpload.Visible = visible;
	    lStep2.Visible = visible;
	    bOrder.Visible = visible;
	    cbChoice.Visible = visible;
	    lstep2Or.Visible = visible;
        }

        private void cbChoice_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbChoice.SelectedIndex >= 0)
            {
                choiceItem selected = (choiceItem)cbChoice.SelectedItem;
                if (selected.min_res != null)
                {
                    infoText.Visible = true;
                    infoText.Text = langStrings.searchKey("optimalSize") + " " + selected.min_res;
                }
            }
        }

	private INIReader setLangStrings ( INIReader langStrings )
	{
		this.l_nahravam2.Text = langStrings.searchKey("loading");
		this.l_stav2.Text     = langStrings.searchKey("state");
		this.l_souboru2.Text  = langStrings.searchKey("files");
		this.label1.Text      = langStrings.searchKey("user");
		this.infoText.Text    = langStrings.searchKey("info");	
		this.bFolder.Text     = langStrings.searchKey("chooseFile");
		this.bUpload.Text     = langStrings.searchKey("uploadButton");
		this.bOrder.Text      = langStrings.searchKey("orderButton");
		this.cbChoice.Text    = langStrings.searchKey("chooseThema");
		this.lstep2Or.Text    = langStrings.searchKey("or");

		this.menuStrip1.Items[0].Text = langStrings.searchKey("program");
		ToolStripMenuItem item0 = (ToolStripMenuItem)this.menuStrip1.Items[0];
		item0.DropDownItems[0].Text = langStrings.searchKey("telralin");
		item0.DropDownItems[1].Text = langStrings.searchKey("question");
		item0.DropDownItems[2].Text = langStrings.searchKey("logoutButton");

		this.menuStrip1.Items[1].Text = langStrings.searchKey("help");
		ToolStripMenuItem item1 = (ToolStripMenuItem)this.menuStrip1.Items[1];
		item1.DropDownItems[0].Text = langStrings.searchKey("help");
		item1.DropDownItems[1].Text = langStrings.searchKey("about");

		return langStrings;
	}

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uploader));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cn_label = new System.Windows.Forms.Label();
            this.bUpload = new System.Windows.Forms.Button();
            this.uploaderStatusBar = new System.Windows.Forms.StatusStrip();
            this.uploaderLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.bFolder = new System.Windows.Forms.Button();
            this.thumbnail = new System.Windows.Forms.PictureBox();
            this.documentQueue2 = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.imageStock = new System.Windows.Forms.ImageList(this.components);
            this.l_nahravam = new System.Windows.Forms.Label();
            this.l_nahravam2 = new System.Windows.Forms.Label();
            this.l_souboru2 = new System.Windows.Forms.Label();
            this.l_souboru = new System.Windows.Forms.Label();
            this.l_stav = new System.Windows.Forms.Label();
            this.l_stav2 = new System.Windows.Forms.Label();
            this.reklama = new System.Windows.Forms.PictureBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.programToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.konecToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.položitDotazToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.konecToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.nápovědaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nápovědaToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.oProgramuToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cbChoice = new System.Windows.Forms.ComboBox();
            this.bOrder = new System.Windows.Forms.Button();
            this.lstep2Or = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lStep2 = new System.Windows.Forms.Label();
            this.tipGalerie = new System.Windows.Forms.ToolTip(this.components);
            this.infoText = new System.Windows.Forms.Label();
            this.actionPanel = new System.Windows.Forms.Panel();
            this.actionText = new System.Windows.Forms.Label();
            this.actionProgress = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.uploaderStatusBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.thumbnail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reklama)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.actionPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::_24uploader.Properties.Resources.logo1;
            this.pictureBox1.Location = new System.Drawing.Point(12, 36);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(125, 53);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(143, 61);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Uživatel:";
            // 
            // cn_label
            // 
            this.cn_label.AutoSize = true;
            this.cn_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cn_label.Location = new System.Drawing.Point(143, 74);
            this.cn_label.Name = "cn_label";
            this.cn_label.Size = new System.Drawing.Size(77, 13);
            this.cn_label.TabIndex = 3;
            this.cn_label.Text = "1235001234";
            // 
            // bUpload
            // 
            this.bUpload.Location = new System.Drawing.Point(308, 149);
            this.bUpload.Name = "bUpload";
            this.bUpload.Size = new System.Drawing.Size(149, 23);
            this.bUpload.TabIndex = 4;
            this.bUpload.Text = "Nahrát do galerie telralin";
            this.tipGalerie.SetToolTip(this.bUpload, "Do galerií se přenáší obrázek v plné velikosti");
            this.bUpload.UseVisualStyleBackColor = true;
            this.bUpload.Click += new System.EventHandler(this.bUpload_Click);
            // 
            // uploaderStatusBar
            // 
            this.uploaderStatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uploaderLabel});
            this.uploaderStatusBar.Location = new System.Drawing.Point(0, 425);
            this.uploaderStatusBar.Name = "uploaderStatusBar";
            this.uploaderStatusBar.Size = new System.Drawing.Size(668, 22);
            this.uploaderStatusBar.SizingGrip = false;
            this.uploaderStatusBar.TabIndex = 5;
            this.uploaderStatusBar.Text = "statusStrip1";
            // 
            // uploaderLabel
            // 
            this.uploaderLabel.BackColor = System.Drawing.Color.Transparent;
            this.uploaderLabel.Name = "uploaderLabel";
            this.uploaderLabel.Size = new System.Drawing.Size(38, 17);
            this.uploaderLabel.Text = "status";
            this.uploaderLabel.Visible = false;
            // 
            // bFolder
            // 
            this.bFolder.Location = new System.Drawing.Point(308, 92);
            this.bFolder.Name = "bFolder";
            this.bFolder.Size = new System.Drawing.Size(149, 23);
            this.bFolder.TabIndex = 7;
            this.bFolder.Text = "Vybrat z počítače";
            this.bFolder.UseVisualStyleBackColor = true;
            this.bFolder.Click += new System.EventHandler(this.bFolder_Click);
            // 
            // thumbnail
            // 
            this.thumbnail.BackColor = System.Drawing.SystemColors.Control;
            this.thumbnail.Location = new System.Drawing.Point(0, 24);
            this.thumbnail.Name = "thumbnail";
            this.thumbnail.Size = new System.Drawing.Size(100, 50);
            this.thumbnail.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.thumbnail.TabIndex = 8;
            this.thumbnail.TabStop = false;
            this.thumbnail.Visible = false;
            // 
            // documentQueue2
            // 
            this.documentQueue2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.documentQueue2.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.documentQueue2.Location = new System.Drawing.Point(12, 92);
            this.documentQueue2.Name = "documentQueue2";
            this.documentQueue2.Size = new System.Drawing.Size(260, 327);
            this.documentQueue2.TabIndex = 10;
            this.documentQueue2.UseCompatibleStateImageBehavior = false;
            this.documentQueue2.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Soubor";
            this.columnHeader2.Width = 200;
            // 
            // imageStock
            // 
            this.imageStock.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageStock.ImageStream")));
            this.imageStock.TransparentColor = System.Drawing.Color.Transparent;
            this.imageStock.Images.SetKeyName(0, "Desert.jpg");
            // 
            // l_nahravam
            // 
            this.l_nahravam.AutoSize = true;
            this.l_nahravam.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.l_nahravam.Location = new System.Drawing.Point(72, 92);
            this.l_nahravam.Name = "l_nahravam";
            this.l_nahravam.Size = new System.Drawing.Size(45, 13);
            this.l_nahravam.TabIndex = 11;
            this.l_nahravam.Text = "soubor";
            this.l_nahravam.Visible = false;
            // 
            // l_nahravam2
            // 
            this.l_nahravam2.AutoSize = true;
            this.l_nahravam2.Location = new System.Drawing.Point(12, 92);
            this.l_nahravam2.Name = "l_nahravam2";
            this.l_nahravam2.Size = new System.Drawing.Size(59, 13);
            this.l_nahravam2.TabIndex = 12;
            this.l_nahravam2.Text = "Nahrávám:";
            this.l_nahravam2.Visible = false;
            // 
            // l_souboru2
            // 
            this.l_souboru2.AutoSize = true;
            this.l_souboru2.Location = new System.Drawing.Point(143, 48);
            this.l_souboru2.Name = "l_souboru2";
            this.l_souboru2.Size = new System.Drawing.Size(50, 13);
            this.l_souboru2.TabIndex = 13;
            this.l_souboru2.Text = "Souborů:";
            this.l_souboru2.Visible = false;
            // 
            // l_souboru
            // 
            this.l_souboru.AutoSize = true;
            this.l_souboru.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.l_souboru.Location = new System.Drawing.Point(197, 48);
            this.l_souboru.Name = "l_souboru";
            this.l_souboru.Size = new System.Drawing.Size(52, 13);
            this.l_souboru.TabIndex = 16;
            this.l_souboru.Text = "souboru";
            this.l_souboru.Visible = false;
            // 
            // l_stav
            // 
            this.l_stav.AutoSize = true;
            this.l_stav.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.l_stav.Location = new System.Drawing.Point(72, 105);
            this.l_stav.Name = "l_stav";
            this.l_stav.Size = new System.Drawing.Size(31, 13);
            this.l_stav.TabIndex = 17;
            this.l_stav.Text = "stav";
            this.l_stav.Visible = false;
            // 
            // l_stav2
            // 
            this.l_stav2.AutoSize = true;
            this.l_stav2.Location = new System.Drawing.Point(12, 105);
            this.l_stav2.Name = "l_stav2";
            this.l_stav2.Size = new System.Drawing.Size(32, 13);
            this.l_stav2.TabIndex = 18;
            this.l_stav2.Text = "Stav:";
            this.l_stav2.Visible = false;
            // 
            // reklama
            // 
            this.reklama.Image = global::_24uploader.Properties.Resources.logo1;
            this.reklama.Location = new System.Drawing.Point(278, 353);
            this.reklama.Name = "reklama";
            this.reklama.Size = new System.Drawing.Size(344, 66);
            this.reklama.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.reklama.TabIndex = 19;
            this.reklama.TabStop = false;
            this.reklama.LoadCompleted += new System.ComponentModel.AsyncCompletedEventHandler(this.reklama_LoadCompleted);
            this.reklama.Click += new System.EventHandler(this.reklama_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.programToolStripMenuItem,
            this.nápovědaToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(668, 24);
            this.menuStrip1.TabIndex = 20;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // programToolStripMenuItem
            // 
            this.programToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.konecToolStripMenuItem,
            this.položitDotazToolStripMenuItem,
            this.konecToolStripMenuItem1});
            this.programToolStripMenuItem.Name = "programToolStripMenuItem";
            this.programToolStripMenuItem.Size = new System.Drawing.Size(65, 20);
            this.programToolStripMenuItem.Text = "Program";
            // 
            // konecToolStripMenuItem
            // 
            this.konecToolStripMenuItem.Name = "konecToolStripMenuItem";
            this.konecToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.konecToolStripMenuItem.Text = "telralin";
            this.konecToolStripMenuItem.Click += new System.EventHandler(this.konecToolStripMenuItem_Click);
            // 
            // položitDotazToolStripMenuItem
            // 
            this.položitDotazToolStripMenuItem.Name = "položitDotazToolStripMenuItem";
            this.položitDotazToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.položitDotazToolStripMenuItem.Text = "Položit dotaz";
            this.položitDotazToolStripMenuItem.Click += new System.EventHandler(this.položitDotazToolStripMenuItem_Click);
            // 
            // konecToolStripMenuItem1
            // 
            this.konecToolStripMenuItem1.Name = "konecToolStripMenuItem1";
            this.konecToolStripMenuItem1.Size = new System.Drawing.Size(142, 22);
            this.konecToolStripMenuItem1.Text = "Odhlásit";
            this.konecToolStripMenuItem1.Click += new System.EventHandler(this.konecToolStripMenuItem1_Click);
            // 
            // nápovědaToolStripMenuItem
            // 
            this.nápovědaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nápovědaToolStripMenuItem1,
            this.oProgramuToolStripMenuItem1});
            this.nápovědaToolStripMenuItem.Name = "nápovědaToolStripMenuItem";
            this.nápovědaToolStripMenuItem.Size = new System.Drawing.Size(73, 20);
            this.nápovědaToolStripMenuItem.Text = "Nápověda";
            // 
            // nápovědaToolStripMenuItem1
            // 
            this.nápovědaToolStripMenuItem1.Name = "nápovědaToolStripMenuItem1";
            this.nápovědaToolStripMenuItem1.Size = new System.Drawing.Size(151, 22);
            this.nápovědaToolStripMenuItem1.Text = "Nápověda (F1)";
            this.nápovědaToolStripMenuItem1.Click += new System.EventHandler(this.nápovědaToolStripMenuItem1_Click);
            // 
            // oProgramuToolStripMenuItem1
            // 
            this.oProgramuToolStripMenuItem1.Name = "oProgramuToolStripMenuItem1";
            this.oProgramuToolStripMenuItem1.Size = new System.Drawing.Size(151, 22);
            this.oProgramuToolStripMenuItem1.Text = "O programu";
            this.oProgramuToolStripMenuItem1.Click += new System.EventHandler(this.oProgramuToolStripMenuItem1_Click);
            // 
            // cbChoice
            // 
            this.cbChoice.DropDownWidth = 250;
            this.cbChoice.FormattingEnabled = true;
            this.cbChoice.Location = new System.Drawing.Point(463, 205);
            this.cbChoice.Name = "cbChoice";
            this.cbChoice.Size = new System.Drawing.Size(189, 21);
            this.cbChoice.TabIndex = 21;
            this.cbChoice.Text = "vybrat";
            this.cbChoice.SelectedIndexChanged += new System.EventHandler(this.cbChoice_SelectedIndexChanged);
            // 
            // bOrder
            // 
            this.bOrder.Location = new System.Drawing.Point(308, 203);
            this.bOrder.Name = "bOrder";
            this.bOrder.Size = new System.Drawing.Size(149, 23);
            this.bOrder.TabIndex = 22;
            this.bOrder.Text = "Objednat jako:";
            this.bOrder.UseVisualStyleBackColor = true;
            this.bOrder.Click += new System.EventHandler(this.bOrder_Click);
            // 
            // lstep2Or
            // 
            this.lstep2Or.AutoSize = true;
            this.lstep2Or.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lstep2Or.Location = new System.Drawing.Point(354, 175);
            this.lstep2Or.Name = "lstep2Or";
            this.lstep2Or.Size = new System.Drawing.Size(60, 25);
            this.lstep2Or.TabIndex = 23;
            this.lstep2Or.Text = "nebo";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.Location = new System.Drawing.Point(278, 92);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(24, 20);
            this.label3.TabIndex = 24;
            this.label3.Text = "1.";
            // 
            // lStep2
            // 
            this.lStep2.AutoSize = true;
            this.lStep2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lStep2.Location = new System.Drawing.Point(278, 149);
            this.lStep2.Name = "lStep2";
            this.lStep2.Size = new System.Drawing.Size(24, 20);
            this.lStep2.TabIndex = 25;
            this.lStep2.Text = "2.";
            // 
            // tipGalerie
            // 
            this.tipGalerie.Tag = "";
            // 
            // infoText
            // 
            this.infoText.AutoSize = true;
            this.infoText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.infoText.Location = new System.Drawing.Point(305, 229);
            this.infoText.Name = "infoText";
            this.infoText.Size = new System.Drawing.Size(27, 15);
            this.infoText.TabIndex = 0;
            this.infoText.Text = "info";
            this.infoText.Visible = false;
            // 
            // actionPanel
            // 
            this.actionPanel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.actionPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.actionPanel.Controls.Add(this.actionText);
            this.actionPanel.Controls.Add(this.actionProgress);
            this.actionPanel.Location = new System.Drawing.Point(62, 130);
            this.actionPanel.Name = "actionPanel";
            this.actionPanel.Size = new System.Drawing.Size(550, 95);
            this.actionPanel.TabIndex = 26;
            this.actionPanel.Visible = false;
            // 
            // actionText
            // 
            this.actionText.BackColor = System.Drawing.Color.Transparent;
            this.actionText.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.actionText.Location = new System.Drawing.Point(25, 15);
            this.actionText.Name = "actionText";
            this.actionText.Size = new System.Drawing.Size(500, 18);
            this.actionText.TabIndex = 1;
            this.actionText.Text = "progressText";
            this.actionText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // actionProgress
            // 
            this.actionProgress.Location = new System.Drawing.Point(25, 45);
            this.actionProgress.Name = "actionProgress";
            this.actionProgress.Size = new System.Drawing.Size(500, 23);
            this.actionProgress.TabIndex = 0;
            // 
            // uploader
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::_24uploader.Properties.Resources.nahravac;
            this.ClientSize = new System.Drawing.Size(668, 447);
            this.Controls.Add(this.actionPanel);
            this.Controls.Add(this.infoText);
            this.Controls.Add(this.lStep2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lstep2Or);
            this.Controls.Add(this.bOrder);
            this.Controls.Add(this.thumbnail);
            this.Controls.Add(this.cbChoice);
            this.Controls.Add(this.reklama);
            this.Controls.Add(this.l_stav2);
            this.Controls.Add(this.l_stav);
            this.Controls.Add(this.l_souboru);
            this.Controls.Add(this.l_souboru2);
            this.Controls.Add(this.l_nahravam2);
            this.Controls.Add(this.l_nahravam);
            this.Controls.Add(this.documentQueue2);
            this.Controls.Add(this.bFolder);
            this.Controls.Add(this.uploaderStatusBar);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.bUpload);
            this.Controls.Add(this.cn_label);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "uploader";
            this.Text = "24uploader";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.uploader_FormClosed);
            this.Load += new System.EventHandler(this.uploader_Load);
            this.Shown += new System.EventHandler(this.uploader_Shown);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnDragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnDragOn);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.OnDragOver);
            this.DragLeave += new System.EventHandler(this.OnDragLeave);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.uploader_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.uploaderStatusBar.ResumeLayout(false);
            this.uploaderStatusBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.thumbnail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reklama)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.actionPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

}
