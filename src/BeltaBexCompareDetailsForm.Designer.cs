namespace BeltaBex.Client
{
    partial class BeltaBexCompareDetailsForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.faceDatabaseValLbl = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.similarityValLbl = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dataTimeValLbl = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.notesValLbl = new System.Windows.Forms.Label();
            this.IDTypeValLbl = new System.Windows.Forms.Label();
            this.cityValLbl = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.databaseImagePtb = new System.Windows.Forms.PictureBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.addressValLbl = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.IDNumberValLbl = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.provinceValLbl = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.bir = new System.Windows.Forms.Label();
            this.regionValLbl = new System.Windows.Forms.Label();
            this.nameValLbl = new System.Windows.Forms.Label();
            this.genderDBLbl = new System.Windows.Forms.Label();
            this.birthdayValLbl = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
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
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.attrDetailPbx = new System.Windows.Forms.PictureBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.databaseImagePtb)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.attrDetailPbx)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(46, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(109, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Face Database:";
            // 
            // faceDatabaseValLbl
            // 
            this.faceDatabaseValLbl.AutoSize = true;
            this.faceDatabaseValLbl.Location = new System.Drawing.Point(170, 22);
            this.faceDatabaseValLbl.Name = "faceDatabaseValLbl";
            this.faceDatabaseValLbl.Size = new System.Drawing.Size(88, 16);
            this.faceDatabaseValLbl.TabIndex = 0;
            this.faceDatabaseValLbl.Text = "Milestone_AI";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(46, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 16);
            this.label2.TabIndex = 0;
            this.label2.Text = "Similarity";
            // 
            // similarityValLbl
            // 
            this.similarityValLbl.AutoSize = true;
            this.similarityValLbl.Location = new System.Drawing.Point(170, 51);
            this.similarityValLbl.Name = "similarityValLbl";
            this.similarityValLbl.Size = new System.Drawing.Size(36, 16);
            this.similarityValLbl.TabIndex = 0;
            this.similarityValLbl.Text = "90%";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(46, 80);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 16);
            this.label4.TabIndex = 0;
            this.label4.Text = "DateTime:";
            // 
            // dataTimeValLbl
            // 
            this.dataTimeValLbl.AutoSize = true;
            this.dataTimeValLbl.Location = new System.Drawing.Point(170, 80);
            this.dataTimeValLbl.Name = "dataTimeValLbl";
            this.dataTimeValLbl.Size = new System.Drawing.Size(80, 16);
            this.dataTimeValLbl.TabIndex = 0;
            this.dataTimeValLbl.Text = "2019/08/20";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.notesValLbl);
            this.groupBox1.Controls.Add(this.IDTypeValLbl);
            this.groupBox1.Controls.Add(this.cityValLbl);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.databaseImagePtb);
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.addressValLbl);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.IDNumberValLbl);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.provinceValLbl);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.bir);
            this.groupBox1.Controls.Add(this.regionValLbl);
            this.groupBox1.Controls.Add(this.nameValLbl);
            this.groupBox1.Controls.Add(this.genderDBLbl);
            this.groupBox1.Controls.Add(this.birthdayValLbl);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Location = new System.Drawing.Point(49, 355);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(621, 277);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Attributes";
            // 
            // notesValLbl
            // 
            this.notesValLbl.AutoSize = true;
            this.notesValLbl.Location = new System.Drawing.Point(487, 219);
            this.notesValLbl.Name = "notesValLbl";
            this.notesValLbl.Size = new System.Drawing.Size(75, 16);
            this.notesValLbl.TabIndex = 1;
            this.notesValLbl.Text = "Test Demo";
            // 
            // IDTypeValLbl
            // 
            this.IDTypeValLbl.AutoSize = true;
            this.IDTypeValLbl.Location = new System.Drawing.Point(487, 178);
            this.IDTypeValLbl.Name = "IDTypeValLbl";
            this.IDTypeValLbl.Size = new System.Drawing.Size(56, 16);
            this.IDTypeValLbl.TabIndex = 1;
            this.IDTypeValLbl.Text = "ID Card";
            // 
            // cityValLbl
            // 
            this.cityValLbl.AutoSize = true;
            this.cityValLbl.Location = new System.Drawing.Point(487, 134);
            this.cityValLbl.Name = "cityValLbl";
            this.cityValLbl.Size = new System.Drawing.Size(73, 16);
            this.cityValLbl.TabIndex = 1;
            this.cityValLbl.Text = "HangZhou";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(405, 219);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(48, 16);
            this.label13.TabIndex = 1;
            this.label13.Text = "Notes:";
            // 
            // databaseImagePtb
            // 
            this.databaseImagePtb.Location = new System.Drawing.Point(18, 39);
            this.databaseImagePtb.Name = "databaseImagePtb";
            this.databaseImagePtb.Size = new System.Drawing.Size(116, 162);
            this.databaseImagePtb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.databaseImagePtb.TabIndex = 0;
            this.databaseImagePtb.TabStop = false;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(405, 178);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(60, 16);
            this.label24.TabIndex = 1;
            this.label24.Text = "ID Type:";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(405, 134);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(36, 16);
            this.label20.TabIndex = 1;
            this.label20.Text = "City:";
            // 
            // addressValLbl
            // 
            this.addressValLbl.AutoSize = true;
            this.addressValLbl.Location = new System.Drawing.Point(247, 219);
            this.addressValLbl.Name = "addressValLbl";
            this.addressValLbl.Size = new System.Drawing.Size(72, 16);
            this.addressValLbl.TabIndex = 1;
            this.addressValLbl.Text = "100 Example Road";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(405, 86);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(57, 16);
            this.label15.TabIndex = 1;
            this.label15.Text = "Region:";
            // 
            // IDNumberValLbl
            // 
            this.IDNumberValLbl.AutoSize = true;
            this.IDNumberValLbl.Location = new System.Drawing.Point(247, 178);
            this.IDNumberValLbl.Name = "IDNumberValLbl";
            this.IDNumberValLbl.Size = new System.Drawing.Size(80, 16);
            this.IDNumberValLbl.TabIndex = 1;
            this.IDNumberValLbl.Text = "123456789";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(153, 219);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(64, 16);
            this.label11.TabIndex = 1;
            this.label11.Text = "Address:";
            // 
            // provinceValLbl
            // 
            this.provinceValLbl.AutoSize = true;
            this.provinceValLbl.Location = new System.Drawing.Point(247, 134);
            this.provinceValLbl.Name = "provinceValLbl";
            this.provinceValLbl.Size = new System.Drawing.Size(65, 16);
            this.provinceValLbl.TabIndex = 1;
            this.provinceValLbl.Text = "ZheJiang";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(153, 178);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(78, 16);
            this.label22.TabIndex = 1;
            this.label22.Text = "ID Number:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(153, 43);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(48, 16);
            this.label10.TabIndex = 1;
            this.label10.Text = "Name:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(153, 134);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(67, 16);
            this.label18.TabIndex = 1;
            this.label18.Text = "Province:";
            // 
            // bir
            // 
            this.bir.AutoSize = true;
            this.bir.Location = new System.Drawing.Point(153, 86);
            this.bir.Name = "bir";
            this.bir.Size = new System.Drawing.Size(64, 16);
            this.bir.TabIndex = 1;
            this.bir.Text = "Birthday:";
            // 
            // regionValLbl
            // 
            this.regionValLbl.AutoSize = true;
            this.regionValLbl.Location = new System.Drawing.Point(487, 86);
            this.regionValLbl.Name = "regionValLbl";
            this.regionValLbl.Size = new System.Drawing.Size(45, 16);
            this.regionValLbl.TabIndex = 1;
            this.regionValLbl.Text = "China";
            // 
            // nameValLbl
            // 
            this.nameValLbl.AutoSize = true;
            this.nameValLbl.Location = new System.Drawing.Point(247, 43);
            this.nameValLbl.Name = "nameValLbl";
            this.nameValLbl.Size = new System.Drawing.Size(51, 16);
            this.nameValLbl.TabIndex = 1;
            this.nameValLbl.Text = "Jane Doe";
            // 
            // genderDBLbl
            // 
            this.genderDBLbl.AutoSize = true;
            this.genderDBLbl.Location = new System.Drawing.Point(487, 43);
            this.genderDBLbl.Name = "genderDBLbl";
            this.genderDBLbl.Size = new System.Drawing.Size(38, 16);
            this.genderDBLbl.TabIndex = 1;
            this.genderDBLbl.Text = "Male";
            // 
            // birthdayValLbl
            // 
            this.birthdayValLbl.AutoSize = true;
            this.birthdayValLbl.Location = new System.Drawing.Point(247, 86);
            this.birthdayValLbl.Name = "birthdayValLbl";
            this.birthdayValLbl.Size = new System.Drawing.Size(80, 16);
            this.birthdayValLbl.TabIndex = 1;
            this.birthdayValLbl.Text = "2019/08/20";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(405, 43);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(60, 16);
            this.label14.TabIndex = 1;
            this.label14.Text = "Gender:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.beardValLbl);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.maskValLbl);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.glassesValLbl);
            this.groupBox2.Controls.Add(this.genderValLbl);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.expressionValLbl);
            this.groupBox2.Controls.Add(this.ageValLbl);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.attrDetailPbx);
            this.groupBox2.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(49, 121);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Size = new System.Drawing.Size(621, 199);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Attributes";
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
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(153, 78);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(81, 16);
            this.label5.TabIndex = 1;
            this.label5.Text = "Expression:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(153, 35);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(37, 16);
            this.label6.TabIndex = 1;
            this.label6.Text = "Age:";
            // 
            // attrDetailPbx
            // 
            this.attrDetailPbx.Location = new System.Drawing.Point(18, 24);
            this.attrDetailPbx.Name = "attrDetailPbx";
            this.attrDetailPbx.Size = new System.Drawing.Size(116, 162);
            this.attrDetailPbx.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.attrDetailPbx.TabIndex = 0;
            this.attrDetailPbx.TabStop = false;
            // 
            // BeltaBexCompareDetailsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(692, 656);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.dataTimeValLbl);
            this.Controls.Add(this.similarityValLbl);
            this.Controls.Add(this.faceDatabaseValLbl);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "BeltaBexCompareDetailsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Details";
            this.TopMost = true;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.databaseImagePtb)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.attrDetailPbx)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label faceDatabaseValLbl;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label similarityValLbl;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label dataTimeValLbl;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label beardValLbl;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label maskValLbl;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label glassesValLbl;
        private System.Windows.Forms.Label genderValLbl;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label expressionValLbl;
        private System.Windows.Forms.Label ageValLbl;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.PictureBox attrDetailPbx;
        private System.Windows.Forms.PictureBox databaseImagePtb;
        private System.Windows.Forms.Label IDTypeValLbl;
        private System.Windows.Forms.Label cityValLbl;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label IDNumberValLbl;
        private System.Windows.Forms.Label provinceValLbl;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label bir;
        private System.Windows.Forms.Label regionValLbl;
        private System.Windows.Forms.Label nameValLbl;
        private System.Windows.Forms.Label genderDBLbl;
        private System.Windows.Forms.Label birthdayValLbl;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label notesValLbl;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label addressValLbl;
        private System.Windows.Forms.Label label11;
    }
}
