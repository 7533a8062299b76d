namespace Lssvr_Program_Version1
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
            this.labelDataFile = new System.Windows.Forms.Label();
            this.textBoxDataFile = new System.Windows.Forms.TextBox();
            this.labelNd = new System.Windows.Forms.Label();
            this.textBoxNd = new System.Windows.Forms.TextBox();
            this.labelDimX = new System.Windows.Forms.Label();
            this.textBoxDimX = new System.Windows.Forms.TextBox();
            this.labelGama = new System.Windows.Forms.Label();
            this.textBoxGama = new System.Windows.Forms.TextBox();
            this.labelSigma = new System.Windows.Forms.Label();
            this.textBoxSigma = new System.Windows.Forms.TextBox();
            this.labelTestRate = new System.Windows.Forms.Label();
            this.textBoxTestRate = new System.Windows.Forms.TextBox();
            this.labelRuns = new System.Windows.Forms.Label();
            this.textBoxRuns = new System.Windows.Forms.TextBox();
            this.checkBoxLabelNegPos = new System.Windows.Forms.CheckBox();
            this.checkBoxLabel12 = new System.Windows.Forms.CheckBox();
            this.buttonLssvrSingleRun = new System.Windows.Forms.Button();
            this.buttonLssvrMultipleRun = new System.Windows.Forms.Button();
            this.buttonLssvcSingleRun = new System.Windows.Forms.Button();
            this.buttonSeperateData = new System.Windows.Forms.Button();
            this.buttonCreateTrainTestData = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelDataFile
            // 
            this.labelDataFile.AutoSize = true;
            this.labelDataFile.Location = new System.Drawing.Point(12, 18);
            this.labelDataFile.Name = "labelDataFile";
            this.labelDataFile.Text = "Data file";
            // 
            // textBoxDataFile
            // 
            this.textBoxDataFile.Location = new System.Drawing.Point(110, 15);
            this.textBoxDataFile.Name = "textBoxDataFile";
            this.textBoxDataFile.Size = new System.Drawing.Size(260, 20);
            this.textBoxDataFile.Text = "D:/DataSet/DataSet16.csv";
            // 
            // labelNd
            // 
            this.labelNd.AutoSize = true;
            this.labelNd.Location = new System.Drawing.Point(12, 46);
            this.labelNd.Name = "labelNd";
            this.labelNd.Text = "Nd";
            // 
            // textBoxNd
            // 
            this.textBoxNd.Location = new System.Drawing.Point(110, 43);
            this.textBoxNd.Name = "textBoxNd";
            this.textBoxNd.Size = new System.Drawing.Size(100, 20);
            this.textBoxNd.Text = "360";
            // 
            // labelDimX
            // 
            this.labelDimX.AutoSize = true;
            this.labelDimX.Location = new System.Drawing.Point(12, 74);
            this.labelDimX.Name = "labelDimX";
            this.labelDimX.Text = "DimX";
            // 
            // textBoxDimX
            // 
            this.textBoxDimX.Location = new System.Drawing.Point(110, 71);
            this.textBoxDimX.Name = "textBoxDimX";
            this.textBoxDimX.Size = new System.Drawing.Size(100, 20);
            this.textBoxDimX.Text = "16";
            // 
            // labelGama
            // 
            this.labelGama.AutoSize = true;
            this.labelGama.Location = new System.Drawing.Point(12, 102);
            this.labelGama.Name = "labelGama";
            this.labelGama.Text = "Gama";
            // 
            // textBoxGama
            // 
            this.textBoxGama.Location = new System.Drawing.Point(110, 99);
            this.textBoxGama.Name = "textBoxGama";
            this.textBoxGama.Size = new System.Drawing.Size(100, 20);
            this.textBoxGama.Text = "10";
            // 
            // labelSigma
            // 
            this.labelSigma.AutoSize = true;
            this.labelSigma.Location = new System.Drawing.Point(12, 130);
            this.labelSigma.Name = "labelSigma";
            this.labelSigma.Text = "Sigma";
            // 
            // textBoxSigma
            // 
            this.textBoxSigma.Location = new System.Drawing.Point(110, 127);
            this.textBoxSigma.Name = "textBoxSigma";
            this.textBoxSigma.Size = new System.Drawing.Size(100, 20);
            this.textBoxSigma.Text = "0.2";
            // 
            // labelTestRate
            // 
            this.labelTestRate.AutoSize = true;
            this.labelTestRate.Location = new System.Drawing.Point(12, 158);
            this.labelTestRate.Name = "labelTestRate";
            this.labelTestRate.Text = "Test rate";
            // 
            // textBoxTestRate
            // 
            this.textBoxTestRate.Location = new System.Drawing.Point(110, 155);
            this.textBoxTestRate.Name = "textBoxTestRate";
            this.textBoxTestRate.Size = new System.Drawing.Size(100, 20);
            this.textBoxTestRate.Text = "0.1";
            // 
            // labelRuns
            // 
            this.labelRuns.AutoSize = true;
            this.labelRuns.Location = new System.Drawing.Point(12, 186);
            this.labelRuns.Name = "labelRuns";
            this.labelRuns.Text = "Runs";
            // 
            // textBoxRuns
            // 
            this.textBoxRuns.Location = new System.Drawing.Point(110, 183);
            this.textBoxRuns.Name = "textBoxRuns";
            this.textBoxRuns.Size = new System.Drawing.Size(100, 20);
            this.textBoxRuns.Text = "10";
            // 
            // checkBoxLabelNegPos
            // 
            this.checkBoxLabelNegPos.AutoSize = true;
            this.checkBoxLabelNegPos.Location = new System.Drawing.Point(12, 211);
            this.checkBoxLabelNegPos.Name = "checkBoxLabelNegPos";
            this.checkBoxLabelNegPos.Text = "Labels -1/1 to 0/1";
            this.checkBoxLabelNegPos.UseVisualStyleBackColor = true;
            // 
            // checkBoxLabel12
            // 
            this.checkBoxLabel12.AutoSize = true;
            this.checkBoxLabel12.Location = new System.Drawing.Point(12, 235);
            this.checkBoxLabel12.Name = "checkBoxLabel12";
            this.checkBoxLabel12.Text = "Labels 1/2 to 0/1";
            this.checkBoxLabel12.UseVisualStyleBackColor = true;
            // 
            // buttonLssvrSingleRun
            // 
            this.buttonLssvrSingleRun.Location = new System.Drawing.Point(12, 267);
            this.buttonLssvrSingleRun.Name = "buttonLssvrSingleRun";
            this.buttonLssvrSingleRun.Size = new System.Drawing.Size(200, 25);
            this.buttonLssvrSingleRun.Text = "LSSVR single run";
            this.buttonLssvrSingleRun.UseVisualStyleBackColor = true;
            this.buttonLssvrSingleRun.Click += new System.EventHandler(this.buttonLssvrSingleRun_Click);
            // 
            // buttonLssvrMultipleRun
            // 
            this.buttonLssvrMultipleRun.Location = new System.Drawing.Point(12, 298);
            this.buttonLssvrMultipleRun.Name = "buttonLssvrMultipleRun";
            this.buttonLssvrMultipleRun.Size = new System.Drawing.Size(200, 25);
            this.buttonLssvrMultipleRun.Text = "LSSVR multiple run";
            this.buttonLssvrMultipleRun.UseVisualStyleBackColor = true;
            this.buttonLssvrMultipleRun.Click += new System.EventHandler(this.buttonLssvrMultipleRun_Click);
            // 
            // buttonLssvcSingleRun
            // 
            this.buttonLssvcSingleRun.Location = new System.Drawing.Point(12, 329);
            this.buttonLssvcSingleRun.Name = "buttonLssvcSingleRun";
            this.buttonLssvcSingleRun.Size = new System.Drawing.Size(200, 25);
            this.buttonLssvcSingleRun.Text = "LSSVC single run";
            this.buttonLssvcSingleRun.UseVisualStyleBackColor = true;
            this.buttonLssvcSingleRun.Click += new System.EventHandler(this.buttonLssvcSingleRun_Click);
            // 
            // buttonSeperateData
            // 
            this.buttonSeperateData.Location = new System.Drawing.Point(12, 360);
            this.buttonSeperateData.Name = "buttonSeperateData";
            this.buttonSeperateData.Size = new System.Drawing.Size(200, 25);
            this.buttonSeperateData.Text = "Separate 2-class data";
            this.buttonSeperateData.UseVisualStyleBackColor = true;
            this.buttonSeperateData.Click += new System.EventHandler(this.buttonSeperateData_Click);
            // 
            // buttonCreateTrainTestData
            // 
            this.buttonCreateTrainTestData.Location = new System.Drawing.Point(12, 391);
            this.buttonCreateTrainTestData.Name = "buttonCreateTrainTestData";
            this.buttonCreateTrainTestData.Size = new System.Drawing.Size(200, 25);
            this.buttonCreateTrainTestData.Text = "Create train/test data";
            this.buttonCreateTrainTestData.UseVisualStyleBackColor = true;
            this.buttonCreateTrainTestData.Click += new System.EventHandler(this.buttonCreateTrainTestData_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(390, 430);
            this.Controls.Add(this.buttonCreateTrainTestData);
            this.Controls.Add(this.buttonSeperateData);
            this.Controls.Add(this.buttonLssvcSingleRun);
            this.Controls.Add(this.buttonLssvrMultipleRun);
            this.Controls.Add(this.buttonLssvrSingleRun);
            this.Controls.Add(this.checkBoxLabel12);
            this.Controls.Add(this.checkBoxLabelNegPos);
            this.Controls.Add(this.textBoxRuns);
            this.Controls.Add(this.labelRuns);
            this.Controls.Add(this.textBoxTestRate);
            this.Controls.Add(this.labelTestRate);
            this.Controls.Add(this.textBoxSigma);
            this.Controls.Add(this.labelSigma);
            this.Controls.Add(this.textBoxGama);
            this.Controls.Add(this.labelGama);
            this.Controls.Add(this.textBoxDimX);
            this.Controls.Add(this.labelDimX);
            this.Controls.Add(this.textBoxNd);
            this.Controls.Add(this.labelNd);
            this.Controls.Add(this.textBoxDataFile);
            this.Controls.Add(this.labelDataFile);
            this.Name = "Form1";
            this.Text = "LSSVM";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelDataFile;
        private System.Windows.Forms.TextBox textBoxDataFile;
        private System.Windows.Forms.Label labelNd;
        private System.Windows.Forms.TextBox textBoxNd;
        private System.Windows.Forms.Label labelDimX;
        private System.Windows.Forms.TextBox textBoxDimX;
        private System.Windows.Forms.Label labelGama;
        private System.Windows.Forms.TextBox textBoxGama;
        private System.Windows.Forms.Label labelSigma;
        private System.Windows.Forms.TextBox textBoxSigma;
        private System.Windows.Forms.Label labelTestRate;
        private System.Windows.Forms.TextBox textBoxTestRate;
        private System.Windows.Forms.Label labelRuns;
        private System.Windows.Forms.TextBox textBoxRuns;
        private System.Windows.Forms.CheckBox checkBoxLabelNegPos;
        private System.Windows.Forms.CheckBox checkBoxLabel12;
        private System.Windows.Forms.Button buttonLssvrSingleRun;
        private System.Windows.Forms.Button buttonLssvrMultipleRun;
        private System.Windows.Forms.Button buttonLssvcSingleRun;
        private System.Windows.Forms.Button buttonSeperateData;
        private System.Windows.Forms.Button buttonCreateTrainTestData;
    }
}
