/*
 * Binds four function settings of a shared radio image to a small window. The constructor routes
 * each value through bufData before setting the controls. FormFunConfig_FormClosing copies
 * SelectedIndex and Text straight from the controls into funCfgData, so every close, even one
 * without changes, rewrites those four values, and there is no cancel step.
 */
using System.Configuration;
using System.Windows.Forms;

namespace SQ5R.View
{
    public partial class FormFunConfig : Form
    {
        private readonly string language = ConfigurationManager.AppSettings["language"];
        private FormFunCFGData bufData;
        private readonly ClassTheRadioData theRadioData;

        /// <summary>
        /// Shows the image's A and B current frequency and band. Closing the window puts what was
        /// entered back into the image.
        /// </summary>
        public FormFunConfig(ClassTheRadioData theRadioData)
        {
            InitializeComponent();
            this.theRadioData = theRadioData;
            bufData.CbB_A_Band = theRadioData.funCfgData.CbB_A_Band;
            bufData.TB_A_CurFreq = theRadioData.funCfgData.TB_A_CurFreq;
            bufData.CbB_B_Band = theRadioData.funCfgData.CbB_B_Band;
            bufData.TB_B_CurFreq = theRadioData.funCfgData.TB_B_CurFreq;
            // A band value other than -1, 0 or 1 throws ArgumentOutOfRangeException here, since
            // each box holds only VHF and UHF.
            cbB_A_Band.SelectedIndex = bufData.CbB_A_Band;
            tB_A_CurFreq.Text = bufData.TB_A_CurFreq;
            cbB_B_Band.SelectedIndex = bufData.CbB_B_Band;
            tB_B_CurFreq.Text = bufData.TB_B_CurFreq;
        }

        private void FormFunConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            theRadioData.funCfgData.CbB_A_Band = cbB_A_Band.SelectedIndex;
            theRadioData.funCfgData.TB_A_CurFreq = tB_A_CurFreq.Text;
            theRadioData.funCfgData.CbB_B_Band = cbB_B_Band.SelectedIndex;
            theRadioData.funCfgData.TB_B_CurFreq = tB_B_CurFreq.Text;
        }
    }
}
