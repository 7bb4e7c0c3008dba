/*
 * A docked group box that shows one face-recognition comparison as two stretched pictures, the
 * scene image on the left and the database image on the right, with two text labels beneath them.
 * The constructor builds the controls and a details dialog and stores the comparison data. Nothing
 * is displayed until initData copies that data into the pictures and the dialog. After that,
 * clicking either picture opens the dialog modally.
 */
using System;
using System.Windows.Forms;

namespace BeltaBex.Client
{
    public class BeltaBexCompareOverviewGroupBox : GroupBox
    {
        private PictureBox recognitionPtb;
        private PictureBox databasePtb;
        private Label compareNameLbl;
        private Label timeLbl;
        BeltaBexCompareDetailsForm _compareDetailsForm;
        PluginInternalData.FaceRecognitionCompareData compareData;

        public BeltaBexCompareOverviewGroupBox(PluginInternalData.FaceRecognitionCompareData data)
        {
            InitializeComponent();
            _compareDetailsForm = new BeltaBexCompareDetailsForm();
            compareData = data;
        }

        public void InitializeComponent()
        {
            this.recognitionPtb = new System.Windows.Forms.PictureBox();
            this.databasePtb = new System.Windows.Forms.PictureBox();
            this.timeLbl = new System.Windows.Forms.Label();
            this.compareNameLbl = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.recognitionPtb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.databasePtb)).BeginInit();
            this.SuspendLayout();
            // recognitionPtb
            this.recognitionPtb.Location = new System.Drawing.Point(1, 12);
            this.recognitionPtb.Name = "recognitionPtb";
            this.recognitionPtb.Size = new System.Drawing.Size(108, 141);
            this.recognitionPtb.TabIndex = 0;
            this.recognitionPtb.TabStop = false;
            this.recognitionPtb.Click += new System.EventHandler(this.recognitionPtb_Click);
            this.recognitionPtb.Dock = DockStyle.Left;
            this.recognitionPtb.SizeMode = PictureBoxSizeMode.StretchImage;
            // databasePtb
            this.databasePtb.Location = new System.Drawing.Point(122, 12);
            this.databasePtb.Name = "databasePtb";
            this.databasePtb.Size = new System.Drawing.Size(108, 141);
            this.databasePtb.TabIndex = 0;
            this.databasePtb.TabStop = false;
            this.databasePtb.Click += new System.EventHandler(this.recognitionPtb_Click);
            this.databasePtb.Dock = DockStyle.Right;
            this.databasePtb.SizeMode = PictureBoxSizeMode.StretchImage;
            this.Controls.Add(this.timeLbl);
            this.Controls.Add(this.compareNameLbl);
            this.Controls.Add(this.recognitionPtb);
            this.Controls.Add(this.databasePtb);
            this.Dock = DockStyle.Top;
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new Padding(10,3,3,3);
            this.Name = "groupBox1";
            this.Size = new System.Drawing.Size(247, 199);
            this.TabIndex = 1;

            this.TabStop = false;

            timeLbl.AutoSize = true;
            timeLbl.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            timeLbl.ForeColor = System.Drawing.SystemColors.ControlDark;
            timeLbl.Location = new System.Drawing.Point(153, 170);
            timeLbl.Name = "timeLbl";
            timeLbl.Size = new System.Drawing.Size(80, 16);
            timeLbl.TabIndex = 1;
            timeLbl.Text = "2019/08/19";

            compareNameLbl.AutoSize = true;
            compareNameLbl.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            compareNameLbl.ForeColor = System.Drawing.SystemColors.ControlDark;
            compareNameLbl.Location = new System.Drawing.Point(6, 170);
            compareNameLbl.Name = "compareNameLbl";
            compareNameLbl.Size = new System.Drawing.Size(88, 16);
            compareNameLbl.TabIndex = 1;
            compareNameLbl.Text = "Milestone_AI";
            ((System.ComponentModel.ISupportInitialize)(this.recognitionPtb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.databasePtb)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void recognitionPtb_Click(object sender, EventArgs e)
        {
            _compareDetailsForm.ShowDialog();
        }

        /// <summary>
        /// Must run after construction. Until it does, both pictures are empty and the dialog has
        /// no data.
        /// </summary>
        public void initData()
        {
            recognitionPtb.Image = compareData.sceneImage;
            databasePtb.Image = compareData.databaseImage;
            _compareDetailsForm.initData(compareData);
        }

        /// <summary>
        /// The details dialog is only hidden when it closes, so it goes with the box.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _compareDetailsForm.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
