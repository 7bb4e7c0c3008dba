using System;
using System.Windows.Forms;

namespace BeltaBex.Client
{
    /// <summary>
    /// Group box showing one detected face and its time; clicking the picture opens the attribute
    /// details dialog.
    /// </summary>
    public class BeltaBexAttrGroupBox : GroupBox
    {
        private PictureBox attrPtb;
        private Label timeLbl;
        BeltaBexAttrForm _attrForm;
        PluginInternalData.FaceRecognitionDetectionData attrData;

        /// <summary>
        /// The data is only stored here; the picture and dialog stay empty until initData is
        /// called.
        /// </summary>
        public BeltaBexAttrGroupBox(PluginInternalData.FaceRecognitionDetectionData data)
        {
            InitializeComponent();
            _attrForm = new BeltaBexAttrForm();
            attrData = data;
        }

        public void InitializeComponent()
        {
            this.attrPtb = new System.Windows.Forms.PictureBox();
            this.timeLbl = new System.Windows.Forms.Label();
            // attrPtb
            this.attrPtb.Location = new System.Drawing.Point(6, 12);
            this.attrPtb.Name = "attrPtb";
            this.attrPtb.Size = new System.Drawing.Size(108, 120);
            this.attrPtb.TabStop = false;
            this.attrPtb.Click += new System.EventHandler(this.attrPtb_Click);
            this.attrPtb.SizeMode = PictureBoxSizeMode.StretchImage;
            // timeLbl
            this.timeLbl.AutoSize = true;
            this.timeLbl.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.timeLbl.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.timeLbl.Location = new System.Drawing.Point(6, 140);
            this.timeLbl.Name = "timeLbl";
            this.Controls.Add(this.attrPtb);
            this.Controls.Add(this.timeLbl);
            this.Name = "attrGroupBox";
            this.Size = new System.Drawing.Size(195, 170);
            this.TabStop = false;
        }

        private void attrPtb_Click(object sender, EventArgs e)
        {
            _attrForm.ShowDialog();
        }

        public void initData()
        {
            attrPtb.Image = attrData.sceneImage;
            timeLbl.Text = attrData.time.ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss");
            _attrForm.initData(attrData);
        }

        /// <summary>
        /// The details dialog is only hidden when it closes, so it goes with the box.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _attrForm.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
