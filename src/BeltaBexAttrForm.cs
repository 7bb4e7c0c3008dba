/*
 * Fixed, topmost tool window, centred on its parent, that shows one face detection. initData
 * copies age, expression, gender, the beard, glasses and mask flags, the capture time and the
 * scene image into labels and a picture box laid out by InitializeComponent. It must be called
 * after construction, since InitializeComponent only sets placeholder texts.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BeltaBex.Client
{
	public class BeltaBexAttrForm : System.Windows.Forms.Form
	{
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label timeLbl;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.PictureBox attrDetailPbx;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label beardValLbl;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label maskValLbl;
        private System.Windows.Forms.Label glassesValLbl;
        private System.Windows.Forms.Label genderValLbl;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label expressionValLbl;
        private System.Windows.Forms.Label ageValLbl;
        private System.Windows.Forms.Label label2;
        public BeltaBexAttrForm()
		{
            InitializeComponent();
        }
        /// <summary>
        /// The three booleans show as "Yes" or "No"; the time is converted with ToLocalTime and
        /// formatted yyyy-MM-dd HH:mm:ss, so a UTC capture time appears in the viewer's local zone.
        /// </summary>
        public void initData(PluginInternalData.FaceRecognitionDetectionData _attrData)
        {
            this.ageValLbl.Text = _attrData.age.ToString();
            this.beardValLbl.Text = _attrData.beard ? "Yes" : "No";
            this.expressionValLbl.Text = _attrData.expression;
            this.genderValLbl.Text = _attrData.gender;
            this.glassesValLbl.Text = _attrData.glasses ? "Yes" : "No";
            this.maskValLbl.Text = _attrData.mask ? "Yes" : "No";
            this.timeLbl.Text =_attrData.time.ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss");
        this.attrDetailPbx.Image = _attrData.sceneImage;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Placeholder label texts are replaced by initData; the picture box uses StretchImage, so
        /// the scene image is scaled to 116 by 162 whatever its aspect ratio.
        /// </summary>
        private void InitializeComponent()
        {
        this.timeLbl = new System.Windows.Forms.Label();
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.beardValLbl = new System.Windows.Forms.Label();
        this.label9 = new System.Windows.Forms.Label();
        this.maskValLbl = new System.Windows.Forms.Label();
        this.label3 = new System.Windows.Forms.Label();
        this.glassesValLbl = new System.Windows.Forms.Label();
        this.genderValLbl = new System.Windows.Forms.Label();
        this.label8 = new System.Windows.Forms.Label();
        this.label7 = new System.Windows.Forms.Label();
        this.expressionValLbl = new System.Windows.Forms.Label();
        this.ageValLbl = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.label1 = new System.Windows.Forms.Label();
        this.attrDetailPbx = new System.Windows.Forms.PictureBox();
        this.groupBox1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.attrDetailPbx)).BeginInit();
        this.SuspendLayout();
        // 
        // timeLbl
        // 
        this.timeLbl.AutoSize = true;
        this.timeLbl.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.timeLbl.Location = new System.Drawing.Point(26, 25);
        this.timeLbl.Name = "timeLbl";
        this.timeLbl.Size = new System.Drawing.Size(80, 16);
        this.timeLbl.TabIndex = 0;
        this.timeLbl.Text = "2018/08/19";
        // 
        // groupBox1
        // 
        this.groupBox1.Controls.Add(this.beardValLbl);
        this.groupBox1.Controls.Add(this.label9);
        this.groupBox1.Controls.Add(this.maskValLbl);
        this.groupBox1.Controls.Add(this.label3);
        this.groupBox1.Controls.Add(this.glassesValLbl);
        this.groupBox1.Controls.Add(this.genderValLbl);
        this.groupBox1.Controls.Add(this.label8);
        this.groupBox1.Controls.Add(this.label7);
        this.groupBox1.Controls.Add(this.expressionValLbl);
        this.groupBox1.Controls.Add(this.ageValLbl);
        this.groupBox1.Controls.Add(this.label2);
        this.groupBox1.Controls.Add(this.label1);
        this.groupBox1.Controls.Add(this.attrDetailPbx);
        this.groupBox1.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.groupBox1.Location = new System.Drawing.Point(29, 91);
        this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.groupBox1.Size = new System.Drawing.Size(621, 252);
        this.groupBox1.TabIndex = 1;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = "Attributes";
        // 
        // beardValLbl
        // 
        this.beardValLbl.AutoSize = true;
        this.beardValLbl.Location = new System.Drawing.Point(487, 126);
        this.beardValLbl.Name = "beardValLbl";
        this.beardValLbl.Size = new System.Drawing.Size(25, 16);
        this.beardValLbl.TabIndex = 1;
        this.beardValLbl.Text = "No";
        // 
        // label9
        // 
        this.label9.AutoSize = true;
        this.label9.Location = new System.Drawing.Point(405, 126);
        this.label9.Name = "label9";
        this.label9.Size = new System.Drawing.Size(50, 16);
        this.label9.TabIndex = 1;
        this.label9.Text = "Beard:";
        // 
        // maskValLbl
        // 
        this.maskValLbl.AutoSize = true;
        this.maskValLbl.Location = new System.Drawing.Point(247, 126);
        this.maskValLbl.Name = "maskValLbl";
        this.maskValLbl.Size = new System.Drawing.Size(25, 16);
        this.maskValLbl.TabIndex = 1;
        this.maskValLbl.Text = "No";
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.Location = new System.Drawing.Point(153, 126);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(45, 16);
        this.label3.TabIndex = 1;
        this.label3.Text = "Mask:";
        // 
        // glassesValLbl
        // 
        this.glassesValLbl.AutoSize = true;
        this.glassesValLbl.Location = new System.Drawing.Point(487, 78);
        this.glassesValLbl.Name = "glassesValLbl";
        this.glassesValLbl.Size = new System.Drawing.Size(88, 16);
        this.glassesValLbl.TabIndex = 1;
        this.glassesValLbl.Text = "No Glaasses";
        // 
        // genderValLbl
        // 
        this.genderValLbl.AutoSize = true;
        this.genderValLbl.Location = new System.Drawing.Point(487, 35);
        this.genderValLbl.Name = "genderValLbl";
        this.genderValLbl.Size = new System.Drawing.Size(38, 16);
        this.genderValLbl.TabIndex = 1;
        this.genderValLbl.Text = "Male";
        // 
        // label8
        // 
        this.label8.AutoSize = true;
        this.label8.Location = new System.Drawing.Point(405, 78);
        this.label8.Name = "label8";
        this.label8.Size = new System.Drawing.Size(59, 16);
        this.label8.TabIndex = 1;
        this.label8.Text = "Glasses";
        // 
        // label7
        // 
        this.label7.AutoSize = true;
        this.label7.Location = new System.Drawing.Point(405, 35);
        this.label7.Name = "label7";
        this.label7.Size = new System.Drawing.Size(60, 16);
        this.label7.TabIndex = 1;
        this.label7.Text = "Gender:";
        // 
        // expressionValLbl
        // 
        this.expressionValLbl.AutoSize = true;
        this.expressionValLbl.Location = new System.Drawing.Point(247, 78);
        this.expressionValLbl.Name = "expressionValLbl";
        this.expressionValLbl.Size = new System.Drawing.Size(66, 16);
        this.expressionValLbl.TabIndex = 1;
        this.expressionValLbl.Text = "Normality";
        // 
        // ageValLbl
        // 
        this.ageValLbl.AutoSize = true;
        this.ageValLbl.Location = new System.Drawing.Point(247, 35);
        this.ageValLbl.Name = "ageValLbl";
        this.ageValLbl.Size = new System.Drawing.Size(44, 16);
        this.ageValLbl.TabIndex = 1;
        this.ageValLbl.Text = "Youth";
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.Location = new System.Drawing.Point(153, 78);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(81, 16);
        this.label2.TabIndex = 1;
        this.label2.Text = "Expression:";
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(153, 35);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(37, 16);
        this.label1.TabIndex = 1;
        this.label1.Text = "Age:";
        // 
        // attrDetailPbx
        // 
        this.attrDetailPbx.Location = new System.Drawing.Point(16, 35);
        this.attrDetailPbx.Name = "attrDetailPbx";
        this.attrDetailPbx.Size = new System.Drawing.Size(116, 162);
        this.attrDetailPbx.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.attrDetailPbx.TabIndex = 0;
        this.attrDetailPbx.TabStop = false;
        // 
        // BeltaBexAttrForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(672, 392);
        this.Controls.Add(this.groupBox1);
        this.Controls.Add(this.timeLbl);
        this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.Name = "BeltaBexAttrForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Attritubes Details";
        this.TopMost = true;
        this.groupBox1.ResumeLayout(false);
        this.groupBox1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.attrDetailPbx)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

        }
        #endregion
    }
}
