using System;
using System.Globalization;
using System.Windows.Forms;

namespace Lssvr_Program_Version1
{
    /// <summary>
    /// Main window: reads the run settings from its text boxes and starts each run. The runs
    /// report on the console and in the CSV files that they write.
    /// </summary>
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Read a number with a point as decimal mark, as the CSV files are
        /// </summary>
        private static double ReadNumber(TextBox box)
        {
            return double.Parse(box.Text, CultureInfo.InvariantCulture);
        }

        private static int ReadInt(TextBox box)
        {
            return int.Parse(box.Text, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// True when the data file is there, else a MessageBox names the missing file
        /// </summary>
        private bool DataFileExists()
        {
            if (MyML.CheckFileExist(textBoxDataFile.Text))
            {
                return true;
            }
            MessageBox.Show("Data file not found: " + textBoxDataFile.Text);
            return false;
        }

        private void buttonLssvrSingleRun_Click(object sender, EventArgs e)
        {
            if (!DataFileExists()) return;
            MyLssvr.SingleRun_ModelEva(textBoxDataFile.Text, ReadInt(textBoxNd), ReadInt(textBoxDimX),
                ReadNumber(textBoxGama), ReadNumber(textBoxSigma), ReadNumber(textBoxTestRate));
        }

        private void buttonLssvrMultipleRun_Click(object sender, EventArgs e)
        {
            if (!DataFileExists()) return;
            MyLssvr.MultipleRun_ModelEva(textBoxDataFile.Text, ReadInt(textBoxRuns), ReadInt(textBoxNd), ReadInt(textBoxDimX),
                ReadNumber(textBoxGama), ReadNumber(textBoxSigma), ReadNumber(textBoxTestRate));
        }

        private void buttonLssvcSingleRun_Click(object sender, EventArgs e)
        {
            MyLssvc.SingleRunTemplate();
        }

        private void buttonSeperateData_Click(object sender, EventArgs e)
        {
            MyML.SeperateData_2Class_Template();
        }

        private void buttonCreateTrainTestData_Click(object sender, EventArgs e)
        {
            if (!DataFileExists()) return;
            int Nd = ReadInt(textBoxNd);
            // The test size is rounded as the regression split rounds it.
            int NdTe = Convert.ToInt32(Math.Round(Nd * ReadNumber(textBoxTestRate)));
            MyML.CreateTrainTestData(ReadInt(textBoxDimX), Nd, Nd - NdTe, NdTe, textBoxDataFile.Text, "D:/DataSet/",
                checkBoxLabelNegPos.Checked, checkBoxLabel12.Checked);
        }
    }
}
