/*
 * Writes a radio's settings, held in a ClassTheRadioData object, to an indented XML document and
 * loads such a document back into an existing object. Save writes one root element with three
 * sections in a fixed order: a channel table, function settings grouped into named elements, and
 * DTMF data, with every value stored as an attribute. Read moves through the file node by node and
 * acts on element names, but it takes attributes by position rather than by name. That makes the
 * order of the WriteAttributeString calls in each Save helper the format Read depends on. Read
 * writes into the caller's object, so any value missing from the file keeps what the object
 * already held.
 */
using System;
using System.Xml;
using System.IO;

namespace SQ5R
{
    /// <summary>
    /// Holds no fields. Each call works only on its arguments, so one instance can serve any number
    /// of Save and Read calls.
    /// </summary>
    class FileTools
    {

        /// <summary>
        /// Writes to a stream that the caller owns. XmlWriterSettings.CloseOutput keeps its default
        /// of false, so closing the writer flushes the XML but leaves the stream open for the
        /// caller to close.
        /// </summary>
        public void Save(Stream stream, ClassTheRadioData buf)
        {
            XmlWriterSettings xSet = new XmlWriterSettings();
            // Indentation and one attribute per line change only the layout. Read ignores the
            // whitespace nodes they add because those nodes have an empty Name, which matches no
            // case there.
            xSet.Indent = true;
            xSet.NewLineOnAttributes = true;
            XmlWriter xWri = XmlWriter.Create(stream, xSet);
            xWri.WriteStartDocument();
            // The root element is never ended with an explicit call. The Close call at the end of
            // Save completes it.
            xWri.WriteStartElement("BRISAVO_5R");
            // Read finds each section by element name, so the order of these three calls does not
            // matter to loading. The order of attributes inside each element does matter.
            SaveChannel(xWri, buf.ChannelData);
            SaveFunCfgData(xWri, buf);
            SaveDTMFData(xWri, buf.dtmfData);
            // Close ends any element still open, here the root, and flushes buffered output to the
            // stream.
            xWri.Close();
        }
        /// <summary>
        /// Writes one 信道 element with one 信道数据 child per channel, taking rows in array order. Read
        /// depends on that order because it fills rows with a running counter.
        /// </summary>
        private void SaveChannel(XmlWriter xWri, string[][] buf)
        {
            // Entry 0 is the element name, and entries 1 to 13 name the attributes. Attribute name
            // j therefore labels column j - 1 of a row: for example, 信道号 at index 1 labels
            // buf[i][0] and 信道名称 at index 13 labels buf[i][12].
            string[] ElementAttributes = new String[] { "信道数据", "信道号", "工作频段", "接收频率", "哑音解码", "发射频率", "哑音编码", "发射功率", "信道带宽", "PTT-ID", "繁忙锁定", "扫描添加", "信令码", "信道名称" };
            xWri.WriteStartElement("信道");
            // The count is fixed at 160. buf must have at least 160 rows of at least 13 columns,
            // or the indexing throws IndexOutOfRangeException.
            for (int i = 0; i < 160; i++)
            {
                xWri.WriteStartElement(ElementAttributes[0]);
                for (int j = 1; j < 14; j++)
                {
                    // Read turns an empty attribute value into null rather than an empty string,
                    // so a cell saved as empty comes back as null.
                    xWri.WriteAttributeString(ElementAttributes[j], buf[i][j - 1]);
                }
                xWri.WriteEndElement();
            }
            xWri.WriteEndElement();
        }

        /// <summary>
        /// Writes the function settings as nine child elements of 功能设置. Read reads each element's
        /// attributes by index in the case with the same name, so adding, removing or reordering a
        /// line here needs the same change in that case. The inner braces only group the lines
        /// visually.
        /// </summary>
        private void SaveFunCfgData(XmlWriter xWri, ClassTheRadioData buf)
        {
            xWri.WriteStartElement("功能设置");
            {
                xWri.WriteStartElement("区域1");
                {
                    // Integer settings go out as decimal text. Read parses them and caps each at
                    // an upper limit, 40 for this one, so a saved 55 would load as 40.
                    xWri.WriteAttributeString("发射超时", buf.funCfgData.CbB_TOT.ToString());
                    xWri.WriteAttributeString("静噪电平", buf.funCfgData.CbB_SQL.ToString());
                    xWri.WriteAttributeString("声控发射", buf.funCfgData.CbB_VOX.ToString());
                    xWri.WriteAttributeString("语音提示", buf.funCfgData.CbB_Voice.ToString());
                    xWri.WriteAttributeString("自动背光", buf.funCfgData.CbB_AutoBackLight.ToString());
                }
                xWri.WriteEndElement();
                xWri.WriteStartElement("当前工作模式");
                {
                    // bool.ToString writes True or False, which bool.Parse in Read accepts.
                    xWri.WriteAttributeString("频率", buf.funCfgData.RBtn_Freq.ToString());
                    xWri.WriteAttributeString("信道", buf.funCfgData.RBtn_Channel.ToString());
                    // TB_CountsOfCH is stored by Read as text, without parsing.
                    xWri.WriteAttributeString("信道数", buf.funCfgData.TB_CountsOfCH.ToString());
                }
                xWri.WriteEndElement();
                xWri.WriteStartElement("信道模式下");
                {
                    // Read parses indexes 0 and 1 with bool.Parse and indexes 2 and 3 with
                    // int.Parse, capping the two display modes at 2.
                    xWri.WriteAttributeString("菜单设置", buf.funCfgData.CB_MenuSetting.ToString());
                    xWri.WriteAttributeString("复位操作", buf.funCfgData.CB_Reset.ToString());
                    xWri.WriteAttributeString("A段频道显示方式", buf.funCfgData.CbB_CH_A_DisplayMode.ToString());
                    xWri.WriteAttributeString("B段频道显示方式", buf.funCfgData.CbB_CH_B_DisplayMode.ToString());

                }
                xWri.WriteEndElement();
                xWri.WriteStartElement("区域4");
                {
                    // Read caps these five integers at 3, 4, 2, 3 and 30 in the order written
                    // here.
                    xWri.WriteAttributeString("DTMF恻音", buf.funCfgData.CbB_DTMF.ToString());
                    xWri.WriteAttributeString("省电模式", buf.funCfgData.CbB_SaveMode.ToString());
                    xWri.WriteAttributeString("扫描方式", buf.funCfgData.CbB_Scan.ToString());
                    xWri.WriteAttributeString("PTT-ID", buf.funCfgData.CbB_PTTID.ToString());
                    xWri.WriteAttributeString("发ID延迟", buf.funCfgData.CbB_SendIDDelay.ToString());
                }
                xWri.WriteEndElement();
                xWri.WriteStartElement("区域5");
                {
                    // All four values in this element are booleans, read back by index 0 to 3.
                    xWri.WriteAttributeString("键盘锁", buf.funCfgData.CB_LockKeyBoard.ToString());
                    xWri.WriteAttributeString("自动锁", buf.funCfgData.CB_AutoLock.ToString());
                    xWri.WriteAttributeString("遇忙禁发", buf.funCfgData.CB_StopSendOnBusy.ToString());
                    xWri.WriteAttributeString("哔声", buf.funCfgData.CB_SoundOfBi.ToString());
                }
                xWri.WriteEndElement();
                xWri.WriteStartElement("A段频率模式");
                {
                    // The current frequency, the frequency range and the two tone fields are
                    // strings that Read stores unchanged. The other attributes in this element are
                    // parsed as integers and capped.
                    xWri.WriteAttributeString("当前频率", buf.funCfgData.TB_A_CurFreq.ToString());
                    xWri.WriteAttributeString("频段", buf.funCfgData.CbB_A_Band.ToString());
                    xWri.WriteAttributeString("频率范围", buf.funCfgData.TB_A_RangeOfFreq.ToString());
                    xWri.WriteAttributeString("发射功率", buf.funCfgData.CbB_A_Power.ToString());
                    xWri.WriteAttributeString("接收哑音", buf.funCfgData.CbB_A_RxQT.ToString());
                    xWri.WriteAttributeString("发射哑音", buf.funCfgData.CbB_A_TxQT.ToString());
                    xWri.WriteAttributeString("信道带宽", buf.funCfgData.CbB_A_CHBand.ToString());
                    xWri.WriteAttributeString("步进频率", buf.funCfgData.CbB_A_FreqStep.ToString());
                    xWri.WriteAttributeString("频差方向", buf.funCfgData.CbB_A_RemainDir.ToString());
                    // RemainFreq is the only integer in this group that Read parses without a cap.
                    xWri.WriteAttributeString("频差频率", buf.funCfgData.CbB_A_RemainFreq.ToString());
                    xWri.WriteAttributeString("信令编码", buf.funCfgData.CbB_A_SignalingEnCoder.ToString());
                }
                xWri.WriteEndElement();
                xWri.WriteStartElement("B段频率模式");
                {
                    // Uses the same attribute order as the A band element above, because Read
                    // handles both with the same index layout.
                    xWri.WriteAttributeString("当前频率", buf.funCfgData.TB_B_CurFreq.ToString());
                    xWri.WriteAttributeString("频段", buf.funCfgData.CbB_B_Band.ToString());
                    xWri.WriteAttributeString("频率范围", buf.funCfgData.TB_B_RangeOfFreq.ToString());
                    xWri.WriteAttributeString("发射功率", buf.funCfgData.CbB_B_Power.ToString());
                    xWri.WriteAttributeString("接收哑音", buf.funCfgData.CbB_B_RxQT.ToString());
                    xWri.WriteAttributeString("发射哑音", buf.funCfgData.CbB_B_TxQT.ToString());
                    xWri.WriteAttributeString("信道带宽", buf.funCfgData.CbB_B_CHBand.ToString());
                    xWri.WriteAttributeString("步进频率", buf.funCfgData.CbB_B_FreqStep.ToString());
                    xWri.WriteAttributeString("频差方向", buf.funCfgData.CbB_B_RemainDir.ToString());
                    xWri.WriteAttributeString("频差频率", buf.funCfgData.CbB_B_RemainFreq.ToString());
                    xWri.WriteAttributeString("信令编码", buf.funCfgData.CbB_B_SignalingEnCoder.ToString());
                }
                xWri.WriteEndElement();
                xWri.WriteStartElement("区域8");
                {
                    xWri.WriteAttributeString("守候背光", buf.funCfgData.CbB_BackLightOfWait.ToString());
                    xWri.WriteAttributeString("接收背光", buf.funCfgData.CbB_BackLightOfRx.ToString());
                    xWri.WriteAttributeString("发射背光", buf.funCfgData.CbB_BackLightOfTx.ToString());
                    xWri.WriteAttributeString("尾音消除", buf.funCfgData.CbB_TailNoiseClear.ToString());
                    xWri.WriteAttributeString("过中继尾音消除", buf.funCfgData.CbB_PassRepetNoiseClear.ToString());
                    xWri.WriteAttributeString("过中继尾音检测", buf.funCfgData.CbB_PassRepetNoiseDetect.ToString());
                    xWri.WriteAttributeString("开机显示方式", buf.funCfgData.CbB_DisplayTypeOfPowerUp.ToString());
                    // These two attributes come from otherImfData rather than funCfgData but are
                    // stored in 区域8. Read expects them at indexes 7 and 8 of that element.
                    xWri.WriteAttributeString("开机显示字符1", buf.otherImfData.PowerUpChar1);
                    xWri.WriteAttributeString("开机显示字符2", buf.otherImfData.PowerUpChar2);

                }
                xWri.WriteEndElement();
                xWri.WriteStartElement("区域9");
                {
                    // Boolean and integer attributes are mixed here. Read uses bool.Parse at
                    // indexes 0, 1 and 5 and int.Parse at the others, so moving a line hands its
                    // value to the other parser, which then throws.
                    xWri.WriteAttributeString("FM调频收音机允许使用", buf.funCfgData.CB_FMRadioEnable.ToString());
                    xWri.WriteAttributeString("报警时本机是否发出报警声", buf.funCfgData.CB_AlarmSound.ToString());
                    xWri.WriteAttributeString("报警模式", buf.funCfgData.CbB_AlarmMode.ToString());
                    xWri.WriteAttributeString("发射结束提示音", buf.funCfgData.CbB_SoundOfTxEnd.ToString());
                    xWri.WriteAttributeString("双守启动后发射选择", buf.funCfgData.CbB_TxUnderTDRStart.ToString());
                    xWri.WriteAttributeString("启动双守", buf.funCfgData.CB_TDR.ToString());
                    xWri.WriteAttributeString("PTT模式", buf.funCfgData.CbB_PTTMode.ToString());
                }
                xWri.WriteEndElement();
            }
            xWri.WriteEndElement();
        }
        /// <summary>
        /// Writes the DTMF data as three child elements of DTMF数据. As in the other sections, the
        /// order of the attributes is the index order Read uses.
        /// </summary>
        private void SaveDTMFData(XmlWriter xWri, DTMFData buf)
        {
            xWri.WriteStartElement("DTMF数据");
            {
                xWri.WriteStartElement("编码码组");
                {
                    // The fifteen code groups take indexes 0 to 14. Read stores them as strings
                    // without any check.
                    xWri.WriteAttributeString("码组1", buf.GroupOfDTMF_1.ToString());
                    xWri.WriteAttributeString("码组2", buf.GroupOfDTMF_2.ToString());
                    xWri.WriteAttributeString("码组3", buf.GroupOfDTMF_3.ToString());
                    xWri.WriteAttributeString("码组4", buf.GroupOfDTMF_4.ToString());
                    xWri.WriteAttributeString("码组5", buf.GroupOfDTMF_5.ToString());
                    xWri.WriteAttributeString("码组6", buf.GroupOfDTMF_6.ToString());
                    xWri.WriteAttributeString("码组7", buf.GroupOfDTMF_7.ToString());
                    xWri.WriteAttributeString("码组8", buf.GroupOfDTMF_8.ToString());
                    xWri.WriteAttributeString("码组9", buf.GroupOfDTMF_9.ToString());
                    xWri.WriteAttributeString("码组A", buf.GroupOfDTMF_A.ToString());
                    xWri.WriteAttributeString("码组B", buf.GroupOfDTMF_B.ToString());
                    xWri.WriteAttributeString("码组C", buf.GroupOfDTMF_C.ToString());
                    xWri.WriteAttributeString("码组D", buf.GroupOfDTMF_D.ToString());
                    xWri.WriteAttributeString("码组E", buf.GroupOfDTMF_E.ToString());
                    xWri.WriteAttributeString("码组F", buf.GroupOfDTMF_F.ToString());
                }
                xWri.WriteEndElement();
                xWri.WriteStartElement("本机ID码");
                {
                    // Read takes the ID at index 0 as text and the two PTT flags at indexes 1 and
                    // 2 through bool.Parse.
                    xWri.WriteAttributeString("ID码", buf.TheIDOfLocalHost.ToString());
                    xWri.WriteAttributeString("PTT按下时发射", buf.SendOnPTTPressed.ToString());
                    xWri.WriteAttributeString("PTT松开时发射", buf.SendOnPTTReleased.ToString());
                }
                xWri.WriteEndElement();
                xWri.WriteStartElement("其他");
                {
                    // Read caps both timing values at 196 and the group call value at 15.
                    xWri.WriteAttributeString("DTMF码持续时间", buf.LastTimeSend.ToString());
                    xWri.WriteAttributeString("DTMF码间断时间", buf.LastTimeStop.ToString());
                    xWri.WriteAttributeString("群呼码", buf.GroupCall.ToString());
                }
                xWri.WriteEndElement();
            }
            xWri.WriteEndElement();
        }


        /// <summary>
        /// Loads a file written by Save into buf and overwrites only the fields whose elements it
        /// finds. A file with fewer channels or missing sections leaves the rest of buf as it was.
        /// A parse failure, a missing attribute index or malformed XML throws out of the method,
        /// and any values assigned before that point stay in buf.
        /// </summary>
        public void Read(string path, ClassTheRadioData buf)
        {
            // CHAdr counts the 信道数据 elements seen so far and selects the row each one fills, so
            // channels load in document order starting at row 0. A file with more of these
            // elements than ChannelData has rows throws IndexOutOfRangeException.
            int CHAdr = 0;

            // XmlReader.Create with a path opens the file itself, which is why the finally block
            // must close the reader.
            XmlReader xReader = XmlReader.Create(path);
            try
            {
                // Read visits every node, including end tags and whitespace, and only nodes whose
                // Name matches a case do anything. Save writes its attribute-only elements as
                // empty elements, so the reader sees each of them as a single node.
                while (xReader.Read())
                {
                    // Matching is on the name alone, so the section that holds an element makes no
                    // difference. A repeated element overwrites the values set by an earlier one
                    // with the same name.
                    switch (xReader.Name)
                    {
                        case "信道数据":
                            // Attribute i goes to column i, the same column Save wrote it from. If
                            // an element supplies fewer attributes than the row has columns, the
                            // remaining columns keep their old values.
                            for (int i = 0; i < xReader.AttributeCount; i++)
                            {
                                // An empty value is stored as null rather than as an empty string.
                                if (xReader.GetAttribute(i) == "")
                                    buf.ChannelData[CHAdr][i] = null;
                                else
                                    buf.ChannelData[CHAdr][i] = xReader.GetAttribute(i);
                            }
                            // Moves to the next row after each channel element, whatever number of
                            // attributes that element carried.
                            CHAdr++;
                            break;
                        case "区域1":
                            // Each integer is parsed and then capped only from above. For example,
                            // a 发射超时 of 55 loads as 40, while a negative value passes through
                            // unchanged. int.Parse throws FormatException on non-numeric text, and
                            // GetAttribute past the last index throws ArgumentOutOfRangeException.
                            buf.funCfgData.CbB_TOT = int.Parse(xReader.GetAttribute(0));
                            if (buf.funCfgData.CbB_TOT > 40) buf.funCfgData.CbB_TOT = 40;
                            buf.funCfgData.CbB_SQL = int.Parse(xReader.GetAttribute(1));
                            if (buf.funCfgData.CbB_SQL > 9) buf.funCfgData.CbB_SQL = 9;
                            buf.funCfgData.CbB_VOX = int.Parse(xReader.GetAttribute(2));
                            if (buf.funCfgData.CbB_VOX > 10) buf.funCfgData.CbB_VOX = 10;
                            buf.funCfgData.CbB_Voice = int.Parse(xReader.GetAttribute(3));
                            if (buf.funCfgData.CbB_Voice > 2) buf.funCfgData.CbB_Voice = 2;
                            buf.funCfgData.CbB_AutoBackLight = int.Parse(xReader.GetAttribute(4));
                            if (buf.funCfgData.CbB_AutoBackLight > 10) buf.funCfgData.CbB_AutoBackLight = 10;
                            break;
                        case "当前工作模式":
                            // bool.Parse accepts True or False in any letter case, as
                            // bool.ToString wrote them, and throws FormatException on any other
                            // text.
                            buf.funCfgData.RBtn_Freq = bool.Parse(xReader.GetAttribute(0));
                            buf.funCfgData.RBtn_Channel = bool.Parse(xReader.GetAttribute(1));
                            // Stored as read, without parsing, to match the string that Save
                            // wrote.
                            buf.funCfgData.TB_CountsOfCH = xReader.GetAttribute(2);

                            break;
                        case "信道模式下":
                            // Two booleans come first, then two display modes, each capped at 2.
                            buf.funCfgData.CB_MenuSetting = bool.Parse(xReader.GetAttribute(0));
                            buf.funCfgData.CB_Reset = bool.Parse(xReader.GetAttribute(1));
                            buf.funCfgData.CbB_CH_A_DisplayMode = int.Parse(xReader.GetAttribute(2));
                            if (buf.funCfgData.CbB_CH_A_DisplayMode > 2) buf.funCfgData.CbB_CH_A_DisplayMode = 2;
                            buf.funCfgData.CbB_CH_B_DisplayMode = int.Parse(xReader.GetAttribute(3));
                            if (buf.funCfgData.CbB_CH_B_DisplayMode > 2) buf.funCfgData.CbB_CH_B_DisplayMode = 2;
                            break;
                        case "区域4":
                            // For example, a 发ID延迟 of 45 loads as 30, and a 扫描方式 of 5 loads as 2.
                            buf.funCfgData.CbB_DTMF = int.Parse(xReader.GetAttribute(0));
                            if (buf.funCfgData.CbB_DTMF > 3) buf.funCfgData.CbB_DTMF = 3;
                            buf.funCfgData.CbB_SaveMode = int.Parse(xReader.GetAttribute(1));
                            if (buf.funCfgData.CbB_SaveMode > 4) buf.funCfgData.CbB_SaveMode = 4;
                            buf.funCfgData.CbB_Scan = int.Parse(xReader.GetAttribute(2));
                            if (buf.funCfgData.CbB_Scan > 2) buf.funCfgData.CbB_Scan = 2;
                            buf.funCfgData.CbB_PTTID = int.Parse(xReader.GetAttribute(3));
                            if (buf.funCfgData.CbB_PTTID > 3) buf.funCfgData.CbB_PTTID = 3;
                            buf.funCfgData.CbB_SendIDDelay = int.Parse(xReader.GetAttribute(4));
                            if (buf.funCfgData.CbB_SendIDDelay > 30) buf.funCfgData.CbB_SendIDDelay = 30;
                            break;
                        case "区域5":
                            buf.funCfgData.CB_LockKeyBoard = bool.Parse(xReader.GetAttribute(0));
                            buf.funCfgData.CB_AutoLock = bool.Parse(xReader.GetAttribute(1));
                            buf.funCfgData.CB_StopSendOnBusy = bool.Parse(xReader.GetAttribute(2));
                            buf.funCfgData.CB_SoundOfBi = bool.Parse(xReader.GetAttribute(3));
                            break;
                        case "A段频率模式":
                            // The frequency fields and the tone codes at indexes 0, 2, 4 and 5 are
                            // kept as strings. Only the integer fields are parsed and capped: for
                            // example, a 步进频率 of 9 becomes 7 and a 信令编码 of 20 becomes 14.
                            buf.funCfgData.TB_A_CurFreq = xReader.GetAttribute(0);
                            buf.funCfgData.CbB_A_Band = int.Parse(xReader.GetAttribute(1));
                            if (buf.funCfgData.CbB_A_Band > 1) buf.funCfgData.CbB_A_Band = 1;
                            buf.funCfgData.TB_A_RangeOfFreq = xReader.GetAttribute(2);
                            buf.funCfgData.CbB_A_Power = int.Parse(xReader.GetAttribute(3));
                            if (buf.funCfgData.CbB_A_Power > 1) buf.funCfgData.CbB_A_Power = 1;
                            buf.funCfgData.CbB_A_RxQT = xReader.GetAttribute(4);
                            buf.funCfgData.CbB_A_TxQT = xReader.GetAttribute(5);
                            buf.funCfgData.CbB_A_CHBand = int.Parse(xReader.GetAttribute(6));
                            if (buf.funCfgData.CbB_A_CHBand > 1) buf.funCfgData.CbB_A_CHBand = 1;
                            buf.funCfgData.CbB_A_FreqStep = int.Parse(xReader.GetAttribute(7));
                            if (buf.funCfgData.CbB_A_FreqStep > 7) buf.funCfgData.CbB_A_FreqStep = 7;
                            buf.funCfgData.CbB_A_RemainDir = int.Parse(xReader.GetAttribute(8));
                            if (buf.funCfgData.CbB_A_RemainDir > 2) buf.funCfgData.CbB_A_RemainDir = 2;
                            // RemainFreq is parsed but, unlike the fields around it, has no cap.
                            buf.funCfgData.CbB_A_RemainFreq = int.Parse(xReader.GetAttribute(9));
                            buf.funCfgData.CbB_A_SignalingEnCoder = int.Parse(xReader.GetAttribute(10));
                            if (buf.funCfgData.CbB_A_SignalingEnCoder > 14) buf.funCfgData.CbB_A_SignalingEnCoder = 14;
                            break;
                        case "B段频率模式":
                            // Applies the same index layout and caps as the A band case above to
                            // the B band fields.
                            buf.funCfgData.TB_B_CurFreq = xReader.GetAttribute(0);
                            buf.funCfgData.CbB_B_Band = int.Parse(xReader.GetAttribute(1));
                            if (buf.funCfgData.CbB_B_Band > 1) buf.funCfgData.CbB_B_Band = 1;
                            buf.funCfgData.TB_B_RangeOfFreq = xReader.GetAttribute(2);
                            buf.funCfgData.CbB_B_Power = int.Parse(xReader.GetAttribute(3));
                            if (buf.funCfgData.CbB_B_Power > 1) buf.funCfgData.CbB_B_Power = 1;
                            buf.funCfgData.CbB_B_RxQT = xReader.GetAttribute(4);
                            buf.funCfgData.CbB_B_TxQT = xReader.GetAttribute(5);
                            buf.funCfgData.CbB_B_CHBand = int.Parse(xReader.GetAttribute(6));
                            if (buf.funCfgData.CbB_B_CHBand > 1) buf.funCfgData.CbB_B_CHBand = 1;
                            buf.funCfgData.CbB_B_FreqStep = int.Parse(xReader.GetAttribute(7));
                            if (buf.funCfgData.CbB_B_FreqStep > 7) buf.funCfgData.CbB_B_FreqStep = 7;
                            buf.funCfgData.CbB_B_RemainDir = int.Parse(xReader.GetAttribute(8));
                            if (buf.funCfgData.CbB_B_RemainDir > 2) buf.funCfgData.CbB_B_RemainDir = 2;
                            buf.funCfgData.CbB_B_RemainFreq = int.Parse(xReader.GetAttribute(9));
                            buf.funCfgData.CbB_B_SignalingEnCoder = int.Parse(xReader.GetAttribute(10));
                            if (buf.funCfgData.CbB_B_SignalingEnCoder > 14) buf.funCfgData.CbB_B_SignalingEnCoder = 14;
                            break;
                        case "区域8":
                            // The three backlight values are capped at 3, tail noise clearing at
                            // 1, the two repeater values at 10, and the power-up display type at
                            // 2.
                            buf.funCfgData.CbB_BackLightOfWait = int.Parse(xReader.GetAttribute(0));
                            if (buf.funCfgData.CbB_BackLightOfWait > 3) buf.funCfgData.CbB_BackLightOfWait = 3;
                            buf.funCfgData.CbB_BackLightOfRx = int.Parse(xReader.GetAttribute(1));
                            if (buf.funCfgData.CbB_BackLightOfRx > 3) buf.funCfgData.CbB_BackLightOfRx = 3;
                            buf.funCfgData.CbB_BackLightOfTx = int.Parse(xReader.GetAttribute(2));
                            if (buf.funCfgData.CbB_BackLightOfTx > 3) buf.funCfgData.CbB_BackLightOfTx = 3;
                            buf.funCfgData.CbB_TailNoiseClear = int.Parse(xReader.GetAttribute(3));
                            if (buf.funCfgData.CbB_TailNoiseClear > 1) buf.funCfgData.CbB_TailNoiseClear = 1;
                            buf.funCfgData.CbB_PassRepetNoiseClear = int.Parse(xReader.GetAttribute(4));
                            if (buf.funCfgData.CbB_PassRepetNoiseClear > 10) buf.funCfgData.CbB_PassRepetNoiseClear = 10;
                            buf.funCfgData.CbB_PassRepetNoiseDetect = int.Parse(xReader.GetAttribute(5));
                            if (buf.funCfgData.CbB_PassRepetNoiseDetect > 10) buf.funCfgData.CbB_PassRepetNoiseDetect = 10;
                            buf.funCfgData.CbB_DisplayTypeOfPowerUp = int.Parse(xReader.GetAttribute(6));
                            if (buf.funCfgData.CbB_DisplayTypeOfPowerUp > 2) buf.funCfgData.CbB_DisplayTypeOfPowerUp = 2;
                            // Indexes 7 and 8 fill otherImfData rather than funCfgData, which
                            // mirrors where Save took them from. Both are stored as text.
                            buf.otherImfData.PowerUpChar1 = xReader.GetAttribute(7);
                            buf.otherImfData.PowerUpChar2 = xReader.GetAttribute(8);


                            break;

                        case "区域9":
                            // Indexes 0, 1 and 5 are booleans and the others are integers, which
                            // matches the order Save writes them in.
                            buf.funCfgData.CB_FMRadioEnable = bool.Parse(xReader.GetAttribute(0));
                            buf.funCfgData.CB_AlarmSound = bool.Parse(xReader.GetAttribute(1));
                            buf.funCfgData.CbB_AlarmMode = int.Parse(xReader.GetAttribute(2));
                            if (buf.funCfgData.CbB_AlarmMode > 2) buf.funCfgData.CbB_AlarmMode = 2;
                            buf.funCfgData.CbB_SoundOfTxEnd = int.Parse(xReader.GetAttribute(3));
                            if (buf.funCfgData.CbB_SoundOfTxEnd > 1) buf.funCfgData.CbB_SoundOfTxEnd = 1;
                            buf.funCfgData.CbB_TxUnderTDRStart = int.Parse(xReader.GetAttribute(4));
                            if (buf.funCfgData.CbB_TxUnderTDRStart > 2) buf.funCfgData.CbB_TxUnderTDRStart = 2;
                            buf.funCfgData.CB_TDR = bool.Parse(xReader.GetAttribute(5));
                            buf.funCfgData.CbB_PTTMode = int.Parse(xReader.GetAttribute(6));
                            if (buf.funCfgData.CbB_PTTMode > 1) buf.funCfgData.CbB_PTTMode = 1;
                            break;
                        case "编码码组":
                            // The fifteen code groups are copied as text by position, 0 to 14,
                            // with no check.
                            buf.dtmfData.GroupOfDTMF_1 = xReader.GetAttribute(0);
                            buf.dtmfData.GroupOfDTMF_2 = xReader.GetAttribute(1);
                            buf.dtmfData.GroupOfDTMF_3 = xReader.GetAttribute(2);
                            buf.dtmfData.GroupOfDTMF_4 = xReader.GetAttribute(3);
                            buf.dtmfData.GroupOfDTMF_5 = xReader.GetAttribute(4);
                            buf.dtmfData.GroupOfDTMF_6 = xReader.GetAttribute(5);
                            buf.dtmfData.GroupOfDTMF_7 = xReader.GetAttribute(6);
                            buf.dtmfData.GroupOfDTMF_8 = xReader.GetAttribute(7);
                            buf.dtmfData.GroupOfDTMF_9 = xReader.GetAttribute(8);
                            buf.dtmfData.GroupOfDTMF_A = xReader.GetAttribute(9);
                            buf.dtmfData.GroupOfDTMF_B = xReader.GetAttribute(10);
                            buf.dtmfData.GroupOfDTMF_C = xReader.GetAttribute(11);
                            buf.dtmfData.GroupOfDTMF_D = xReader.GetAttribute(12);
                            buf.dtmfData.GroupOfDTMF_E = xReader.GetAttribute(13);
                            buf.dtmfData.GroupOfDTMF_F = xReader.GetAttribute(14);
                            break;
                        case "本机ID码":
                            // The ID is kept as text, and the two PTT flags must be text that
                            // bool.Parse accepts.
                            buf.dtmfData.TheIDOfLocalHost = xReader.GetAttribute(0);
                            buf.dtmfData.SendOnPTTPressed = bool.Parse(xReader.GetAttribute(1));
                            buf.dtmfData.SendOnPTTReleased = bool.Parse(xReader.GetAttribute(2));
                            break;
                        case "其他":
                            // Both timing values are capped at 196 and the group call value at 15.
                            // For example, a 群呼码 of 20 loads as 15.
                            buf.dtmfData.LastTimeSend = int.Parse(xReader.GetAttribute(0));
                            if (buf.dtmfData.LastTimeSend > 196) buf.dtmfData.LastTimeSend = 196;
                            buf.dtmfData.LastTimeStop = int.Parse(xReader.GetAttribute(1));
                            if (buf.dtmfData.LastTimeStop > 196) buf.dtmfData.LastTimeStop = 196;
                            buf.dtmfData.GroupCall = int.Parse(xReader.GetAttribute(2));
                            if (buf.dtmfData.GroupCall > 15) buf.dtmfData.GroupCall = 15;
                            break;
                    }
                }
            }
            finally
            {
                // The reader holds the file open until here. Closing it in finally releases the file
                // even when a value fails to parse.
                xReader.Close();
            }
        }
    }
}
