/*
 * Main window that ties three menu items to a single image object. Open and the function settings
 * window both change that same object in place, so whatever they leave there is what a later Save
 * writes. Cancelling either file dialog leaves the image and the disk untouched.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace SQ5R.View
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// The program's one radio image, which Open fills, Save writes and the function settings
        /// window edits.
        /// </summary>
        private readonly ClassTheRadioData theRadioData = new ClassTheRadioData();
        private readonly FileTools fileTools = new FileTools();

        public FormMain()
        {
            InitializeComponent();
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "XML|*.xml";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // Read fills the existing object, which matters because the field is readonly
                    // and is the same reference FormFunConfig is later given.
                    fileTools.Read(dialog.FileName, theRadioData);
                }
            }
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "XML|*.xml";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // Save leaves the stream open, so it is disposed here.
                    using (Stream stream = dialog.OpenFile())
                    {
                        fileTools.Save(stream, theRadioData);
                    }
                }
            }
        }

        private void funConfigToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the window closes, and by then the form's closing handler
            // has written back into theRadioData. The using block then disposes the form.
            using (FormFunConfig form = new FormFunConfig(theRadioData))
            {
                form.ShowDialog(this);
            }
        }
    }
}
