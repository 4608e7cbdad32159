/*
 * xUnit tests that check FileTools by saving an image to a temporary file and reading it into a
 * fresh ClassTheRadioData. xUnit makes a new instance for each test, so each test gets its own
 * file from Path.GetTempFileName, and Dispose deletes it. One test round-trips a fully set image.
 * The other two edit one attribute of a saved new image by hand to check capping and the failure
 * to parse.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml;
using Xunit;

namespace SQ5R.Tests
{
    public class FileToolsTests : IDisposable
    {
        private readonly string path = Path.GetTempFileName();

        public void Dispose()
        {
            File.Delete(path);
        }

        private void Save(ClassTheRadioData image)
        {
            using (Stream stream = File.Create(path))
            {
                new FileTools().Save(stream, image);
            }
        }

        private static object[] Sections(ClassTheRadioData image)
        {
            return new object[] { image.funCfgData, image.dtmfData, image.otherImfData };
        }

        [Fact]
        public void SavedImageOpensAgainEqual()
        {
            ClassTheRadioData image = new ClassTheRadioData();
            // Row 0 ends in a null cell and row 159 holds non-ASCII text, so the round trip has to
            // bring null back as null and keep the characters; rows never set stay all null.
            image.ChannelData[0] = new[] { "1", "0", "145.50000", "OFF", "145.50000", "88.5", "0", "1", "0", "0", "1", "0", null };
            image.ChannelData[159] = new[] { "160", "1", "435.02500", "67.0", "435.02500", "OFF", "1", "0", "1", "1", "0", "3", "中继" };
            foreach (object section in Sections(image))
            {
                foreach (PropertyInfo p in section.GetType().GetProperties())
                {
                    // Ints become 1, bools true and strings their own property name, so every
                    // property differs from its default. A property of any other type would
                    // receive a string and make SetValue throw.
                    p.SetValue(section, p.PropertyType == typeof(int) ? 1 : p.PropertyType == typeof(bool) ? (object)true : p.Name);
                }
            }
            image.funCfgData.CbB_TOT = 30;
            image.funCfgData.CbB_A_RemainFreq = 600;
            image.dtmfData.LastTimeSend = 100;
            image.dtmfData.GroupCall = 12;

            Save(image);
            ClassTheRadioData loaded = new ClassTheRadioData();
            new FileTools().Read(path, loaded);

            Assert.Equal(image.ChannelData, loaded.ChannelData);
            object[] savedSections = Sections(image);
            object[] loadedSections = Sections(loaded);
            for (int i = 0; i < loadedSections.Length; i++)
            {
                foreach (PropertyInfo p in loadedSections[i].GetType().GetProperties())
                {
                    // Comparing name=value strings makes a failure message name the property that
                    // did not come back.
                    Assert.Equal(p.Name + "=" + p.GetValue(savedSections[i]), p.Name + "=" + p.GetValue(loadedSections[i]));
                }
            }
        }

        /// <summary>
        /// Saves a new image, then sets one attribute of the saved file by hand.
        /// </summary>
        private void SaveNewImageWith(string attribute, string value)
        {
            Save(new ClassTheRadioData());
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            ((XmlElement)doc.SelectSingleNode("//*[@" + attribute + "]")).SetAttribute(attribute, value);
            doc.Save(path);
        }

        [Fact]
        public void ValueOverItsCapLoadsAsTheCap()
        {
            SaveNewImageWith("发射超时", "55");
            ClassTheRadioData loaded = new ClassTheRadioData();
            new FileTools().Read(path, loaded);
            Assert.Equal(40, loaded.funCfgData.CbB_TOT);
        }

        [Fact]
        public void NonNumericTextInANumericAttributeThrows()
        {
            SaveNewImageWith("静噪电平", "abc");
            Assert.Throws<FormatException>(() => new FileTools().Read(path, new ClassTheRadioData()));
        }
    }
}
