/*
 * Shows the bid-file import step for the current package, keeping the chosen file's path in the
 * shared BiddingProjectInfo singleton keyed by CurrentPack. On load the import picture is centered
 * and LoadData runs. LoadData shows either the PDF viewer or a file-name panel for the stored
 * path. Upload copies a picked PDF into upload/bidding under the application base directory,
 * updates the singleton and saves through ExportHandler, then calls LoadData again. Step pictures
 * and the next button only invoke StepTwoClick or StepThreeClick, so navigation belongs to whoever
 * assigns them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using PriveBex.Client.Handler;
using PriveBex.Model;
using PriveBex.Service;

namespace PriveBex.Client
{
    public class ImportBidder : BasePage
    {
        /// <summary>
        /// Invoked by both pictureBoxStep2 and button1; when unassigned those clicks do nothing.
        /// </summary>
        public Action StepTwoClick;
        public Action StepThreeClick;
        private IContainer components = null;
        private Panel panel1;
        private Panel panel2;
        private PictureBox pictureBoxStep1;
        private PictureBox pictureBoxStep3;
        private PictureBox pictureBoxStep2;
        private Button button1;
        private Label label1;
        private Panel panel3;
        private PictureBox pictureBoxImport;
        private Button btnAgain;
        private Panel panelImport;
        private Panel panel4;
        private Label labelName;
        private Label labelDesc;
        private PictureBox pictureBoxWen;
        private PdfViewControl pdfViewControl1;
        /// <summary>
        /// Border color for panel3_Paint, the same RGB as panel3's BackColor (222, 229, 236).
        /// </summary>
        Color color = ColorTranslator.FromHtml("#DEE5EC");
        private ExportHandler exportHandler = new ExportHandler();

        public ImportBidder()
        {
            InitializeComponent();
            this.WindowState = FormWindowState.Maximized;
            this.Load += ImportBidder_Load;
        }

        private void ImportBidder_Load(object sender, EventArgs e)
        {
            // Centers the picture in panelImport; with the designer sizes, x = 0.5 * (1444 - 632)
            // = 406 and y = (int)(0.5 * 559) = 279.
            int x = (int)(0.5 * (panelImport.Width - pictureBoxImport.Width));
            int y = (int)(0.5 * (panelImport.Height - pictureBoxImport.Height));
            pictureBoxImport.Location = new System.Drawing.Point(x, y);
            LoadData();
        }

        public void LoadData()
        {
            // With no entry for the pack, pdfUrl stays null, Path.GetExtension returns null and
            // File.Exists returns false. The early return therefore comes before ext.ToLower is
            // reached.
            Singleton<BiddingProjectInfo>.Instance.UploadPdf.TryGetValue(Singleton<BiddingProjectInfo>.Instance.CurrentPack, out string pdfUrl);
            String ext = Path.GetExtension(pdfUrl);
            if (!File.Exists(pdfUrl))
            {
                // Leaves the designer state, so only the clickable import picture stays visible.
                return;
            }
            if (ext.ToLower() == ".pdf")
            {
                pictureBoxImport.Visible = false;
                panel4.Visible = false;
                pdfViewControl1.Visible = true;
                btnAgain.Visible = true;
                pdfViewControl1.OpenFile(pdfUrl);
            }
            else
            {
                pdfViewControl1.Visible = false;
                panel4.Visible = true;
                pictureBoxImport.Visible = false;
                btnAgain.Visible = true;
                labelName.Text = Path.GetFileName(pdfUrl);
                // Each of the three controls is centered horizontally in panel4 while keeping its
                // Y; for pictureBoxWen, x = 0.5 * (1374 - 163) = 605.
                int x = (int)(0.5 * (panel4.Width - pictureBoxWen.Width));
                pictureBoxWen.Location = new Point(x, pictureBoxWen.Location.Y);

                x = (int)(0.5 * (panel4.Width - labelDesc.Width));
                labelDesc.Location = new Point(x, labelDesc.Location.Y);

                // labelName is AutoSize, so its width follows the Text just assigned; centering
                // has to come after that assignment.
                x = (int)(0.5 * (panel4.Width - labelName.Width));
                labelName.Location = new Point(x, labelName.Location.Y);
            }

        }
        /// <summary>
        /// The Width - 1 and Height - 1 offsets keep the right and bottom lines inside the panel's
        /// drawable area.
        /// </summary>
        private void panel3_Paint(object sender, PaintEventArgs e)
        {
            Panel panel = (Panel)sender;
            using (Pen p = new Pen(color))
            {
                p.DashStyle = DashStyle.Solid;
                e.Graphics.DrawLine(p, 0, 0, 0, panel.Height);
                e.Graphics.DrawLine(p, 0, 0, panel.Width, 0);
                e.Graphics.DrawLine(p, panel.Width - 1, panel.Height - 1, 0, panel.Height - 1);
                e.Graphics.DrawLine(p, panel.Width - 1, panel.Height - 1, panel.Width - 1, 0);
            }
        }

        private void Upload()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Multiselect = false;
                dialog.Title = "请选择";
                dialog.Filter = "文件(*.pdf)|*.pdf";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    var currentPack = Singleton<BiddingProjectInfo>.Instance.CurrentPack;
                    string sourceFile = dialog.FileName;
                    string sourcePath = AppDomain.CurrentDomain.BaseDirectory + "/upload/bidding";
                    // The target name depends only on ProjectId and the extension, not on the
                    // pack: project "P1" with "a.pdf" gives base + "/upload/bidding/P1.pdf" for
                    // every pack.
                    string theFile = string.Format("{0}/{1}{2}", sourcePath, Singleton<BiddingProjectInfo>.Instance.ProjectId, Path.GetExtension(sourceFile));
                    if (!Directory.Exists(Path.GetDirectoryName(theFile)))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(theFile));
                    }
                    List<string> hashs = new List<string>();
                    // hashs is filled by FileCopy and is read at index 0 only after it reports
                    // success.
                    var ret = FileService.FileCopy(dialog.FileName, theFile, true, hashs);
                    if (!ret)
                    {
                        return;
                    }
                    string theFileName = Path.GetFileName(theFile);
                    // SourceHash is keyed by the copied file name, so it shares the per-project
                    // naming above.
                    Singleton<BiddingProjectInfo>.Instance.SourceHash[theFileName] = FileService.GetSourceFileInfo(dialog.FileName, hashs[0]);
                    Singleton<BiddingProjectInfo>.Instance.UploadPdf[currentPack] = theFile;
                    Singleton<BiddingProjectInfo>.Instance.SourceUploadPdf[currentPack] = sourceFile;
                    exportHandler.SaveTbpt();
                    // Runs last because it reads the UploadPdf entry just written for this pack.
                    LoadData();
                }
            }
        }
        private void pictureBoxImport_MouseClick(object sender, MouseEventArgs e)
        {
            Upload();
        }

        private void btnAgain_Click(object sender, EventArgs e)
        {
            Upload();
        }

        private void pictureBoxStep2_MouseClick(object sender, MouseEventArgs e)
        {
            if (StepTwoClick != null)
            {
                StepTwoClick();
            }
        }

        private void pictureBoxStep3_MouseClick(object sender, MouseEventArgs e)
        {
            if (StepThreeClick != null)
            {
                StepThreeClick();
            }
        }

        /// <summary>
        /// labelName is shown only after LoadData found a file, so the pack has an UploadPdf entry
        /// when this runs.
        /// </summary>
        private void labelName_Click(object sender, EventArgs e)
        {

            var currentPack = Singleton<BiddingProjectInfo>.Instance.CurrentPack;
            var theFile = Singleton<BiddingProjectInfo>.Instance.UploadPdf[currentPack];
            string regexStr = @"/";
            // Stripping '/' joins the "/upload/bidding" segments from Upload into
            // "uploadbidding", which the next step rebuilds with backslashes so explorer can
            // select the file.
            string path = Regex.Replace(theFile, regexStr, "");
            if (path.Contains("uploadbidding"))
            {
                path = path.Replace("uploadbidding", "upload\\bidding\\");
            }
            ProcessStartInfo psi = new ProcessStartInfo();
            psi.FileName = "explorer.exe";
            // /select makes explorer highlight the file, and the quotes keep paths with spaces in
            // one argument.
            psi.Arguments = "/e,/select,\"" + path + "\"";
            System.Diagnostics.Process.Start(psi);
        }

        /// <summary>
        /// Same effect as clicking pictureBoxStep2.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (StepTwoClick != null)
            {
                StepTwoClick();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panel4, pdfViewControl1 and btnAgain start hidden; LoadData shows them once a stored
        /// file exists.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ImportBidder));
            this.panel1 = new Panel();
            this.pictureBoxStep3 = new PictureBox();
            this.pictureBoxStep2 = new PictureBox();
            this.pictureBoxStep1 = new PictureBox();
            this.panel2 = new Panel();
            this.panelImport = new Panel();
            this.panel4 = new Panel();
            this.labelName = new Label();
            this.labelDesc = new Label();
            this.pictureBoxWen = new PictureBox();
            this.pdfViewControl1 = new PdfViewControl();
            this.pictureBoxImport = new PictureBox();
            this.btnAgain = new Button();
            this.panel3 = new Panel();
            this.button1 = new Button();
            this.label1 = new Label();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.pictureBoxStep3)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxStep2)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxStep1)).BeginInit();
            this.panel2.SuspendLayout();
            this.panelImport.SuspendLayout();
            this.panel4.SuspendLayout();
            ((ISupportInitialize)(this.pictureBoxWen)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxImport)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(240, 242, 245);
            this.panel1.Controls.Add(this.pictureBoxStep3);
            this.panel1.Controls.Add(this.pictureBoxStep2);
            this.panel1.Controls.Add(this.pictureBoxStep1);
            this.panel1.Dock = DockStyle.Left;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(143, 942);
            this.panel1.TabIndex = 0;
            // 
            // pictureBoxStep3
            // 
            this.pictureBoxStep3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pictureBoxStep3.BackgroundImage = (Image)resources.GetObject("pictureBoxStep3.BackgroundImage");
            this.pictureBoxStep3.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBoxStep3.Location = new Point(0, 477);
            this.pictureBoxStep3.Name = "pictureBoxStep3";
            this.pictureBoxStep3.Size = new Size(140, 74);
            this.pictureBoxStep3.TabIndex = 2;
            this.pictureBoxStep3.TabStop = false;
            this.pictureBoxStep3.MouseClick += new MouseEventHandler(this.pictureBoxStep3_MouseClick);
            // 
            // pictureBoxStep2
            // 
            this.pictureBoxStep2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pictureBoxStep2.BackgroundImage = (Image)resources.GetObject("pictureBoxStep2.BackgroundImage");
            this.pictureBoxStep2.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBoxStep2.Location = new Point(3, 307);
            this.pictureBoxStep2.Name = "pictureBoxStep2";
            this.pictureBoxStep2.Size = new Size(140, 74);
            this.pictureBoxStep2.TabIndex = 1;
            this.pictureBoxStep2.TabStop = false;
            this.pictureBoxStep2.MouseClick += new MouseEventHandler(this.pictureBoxStep2_MouseClick);
            // 
            // pictureBoxStep1
            // 
            this.pictureBoxStep1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pictureBoxStep1.BackgroundImage = (Image)resources.GetObject("pictureBoxStep1.BackgroundImage");
            this.pictureBoxStep1.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBoxStep1.Location = new Point(3, 121);
            this.pictureBoxStep1.Name = "pictureBoxStep1";
            this.pictureBoxStep1.Size = new Size(140, 74);
            this.pictureBoxStep1.TabIndex = 0;
            this.pictureBoxStep1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.White;
            this.panel2.Controls.Add(this.panelImport);
            this.panel2.Controls.Add(this.btnAgain);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.button1);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(143, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(1472, 942);
            this.panel2.TabIndex = 1;
            // 
            // panelImport
            // 
            this.panelImport.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelImport.Controls.Add(this.panel4);
            this.panelImport.Controls.Add(this.pdfViewControl1);
            this.panelImport.Controls.Add(this.pictureBoxImport);
            this.panelImport.Location = new Point(25, 103);
            this.panelImport.Name = "panelImport";
            this.panelImport.Size = new Size(1444, 836);
            this.panelImport.TabIndex = 5;
            // 
            // panel4
            // 
            this.panel4.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel4.Controls.Add(this.labelName);
            this.panel4.Controls.Add(this.labelDesc);
            this.panel4.Controls.Add(this.pictureBoxWen);
            this.panel4.Location = new Point(33, 33);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(1374, 761);
            this.panel4.TabIndex = 5;
            this.panel4.Visible = false;
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.labelName.ForeColor = Color.FromArgb(134, 155, 223);
            this.labelName.Location = new Point(403, 308);
            this.labelName.Name = "labelName";
            this.labelName.Size = new Size(69, 27);
            this.labelName.TabIndex = 2;
            this.labelName.Text = "label3";
            this.labelName.Click += new EventHandler(this.labelName_Click);
            // 
            // labelDesc
            // 
            this.labelDesc.AutoSize = true;
            this.labelDesc.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.labelDesc.ForeColor = Color.FromArgb(134, 155, 223);
            this.labelDesc.Location = new Point(284, 261);
            this.labelDesc.Name = "labelDesc";
            this.labelDesc.Size = new Size(437, 27);
            this.labelDesc.TabIndex = 1;
            this.labelDesc.Text = "已上传压缩文件: (点击文件名可查看已上传文件)";
            // 
            // pictureBoxWen
            // 
            this.pictureBoxWen.BackgroundImage = (Image)resources.GetObject("pictureBoxWen.BackgroundImage");
            this.pictureBoxWen.BackgroundImageLayout = ImageLayout.Zoom;
            this.pictureBoxWen.Location = new Point(386, 89);
            this.pictureBoxWen.Name = "pictureBoxWen";
            this.pictureBoxWen.Size = new Size(163, 135);
            this.pictureBoxWen.TabIndex = 0;
            this.pictureBoxWen.TabStop = false;
            // 
            // pdfViewControl1
            // 
            this.pdfViewControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pdfViewControl1.Location = new Point(12, 18);
            this.pdfViewControl1.Name = "pdfViewControl1";
            this.pdfViewControl1.Size = new Size(1423, 792);
            this.pdfViewControl1.TabIndex = 4;
            this.pdfViewControl1.Visible = false;
            // 
            // pictureBoxImport
            // 
            this.pictureBoxImport.BackgroundImage = (Image)resources.GetObject("pictureBoxImport.BackgroundImage");
            this.pictureBoxImport.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBoxImport.Location = new Point(218, 204);
            this.pictureBoxImport.Name = "pictureBoxImport";
            this.pictureBoxImport.Size = new Size(632, 277);
            this.pictureBoxImport.TabIndex = 3;
            this.pictureBoxImport.TabStop = false;
            this.pictureBoxImport.MouseClick += new MouseEventHandler(this.pictureBoxImport_MouseClick);
            // 
            // btnAgain
            // 
            this.btnAgain.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnAgain.BackColor = Color.FromArgb(45, 199, 157);
            this.btnAgain.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnAgain.ForeColor = Color.White;
            this.btnAgain.Location = new Point(1182, 43);
            this.btnAgain.Name = "btnAgain";
            this.btnAgain.Size = new Size(115, 40);
            this.btnAgain.TabIndex = 4;
            this.btnAgain.Text = "重新上传";
            this.btnAgain.UseVisualStyleBackColor = false;
            this.btnAgain.Visible = false;
            this.btnAgain.Click += new EventHandler(this.btnAgain_Click);
            // 
            // panel3
            // 
            this.panel3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel3.BackColor = Color.FromArgb(222, 229, 236);
            this.panel3.Location = new Point(25, 96);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(1435, 1);
            this.panel3.TabIndex = 2;
            this.panel3.Paint += new PaintEventHandler(this.panel3_Paint);
            // 
            // button1
            // 
            this.button1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button1.BackColor = Color.FromArgb(250, 251, 252);
            this.button1.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.button1.ForeColor = Color.FromArgb(92, 140, 238);
            this.button1.Location = new Point(1326, 44);
            this.button1.Name = "button1";
            this.button1.Size = new Size(115, 40);
            this.button1.TabIndex = 1;
            this.button1.Text = "下一项>>";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = Color.FromArgb(92, 140, 238);
            this.label1.Location = new Point(21, 57);
            this.label1.Name = "label1";
            this.label1.Size = new Size(132, 27);
            this.label1.TabIndex = 0;
            this.label1.Text = "导入投标文件";
            // 
            // ImportBidder
            // 
            this.AutoScaleDimensions = new SizeF(8F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1615, 942);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "ImportBidder";
            this.Text = "导入投标文件";
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize)(this.pictureBoxStep3)).EndInit();
            ((ISupportInitialize)(this.pictureBoxStep2)).EndInit();
            ((ISupportInitialize)(this.pictureBoxStep1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panelImport.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((ISupportInitialize)(this.pictureBoxWen)).EndInit();
            ((ISupportInitialize)(this.pictureBoxImport)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
