/*
 * Fills a fixed-size, topmost details window from one compare record. The upper group shows the
 * attributes read from the captured face and the scene image. The lower group shows the matched
 * database entry and its stored image. The header lines show the database name, similarity and
 * time. The constructor builds every label, so initData only overwrites their design-time sample
 * text.
 */
using System.Drawing;
using System.Windows.Forms;
using VideoOS.Platform;
using VideoOS.Platform.UI;

namespace BeltaBex.Client
{
    public partial class BeltaBexCompareDetailsForm : Form
    {
        public BeltaBexCompareDetailsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Booleans appear as "Yes" or "No". Both times go through ToLocalTime before formatting,
        /// so a UTC time of 12:00 on a UTC+8 machine shows as 20:00:00.
        /// </summary>
        public void initData(PluginInternalData.FaceRecognitionCompareData data)
        {
            this.ageValLbl.Text = data.age.ToString();
            this.beardValLbl.Text = data.beard ? "Yes" : "No";
            this.expressionValLbl.Text = data.expression;
            this.genderValLbl.Text = data.gender;
            this.glassesValLbl.Text = data.glasses ? "Yes" : "No" ;
            this.maskValLbl.Text = data.mask ? "Yes" : "No";
            this.dataTimeValLbl.Text = data.time.ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss");

            this.addressValLbl.Text = data.address;
            this.regionValLbl.Text = data.country;
            this.faceDatabaseValLbl.Text = data.faceDatabaseName;
            // The one gender value fills both the attribute group and the database group.
            this.genderDBLbl.Text = data.gender;
            this.IDNumberValLbl.Text = data.id;
            this.IDTypeValLbl.Text = data.idType;
            this.nameValLbl.Text = data.name;
            this.notesValLbl.Text = data.notes;
            this.provinceValLbl.Text = data.province;
            this.cityValLbl.Text = data.city;
            this.birthdayValLbl.Text = data.birthday.ToLocalTime().ToString("yyyy-MM-dd");
            // Similarity is shown as given, so any percent sign must already be in the string.
            this.similarityValLbl.Text = data.similarity;

            this.attrDetailPbx.Image = data.sceneImage;
            this.databaseImagePtb.Image = data.databaseImage;
        }
    }
}
