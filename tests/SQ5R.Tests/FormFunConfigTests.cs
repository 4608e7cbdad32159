/*
 * These tests build a FormFunConfig over a ClassTheRadioData image and drive it without a user.
 * They set control text and fire the protected event methods through reflection. They then check
 * the text the form leaves in its boxes and the values it writes back into the image. Find and
 * Leave are the shared helpers, and most tests go through Leave to trigger the form's leave
 * handling.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using SQ5R.View;
using Xunit;

namespace SQ5R.Tests
{
    public class FormFunConfigTests
    {
        /// <summary>
        /// The On... methods are protected, so reflection is the only way to call them from
        /// outside. The lookup is on Control, but Invoke dispatches virtually, so a form's override
        /// still runs.
        /// </summary>
        private static void Raise(Control control, string onEvent, EventArgs e)
        {
            typeof(Control).GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        private static Control Find(Form form, string name)
        {
            // Passing true searches nested containers as well. Indexing [0] throws if no control
            // has that name.
            return form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Sets the text, fires OnLeave as if focus had moved away, and returns whatever text the
        /// form's handling left in the box.
        /// </summary>
        private static string Leave(Form form, string box, string text)
        {
            Control control = Find(form, box);
            control.Text = text;
            Raise(control, "OnLeave", EventArgs.Empty);
            return control.Text;
        }

        [Fact]
        public void LeavePadsToNineCharactersAndKeepsAFullValue()
        {
            using (FormFunConfig form = new FormFunConfig(new ClassTheRadioData()))
            {
                // "145.5" is padded with zeros after the point to nine characters, giving
                // "145.50000".
                Assert.Equal("145.50000", Leave(form, "tB_A_CurFreq", "145.5"));
                Assert.Equal("146.02500", Leave(form, "tB_A_CurFreq", "146.02500"));
                Assert.Equal("435.02500", Leave(form, "tB_B_CurFreq", "435.02500"));
            }
        }

        [Fact]
        public void LeaveTurnsTextThatIsNoNumberIntoTheBandEdgeWithAMessage()
        {
            using (FormFunConfig form = new FormFunConfig(new ClassTheRadioData()))
            using (Timer closer = new Timer { Interval = 100 })
            {
                // The out-of-range message is modal; the timer ticks inside its loop and closes it.
                int closed = 0;
                // Closes at most one form other than the test form per tick, then returns so the
                // count stays exact.
                closer.Tick += (s, e) =>
                {
                    foreach (Form open in Application.OpenForms)
                    {
                        if (open != form)
                        {
                            open.Close();
                            closed++;
                            return;
                        }
                    }
                };
                closer.Start();
                // Input that is not a number falls back to the band edge, 136 for A and 400 for B.
                // A closed count of 2 shows one message was shown per box.
                Assert.Equal("136.00000", Leave(form, "tB_A_CurFreq", ".145.5"));
                Assert.Equal("400.00000", Leave(form, "tB_B_CurFreq", ".435.5"));
                Assert.Equal(2, closed);
            }
        }

        [Fact]
        public void EmptiedBoxFallsBackToTheLowEdgeOfTheHeldBand()
        {
            ClassTheRadioData image = new ClassTheRadioData();
            // The image holds band 1 with a frequency of 430, and the combo is then moved to 0.
            // The expected 400 shows the fallback uses the band held in the image.
            image.funCfgData.CbB_A_Band = 1;
            image.funCfgData.TB_A_CurFreq = "430.00000";
            using (FormFunConfig form = new FormFunConfig(image))
            {
                ((ComboBox)Find(form, "cbB_A_Band")).SelectedIndex = 0;
                Assert.Equal("400.00000", Leave(form, "tB_A_CurFreq", ""));
                Assert.Equal("400.00000", Leave(form, "tB_B_CurFreq", ""));
            }
        }

        [Fact]
        public void BBoxDropsATypedLetterAndADigitInThePointsPlace()
        {
            using (FormFunConfig form = new FormFunConfig(new ClassTheRadioData()))
            {
                Control box = Find(form, "tB_B_CurFreq");
                // The Text assignment alone triggers the filtering, with no Leave call. A letter
                // is dropped, and a fourth digit where the point belongs is dropped too.
                box.Text = "43a";
                Assert.Equal("43", box.Text);
                box.Text = "4355";
                Assert.Equal("435", box.Text);
            }
        }

        [Fact]
        public void KeyFilterPassesBackspaceAndSwallowsALetter()
        {
            using (FormFunConfig form = new FormFunConfig(new ClassTheRadioData()))
            {
                foreach (char key in new[] { '5', '.', '\b', 'x' })
                {
                    KeyPressEventArgs e = new KeyPressEventArgs(key);
                    Raise(form, "OnKeyPress", e);
                    // Only 'x' is swallowed. Digits, the point and backspace pass through.
                    Assert.Equal(key == 'x', e.Handled);
                }
            }
        }

        [Fact]
        public void WindowShowsTheImageAndClosingPutsTheEntriesBack()
        {
            ClassTheRadioData image = new ClassTheRadioData();
            image.funCfgData.TB_A_CurFreq = "150.12500";
            using (FormFunConfig form = new FormFunConfig(image))
            {
                Assert.Equal("150.12500", Find(form, "tB_A_CurFreq").Text);
                // The default image puts B at band index 1.
                Assert.Equal(1, ((ComboBox)Find(form, "cbB_B_Band")).SelectedIndex);
                form.Show();
                Leave(form, "tB_A_CurFreq", "145.5");
                ((ComboBox)Find(form, "cbB_B_Band")).SelectedIndex = 0;
                Leave(form, "tB_B_CurFreq", "146");
                form.Close();
            }
            // Closing the form wrote the A frequency, the B band and the B frequency back into the
            // image, each padded as on leave.
            Assert.Equal("145.50000", image.funCfgData.TB_A_CurFreq);
            Assert.Equal(0, image.funCfgData.CbB_B_Band);
            Assert.Equal("146.00000", image.funCfgData.TB_B_CurFreq);
        }
    }
}
