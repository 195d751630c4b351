namespace Vellelio
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelAlgo = new System.Windows.Forms.Label();
            this.comboBoxAlgo = new System.Windows.Forms.ComboBox();
            this.labelMentalMap = new System.Windows.Forms.Label();
            this.comboBoxMentalMap = new System.Windows.Forms.ComboBox();
            this.buttonReset = new System.Windows.Forms.Button();
            this.groupBoxCoridor = new System.Windows.Forms.GroupBox();
            this.labelAlpha = new System.Windows.Forms.Label();
            this.textBoxAlpha = new System.Windows.Forms.TextBox();
            this.labelMovementArea = new System.Windows.Forms.Label();
            this.textBoxMovementArea = new System.Windows.Forms.TextBox();
            this.labelExtendCoridor = new System.Windows.Forms.Label();
            this.buttonExtendCoridor = new System.Windows.Forms.Button();
            this.labelAlphaCircles = new System.Windows.Forms.Label();
            this.buttonAlphaCircles = new System.Windows.Forms.Button();
            this.labelTriangulation = new System.Windows.Forms.Label();
            this.buttonTriangulation = new System.Windows.Forms.Button();
            this.groupBoxDiff = new System.Windows.Forms.GroupBox();
            this.labelDiffCount = new System.Windows.Forms.Label();
            this.textBoxDiffCount = new System.Windows.Forms.TextBox();
            this.labelDiffPolygon = new System.Windows.Forms.Label();
            this.buttonDiffPolygon = new System.Windows.Forms.Button();
            this.labelOriginalPath = new System.Windows.Forms.Label();
            this.buttonOriginalPath = new System.Windows.Forms.Button();
            this.labelOldPath = new System.Windows.Forms.Label();
            this.buttonOldPath = new System.Windows.Forms.Button();
            this.buttonRobot = new System.Windows.Forms.Button();
            this.buttonEades = new System.Windows.Forms.Button();
            this.infoLabel = new System.Windows.Forms.Label();
            this.measurementLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBoxCoridor.SuspendLayout();
            this.groupBoxDiff.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(900, 700);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
            // 
            // labelAlgo
            // 
            this.labelAlgo.Text = "Algoritmus";
            this.labelAlgo.Location = new System.Drawing.Point(910, 12);
            this.labelAlgo.Name = "labelAlgo";
            this.labelAlgo.Size = new System.Drawing.Size(100, 20);
            this.labelAlgo.TabIndex = 1;
            // 
            // comboBoxAlgo
            // 
            this.comboBoxAlgo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAlgo.Items.AddRange(new object[] {
            "A*",
            "Lee"});
            this.comboBoxAlgo.Location = new System.Drawing.Point(1020, 8);
            this.comboBoxAlgo.Name = "comboBoxAlgo";
            this.comboBoxAlgo.Size = new System.Drawing.Size(160, 24);
            this.comboBoxAlgo.TabIndex = 2;
            this.comboBoxAlgo.SelectedIndexChanged += new System.EventHandler(this.comboBoxAlgo_SelectedIndexChanged);
            // 
            // labelMentalMap
            // 
            this.labelMentalMap.Text = "Mentálna mapa";
            this.labelMentalMap.Location = new System.Drawing.Point(910, 42);
            this.labelMentalMap.Name = "labelMentalMap";
            this.labelMentalMap.Size = new System.Drawing.Size(100, 20);
            this.labelMentalMap.TabIndex = 3;
            // 
            // comboBoxMentalMap
            // 
            this.comboBoxMentalMap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMentalMap.Items.AddRange(new object[] {
            "žiadna",
            "MaxDifMap",
            "CoridorMap"});
            this.comboBoxMentalMap.Location = new System.Drawing.Point(1020, 38);
            this.comboBoxMentalMap.Name = "comboBoxMentalMap";
            this.comboBoxMentalMap.Size = new System.Drawing.Size(160, 24);
            this.comboBoxMentalMap.TabIndex = 4;
            this.comboBoxMentalMap.SelectedIndexChanged += new System.EventHandler(this.comboBoxMentalMap_SelectedIndexChanged);
            // 
            // buttonReset
            // 
            this.buttonReset.Text = "Reset grafu";
            this.buttonReset.Location = new System.Drawing.Point(910, 68);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(270, 25);
            this.buttonReset.TabIndex = 5;
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // groupBoxCoridor
            // 
            this.groupBoxCoridor.Controls.Add(this.labelAlpha);
            this.groupBoxCoridor.Controls.Add(this.textBoxAlpha);
            this.groupBoxCoridor.Controls.Add(this.labelMovementArea);
            this.groupBoxCoridor.Controls.Add(this.textBoxMovementArea);
            this.groupBoxCoridor.Controls.Add(this.labelExtendCoridor);
            this.groupBoxCoridor.Controls.Add(this.buttonExtendCoridor);
            this.groupBoxCoridor.Controls.Add(this.labelAlphaCircles);
            this.groupBoxCoridor.Controls.Add(this.buttonAlphaCircles);
            this.groupBoxCoridor.Controls.Add(this.labelTriangulation);
            this.groupBoxCoridor.Controls.Add(this.buttonTriangulation);
            this.groupBoxCoridor.Text = "CoridorMap";
            this.groupBoxCoridor.Location = new System.Drawing.Point(910, 100);
            this.groupBoxCoridor.Name = "groupBoxCoridor";
            this.groupBoxCoridor.Size = new System.Drawing.Size(270, 165);
            this.groupBoxCoridor.TabIndex = 6;
            // 
            // labelAlpha
            // 
            this.labelAlpha.Text = "Alfa";
            this.labelAlpha.Location = new System.Drawing.Point(8, 25);
            this.labelAlpha.Name = "labelAlpha";
            this.labelAlpha.Size = new System.Drawing.Size(140, 20);
            this.labelAlpha.TabIndex = 7;
            // 
            // textBoxAlpha
            // 
            this.textBoxAlpha.Text = "-150";
            this.textBoxAlpha.Location = new System.Drawing.Point(150, 22);
            this.textBoxAlpha.Name = "textBoxAlpha";
            this.textBoxAlpha.Size = new System.Drawing.Size(110, 24);
            this.textBoxAlpha.TabIndex = 8;
            this.textBoxAlpha.Leave += new System.EventHandler(this.textBox_Leave);
            this.textBoxAlpha.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            // 
            // labelMovementArea
            // 
            this.labelMovementArea.Text = "Oblasť pohybu";
            this.labelMovementArea.Location = new System.Drawing.Point(8, 53);
            this.labelMovementArea.Name = "labelMovementArea";
            this.labelMovementArea.Size = new System.Drawing.Size(140, 20);
            this.labelMovementArea.TabIndex = 9;
            // 
            // textBoxMovementArea
            // 
            this.textBoxMovementArea.Text = "40";
            this.textBoxMovementArea.Location = new System.Drawing.Point(150, 50);
            this.textBoxMovementArea.Name = "textBoxMovementArea";
            this.textBoxMovementArea.Size = new System.Drawing.Size(110, 24);
            this.textBoxMovementArea.TabIndex = 10;
            this.textBoxMovementArea.Leave += new System.EventHandler(this.textBox_Leave);
            this.textBoxMovementArea.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            // 
            // labelExtendCoridor
            // 
            this.labelExtendCoridor.Text = "Rozšírenie koridoru";
            this.labelExtendCoridor.Location = new System.Drawing.Point(8, 81);
            this.labelExtendCoridor.Name = "labelExtendCoridor";
            this.labelExtendCoridor.Size = new System.Drawing.Size(140, 20);
            this.labelExtendCoridor.TabIndex = 11;
            // 
            // buttonExtendCoridor
            // 
            this.buttonExtendCoridor.Text = "Vypnut";
            this.buttonExtendCoridor.Location = new System.Drawing.Point(150, 78);
            this.buttonExtendCoridor.Name = "buttonExtendCoridor";
            this.buttonExtendCoridor.Size = new System.Drawing.Size(110, 24);
            this.buttonExtendCoridor.TabIndex = 12;
            this.buttonExtendCoridor.Click += new System.EventHandler(this.buttonExtendCoridor_Click);
            // 
            // labelAlphaCircles
            // 
            this.labelAlphaCircles.Text = "Alfa kružnice";
            this.labelAlphaCircles.Location = new System.Drawing.Point(8, 109);
            this.labelAlphaCircles.Name = "labelAlphaCircles";
            this.labelAlphaCircles.Size = new System.Drawing.Size(140, 20);
            this.labelAlphaCircles.TabIndex = 13;
            // 
            // buttonAlphaCircles
            // 
            this.buttonAlphaCircles.Text = "Zapnut";
            this.buttonAlphaCircles.Location = new System.Drawing.Point(150, 106);
            this.buttonAlphaCircles.Name = "buttonAlphaCircles";
            this.buttonAlphaCircles.Size = new System.Drawing.Size(110, 24);
            this.buttonAlphaCircles.TabIndex = 14;
            this.buttonAlphaCircles.Click += new System.EventHandler(this.buttonAlphaCircles_Click);
            // 
            // labelTriangulation
            // 
            this.labelTriangulation.Text = "Triangulácia";
            this.labelTriangulation.Location = new System.Drawing.Point(8, 137);
            this.labelTriangulation.Name = "labelTriangulation";
            this.labelTriangulation.Size = new System.Drawing.Size(140, 20);
            this.labelTriangulation.TabIndex = 15;
            // 
            // buttonTriangulation
            // 
            this.buttonTriangulation.Text = "Zapnut";
            this.buttonTriangulation.Location = new System.Drawing.Point(150, 134);
            this.buttonTriangulation.Name = "buttonTriangulation";
            this.buttonTriangulation.Size = new System.Drawing.Size(110, 24);
            this.buttonTriangulation.TabIndex = 16;
            this.buttonTriangulation.Click += new System.EventHandler(this.buttonTriangulation_Click);
            // 
            // groupBoxDiff
            // 
            this.groupBoxDiff.Controls.Add(this.labelDiffCount);
            this.groupBoxDiff.Controls.Add(this.textBoxDiffCount);
            this.groupBoxDiff.Controls.Add(this.labelDiffPolygon);
            this.groupBoxDiff.Controls.Add(this.buttonDiffPolygon);
            this.groupBoxDiff.Controls.Add(this.labelOriginalPath);
            this.groupBoxDiff.Controls.Add(this.buttonOriginalPath);
            this.groupBoxDiff.Controls.Add(this.labelOldPath);
            this.groupBoxDiff.Controls.Add(this.buttonOldPath);
            this.groupBoxDiff.Text = "MaxDifMap";
            this.groupBoxDiff.Location = new System.Drawing.Point(910, 272);
            this.groupBoxDiff.Name = "groupBoxDiff";
            this.groupBoxDiff.Size = new System.Drawing.Size(270, 140);
            this.groupBoxDiff.TabIndex = 17;
            // 
            // labelDiffCount
            // 
            this.labelDiffCount.Text = "Počet zmien";
            this.labelDiffCount.Location = new System.Drawing.Point(8, 25);
            this.labelDiffCount.Name = "labelDiffCount";
            this.labelDiffCount.Size = new System.Drawing.Size(140, 20);
            this.labelDiffCount.TabIndex = 18;
            // 
            // textBoxDiffCount
            // 
            this.textBoxDiffCount.Text = "2";
            this.textBoxDiffCount.Location = new System.Drawing.Point(150, 22);
            this.textBoxDiffCount.Name = "textBoxDiffCount";
            this.textBoxDiffCount.Size = new System.Drawing.Size(110, 24);
            this.textBoxDiffCount.TabIndex = 19;
            this.textBoxDiffCount.Leave += new System.EventHandler(this.textBox_Leave);
            this.textBoxDiffCount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            // 
            // labelDiffPolygon
            // 
            this.labelDiffPolygon.Text = "Rozdielový polygón";
            this.labelDiffPolygon.Location = new System.Drawing.Point(8, 53);
            this.labelDiffPolygon.Name = "labelDiffPolygon";
            this.labelDiffPolygon.Size = new System.Drawing.Size(140, 20);
            this.labelDiffPolygon.TabIndex = 20;
            // 
            // buttonDiffPolygon
            // 
            this.buttonDiffPolygon.Text = "Zapnut";
            this.buttonDiffPolygon.Location = new System.Drawing.Point(150, 50);
            this.buttonDiffPolygon.Name = "buttonDiffPolygon";
            this.buttonDiffPolygon.Size = new System.Drawing.Size(110, 24);
            this.buttonDiffPolygon.TabIndex = 21;
            this.buttonDiffPolygon.Click += new System.EventHandler(this.buttonDiffPolygon_Click);
            // 
            // labelOriginalPath
            // 
            this.labelOriginalPath.Text = "Cesta algoritmu";
            this.labelOriginalPath.Location = new System.Drawing.Point(8, 81);
            this.labelOriginalPath.Name = "labelOriginalPath";
            this.labelOriginalPath.Size = new System.Drawing.Size(140, 20);
            this.labelOriginalPath.TabIndex = 22;
            // 
            // buttonOriginalPath
            // 
            this.buttonOriginalPath.Text = "Zapnut";
            this.buttonOriginalPath.Location = new System.Drawing.Point(150, 78);
            this.buttonOriginalPath.Name = "buttonOriginalPath";
            this.buttonOriginalPath.Size = new System.Drawing.Size(110, 24);
            this.buttonOriginalPath.TabIndex = 23;
            this.buttonOriginalPath.Click += new System.EventHandler(this.buttonOriginalPath_Click);
            // 
            // labelOldPath
            // 
            this.labelOldPath.Text = "Stará cesta";
            this.labelOldPath.Location = new System.Drawing.Point(8, 109);
            this.labelOldPath.Name = "labelOldPath";
            this.labelOldPath.Size = new System.Drawing.Size(140, 20);
            this.labelOldPath.TabIndex = 24;
            // 
            // buttonOldPath
            // 
            this.buttonOldPath.Text = "Zapnut";
            this.buttonOldPath.Location = new System.Drawing.Point(150, 106);
            this.buttonOldPath.Name = "buttonOldPath";
            this.buttonOldPath.Size = new System.Drawing.Size(110, 24);
            this.buttonOldPath.TabIndex = 25;
            this.buttonOldPath.Click += new System.EventHandler(this.buttonOldPath_Click);
            // 
            // buttonRobot
            // 
            this.buttonRobot.Text = "Robot";
            this.buttonRobot.Location = new System.Drawing.Point(910, 420);
            this.buttonRobot.Name = "buttonRobot";
            this.buttonRobot.Size = new System.Drawing.Size(130, 25);
            this.buttonRobot.TabIndex = 26;
            this.buttonRobot.Click += new System.EventHandler(this.buttonRobot_Click);
            // 
            // buttonEades
            // 
            this.buttonEades.Text = "Eades";
            this.buttonEades.Location = new System.Drawing.Point(1050, 420);
            this.buttonEades.Name = "buttonEades";
            this.buttonEades.Size = new System.Drawing.Size(130, 25);
            this.buttonEades.TabIndex = 27;
            this.buttonEades.Click += new System.EventHandler(this.buttonEades_Click);
            // 
            // infoLabel
            // 
            this.infoLabel.Text = "";
            this.infoLabel.Location = new System.Drawing.Point(910, 452);
            this.infoLabel.Name = "infoLabel";
            this.infoLabel.Size = new System.Drawing.Size(270, 20);
            this.infoLabel.TabIndex = 28;
            // 
            // measurementLabel
            // 
            this.measurementLabel.Text = "";
            this.measurementLabel.Location = new System.Drawing.Point(910, 477);
            this.measurementLabel.Name = "measurementLabel";
            this.measurementLabel.Size = new System.Drawing.Size(270, 210);
            this.measurementLabel.TabIndex = 29;
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(1190, 700);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.labelAlgo);
            this.Controls.Add(this.comboBoxAlgo);
            this.Controls.Add(this.labelMentalMap);
            this.Controls.Add(this.comboBoxMentalMap);
            this.Controls.Add(this.buttonReset);
            this.Controls.Add(this.groupBoxCoridor);
            this.Controls.Add(this.groupBoxDiff);
            this.Controls.Add(this.buttonRobot);
            this.Controls.Add(this.buttonEades);
            this.Controls.Add(this.infoLabel);
            this.Controls.Add(this.measurementLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Vellelio - mentálne mapy";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBoxCoridor.ResumeLayout(false);
            this.groupBoxDiff.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.PictureBox pictureBox1;
        internal System.Windows.Forms.Label labelAlgo;
        internal System.Windows.Forms.ComboBox comboBoxAlgo;
        internal System.Windows.Forms.Label labelMentalMap;
        internal System.Windows.Forms.ComboBox comboBoxMentalMap;
        internal System.Windows.Forms.Button buttonReset;
        internal System.Windows.Forms.GroupBox groupBoxCoridor;
        internal System.Windows.Forms.Label labelAlpha;
        internal System.Windows.Forms.TextBox textBoxAlpha;
        internal System.Windows.Forms.Label labelMovementArea;
        internal System.Windows.Forms.TextBox textBoxMovementArea;
        internal System.Windows.Forms.Label labelExtendCoridor;
        internal System.Windows.Forms.Button buttonExtendCoridor;
        internal System.Windows.Forms.Label labelAlphaCircles;
        internal System.Windows.Forms.Button buttonAlphaCircles;
        internal System.Windows.Forms.Label labelTriangulation;
        internal System.Windows.Forms.Button buttonTriangulation;
        internal System.Windows.Forms.GroupBox groupBoxDiff;
        internal System.Windows.Forms.Label labelDiffCount;
        internal System.Windows.Forms.TextBox textBoxDiffCount;
        internal System.Windows.Forms.Label labelDiffPolygon;
        internal System.Windows.Forms.Button buttonDiffPolygon;
        internal System.Windows.Forms.Label labelOriginalPath;
        internal System.Windows.Forms.Button buttonOriginalPath;
        internal System.Windows.Forms.Label labelOldPath;
        internal System.Windows.Forms.Button buttonOldPath;
        internal System.Windows.Forms.Button buttonRobot;
        internal System.Windows.Forms.Button buttonEades;
        internal System.Windows.Forms.Label infoLabel;
        internal System.Windows.Forms.Label measurementLabel;
    }
}
