/*
 * Keeps the whole radio image as plain mutable state that the program shares by reference.
 * FormMain creates one instance, FileTools.Read fills it and FileTools.Save writes it out.
 * FormFunConfig copies four function settings out of it when it opens and back in when it closes.
 * The three sections are public fields created along with the image, so a new image starts from
 * the defaults given here, and no section is null unless a caller assigns null. None of these
 * classes checks a value; caps, ranges and parsing of the text settings happen in the code that
 * uses them.
 */
namespace SQ5R
{
    /// <summary>
    /// The radio image kept in memory: 160 channel rows of 13 cells (cell j-1 holds channel
    /// attribute j), the function settings, the DTMF data and the power-up text.
    /// </summary>
    public class ClassTheRadioData
    {
        /// <summary>
        /// NewChannelData runs once per image, so every row exists from the start, but each cell is
        /// null, not empty, until something fills it. Code that reads a cell has to allow for null
        /// on channels that were never loaded or edited.
        /// </summary>
        private string[][] channelData = NewChannelData();
        public string[][] ChannelData
        {
            // Returns the live array, so ChannelData[i][j] = x edits the image directly without
            // going through the setter.
            get { return channelData; }
            // Keeps the given array as it is, with no copy and no shape check, so after a set the
            // 160 by 13 layout holds only if the caller supplied it.
            set { channelData = value; }
        }

        /// <summary>
        /// The sections are public fields, not properties, so reflection over ClassTheRadioData's
        /// properties sees only ChannelData; the round-trip test reaches the sections by naming
        /// these three fields.
        /// </summary>
        public FunCfgData funCfgData = new FunCfgData();
        public DTMFData dtmfData = new DTMFData();
        public OtherImfData otherImfData = new OtherImfData();

        /// <summary>
        /// Allocates each row in a loop because new string[160][] alone leaves all 160 rows null.
        /// Afterwards rows[159].Length is 13 and rows[159][12] is null.
        /// </summary>
        private static string[][] NewChannelData()
        {
            string[][] rows = new string[160][];
            for (int i = 0; i < rows.Length; i++)
            {
                // In the round-trip test's data, cell 0 of rows 0 and 159 holds the channel
                // numbers 1 and 160, and all 13 cells of those rows are filled.
                rows[i] = new string[13];
            }
            return rows;
        }
    }

    /// <summary>
    /// The function settings. A new image starts on A 136.00000 in band 0 (VHF) and B 400.00000
    /// in band 1 (UHF), with all four QT tones OFF.
    /// </summary>
    public class FunCfgData
    {
        /// <summary>
        /// Ints here start at 0 and bools at false unless an initializer says otherwise. The setter
        /// takes any int. The test ValueOverItsCapLoadsAsTheCap expects a saved 55 to read back as
        /// 40, so the cap is applied when reading, not here.
        /// </summary>
        private int cbB_TOT;
        public int CbB_TOT
        {
            get { return cbB_TOT; }
            set { cbB_TOT = value; }
        }

        private int cbB_SQL;
        public int CbB_SQL
        {
            get { return cbB_SQL; }
            set { cbB_SQL = value; }
        }

        private int cbB_VOX;
        public int CbB_VOX
        {
            get { return cbB_VOX; }
            set { cbB_VOX = value; }
        }

        private int cbB_Voice;
        public int CbB_Voice
        {
            get { return cbB_Voice; }
            set { cbB_Voice = value; }
        }

        private int cbB_AutoBackLight;
        public int CbB_AutoBackLight
        {
            get { return cbB_AutoBackLight; }
            set { cbB_AutoBackLight = value; }
        }

        /// <summary>
        /// RBtn_Freq and RBtn_Channel are independent flags. Nothing here keeps exactly one of them
        /// true, and a new image has both false.
        /// </summary>
        private bool rBtn_Freq;
        public bool RBtn_Freq
        {
            get { return rBtn_Freq; }
            set { rBtn_Freq = value; }
        }

        private bool rBtn_Channel;
        public bool RBtn_Channel
        {
            get { return rBtn_Channel; }
            set { rBtn_Channel = value; }
        }

        /// <summary>
        /// The channel count is held as text and starts empty; nothing here parses it or ties it to
        /// the 160 channel rows.
        /// </summary>
        private string tB_CountsOfCH = "";
        public string TB_CountsOfCH
        {
            get { return tB_CountsOfCH; }
            set { tB_CountsOfCH = value; }
        }

        private bool cB_MenuSetting;
        public bool CB_MenuSetting
        {
            get { return cB_MenuSetting; }
            set { cB_MenuSetting = value; }
        }

        private bool cB_Reset;
        public bool CB_Reset
        {
            get { return cB_Reset; }
            set { cB_Reset = value; }
        }

        private int cbB_CH_A_DisplayMode;
        public int CbB_CH_A_DisplayMode
        {
            get { return cbB_CH_A_DisplayMode; }
            set { cbB_CH_A_DisplayMode = value; }
        }

        private int cbB_CH_B_DisplayMode;
        public int CbB_CH_B_DisplayMode
        {
            get { return cbB_CH_B_DisplayMode; }
            set { cbB_CH_B_DisplayMode = value; }
        }

        private int cbB_DTMF;
        public int CbB_DTMF
        {
            get { return cbB_DTMF; }
            set { cbB_DTMF = value; }
        }

        private int cbB_SaveMode;
        public int CbB_SaveMode
        {
            get { return cbB_SaveMode; }
            set { cbB_SaveMode = value; }
        }

        private int cbB_Scan;
        public int CbB_Scan
        {
            get { return cbB_Scan; }
            set { cbB_Scan = value; }
        }

        private int cbB_PTTID;
        public int CbB_PTTID
        {
            get { return cbB_PTTID; }
            set { cbB_PTTID = value; }
        }

        private int cbB_SendIDDelay;
        public int CbB_SendIDDelay
        {
            get { return cbB_SendIDDelay; }
            set { cbB_SendIDDelay = value; }
        }

        private bool cB_LockKeyBoard;
        public bool CB_LockKeyBoard
        {
            get { return cB_LockKeyBoard; }
            set { cB_LockKeyBoard = value; }
        }

        private bool cB_AutoLock;
        public bool CB_AutoLock
        {
            get { return cB_AutoLock; }
            set { cB_AutoLock = value; }
        }

        private bool cB_StopSendOnBusy;
        public bool CB_StopSendOnBusy
        {
            get { return cB_StopSendOnBusy; }
            set { cB_StopSendOnBusy = value; }
        }

        private bool cB_SoundOfBi;
        public bool CB_SoundOfBi
        {
            get { return cB_SoundOfBi; }
            set { cB_SoundOfBi = value; }
        }

        /// <summary>
        /// A's frequency is text, not a number, and starts as 136.00000. FormFunConfig writes its
        /// TextBox's Text back here unchanged on closing, so whatever was typed, including an empty
        /// string, lands in this value.
        /// </summary>
        private string tB_A_CurFreq = "136.00000";
        public string TB_A_CurFreq
        {
            get { return tB_A_CurFreq; }
            set { tB_A_CurFreq = value; }
        }

        /// <summary>
        /// FormFunConfig uses this as the SelectedIndex of a box that holds VHF then UHF, so 0
        /// means VHF. Setting that index to anything but -1, 0 or 1 throws
        /// ArgumentOutOfRangeException when the window opens.
        /// </summary>
        private int cbB_A_Band;
        public int CbB_A_Band
        {
            get { return cbB_A_Band; }
            set { cbB_A_Band = value; }
        }

        /// <summary>
        /// The range text starts empty and is not tied to the band index or the current frequency;
        /// nothing here checks that the frequency falls inside it.
        /// </summary>
        private string tB_A_RangeOfFreq = "";
        public string TB_A_RangeOfFreq
        {
            get { return tB_A_RangeOfFreq; }
            set { tB_A_RangeOfFreq = value; }
        }

        private int cbB_A_Power;
        public int CbB_A_Power
        {
            get { return cbB_A_Power; }
            set { cbB_A_Power = value; }
        }

        /// <summary>
        /// QT tones are stored as text, so OFF is a literal string rather than an index. The
        /// round-trip test puts each string property's own name here and expects it back unchanged.
        /// </summary>
        private string cbB_A_RxQT = "OFF";
        public string CbB_A_RxQT
        {
            get { return cbB_A_RxQT; }
            set { cbB_A_RxQT = value; }
        }

        private string cbB_A_TxQT = "OFF";
        public string CbB_A_TxQT
        {
            get { return cbB_A_TxQT; }
            set { cbB_A_TxQT = value; }
        }

        private int cbB_A_CHBand;
        public int CbB_A_CHBand
        {
            get { return cbB_A_CHBand; }
            set { cbB_A_CHBand = value; }
        }

        private int cbB_A_FreqStep;
        public int CbB_A_FreqStep
        {
            get { return cbB_A_FreqStep; }
            set { cbB_A_FreqStep = value; }
        }

        private int cbB_A_RemainDir;
        public int CbB_A_RemainDir
        {
            get { return cbB_A_RemainDir; }
            set { cbB_A_RemainDir = value; }
        }

        /// <summary>
        /// The round-trip test stores 600 here and expects 600 back, so unlike CbB_TOT this setting
        /// is not cut down to a small cap on reading.
        /// </summary>
        private int cbB_A_RemainFreq;
        public int CbB_A_RemainFreq
        {
            get { return cbB_A_RemainFreq; }
            set { cbB_A_RemainFreq = value; }
        }

        private int cbB_A_SignalingEnCoder;
        public int CbB_A_SignalingEnCoder
        {
            get { return cbB_A_SignalingEnCoder; }
            set { cbB_A_SignalingEnCoder = value; }
        }

        /// <summary>
        /// B starts on 400.00000 rather than A's 136.00000, and its band starts at 1, which
        /// FormFunConfig shows as UHF.
        /// </summary>
        private string tB_B_CurFreq = "400.00000";
        public string TB_B_CurFreq
        {
            get { return tB_B_CurFreq; }
            set { tB_B_CurFreq = value; }
        }

        /// <summary>
        /// This is the only int initializer in FunCfgData; every other int starts at 0.
        /// </summary>
        private int cbB_B_Band = 1;
        public int CbB_B_Band
        {
            get { return cbB_B_Band; }
            set { cbB_B_Band = value; }
        }

        private string tB_B_RangeOfFreq = "";
        public string TB_B_RangeOfFreq
        {
            get { return tB_B_RangeOfFreq; }
            set { tB_B_RangeOfFreq = value; }
        }

        private int cbB_B_Power;
        public int CbB_B_Power
        {
            get { return cbB_B_Power; }
            set { cbB_B_Power = value; }
        }

        private string cbB_B_RxQT = "OFF";
        public string CbB_B_RxQT
        {
            get { return cbB_B_RxQT; }
            set { cbB_B_RxQT = value; }
        }

        private string cbB_B_TxQT = "OFF";
        public string CbB_B_TxQT
        {
            get { return cbB_B_TxQT; }
            set { cbB_B_TxQT = value; }
        }

        private int cbB_B_CHBand;
        public int CbB_B_CHBand
        {
            get { return cbB_B_CHBand; }
            set { cbB_B_CHBand = value; }
        }

        private int cbB_B_FreqStep;
        public int CbB_B_FreqStep
        {
            get { return cbB_B_FreqStep; }
            set { cbB_B_FreqStep = value; }
        }

        private int cbB_B_RemainDir;
        public int CbB_B_RemainDir
        {
            get { return cbB_B_RemainDir; }
            set { cbB_B_RemainDir = value; }
        }

        private int cbB_B_RemainFreq;
        public int CbB_B_RemainFreq
        {
            get { return cbB_B_RemainFreq; }
            set { cbB_B_RemainFreq = value; }
        }

        private int cbB_B_SignalingEnCoder;
        public int CbB_B_SignalingEnCoder
        {
            get { return cbB_B_SignalingEnCoder; }
            set { cbB_B_SignalingEnCoder = value; }
        }

        private int cbB_BackLightOfWait;
        public int CbB_BackLightOfWait
        {
            get { return cbB_BackLightOfWait; }
            set { cbB_BackLightOfWait = value; }
        }

        private int cbB_BackLightOfRx;
        public int CbB_BackLightOfRx
        {
            get { return cbB_BackLightOfRx; }
            set { cbB_BackLightOfRx = value; }
        }

        private int cbB_BackLightOfTx;
        public int CbB_BackLightOfTx
        {
            get { return cbB_BackLightOfTx; }
            set { cbB_BackLightOfTx = value; }
        }

        private int cbB_TailNoiseClear;
        public int CbB_TailNoiseClear
        {
            get { return cbB_TailNoiseClear; }
            set { cbB_TailNoiseClear = value; }
        }

        private int cbB_PassRepetNoiseClear;
        public int CbB_PassRepetNoiseClear
        {
            get { return cbB_PassRepetNoiseClear; }
            set { cbB_PassRepetNoiseClear = value; }
        }

        private int cbB_PassRepetNoiseDetect;
        public int CbB_PassRepetNoiseDetect
        {
            get { return cbB_PassRepetNoiseDetect; }
            set { cbB_PassRepetNoiseDetect = value; }
        }

        private int cbB_DisplayTypeOfPowerUp;
        public int CbB_DisplayTypeOfPowerUp
        {
            get { return cbB_DisplayTypeOfPowerUp; }
            set { cbB_DisplayTypeOfPowerUp = value; }
        }

        private bool cB_FMRadioEnable;
        public bool CB_FMRadioEnable
        {
            get { return cB_FMRadioEnable; }
            set { cB_FMRadioEnable = value; }
        }

        private bool cB_AlarmSound;
        public bool CB_AlarmSound
        {
            get { return cB_AlarmSound; }
            set { cB_AlarmSound = value; }
        }

        private int cbB_AlarmMode;
        public int CbB_AlarmMode
        {
            get { return cbB_AlarmMode; }
            set { cbB_AlarmMode = value; }
        }

        private int cbB_SoundOfTxEnd;
        public int CbB_SoundOfTxEnd
        {
            get { return cbB_SoundOfTxEnd; }
            set { cbB_SoundOfTxEnd = value; }
        }

        private int cbB_TxUnderTDRStart;
        public int CbB_TxUnderTDRStart
        {
            get { return cbB_TxUnderTDRStart; }
            set { cbB_TxUnderTDRStart = value; }
        }

        /// <summary>
        /// CB_TDR and CbB_TxUnderTDRStart are stored separately; nothing here clears one when the
        /// other changes.
        /// </summary>
        private bool cB_TDR;
        public bool CB_TDR
        {
            get { return cB_TDR; }
            set { cB_TDR = value; }
        }

        private int cbB_PTTMode;
        public int CbB_PTTMode
        {
            get { return cbB_PTTMode; }
            set { cbB_PTTMode = value; }
        }
    }

    /// <summary>
    /// The DTMF code groups, the local ID and the DTMF timings.
    /// </summary>
    public class DTMFData
    {
        /// <summary>
        /// Fifteen code groups follow, numbered 1 to 9 and then A to F. Each is free text that
        /// starts empty, with no length or digit check here.
        /// </summary>
        private string groupOfDTMF_1 = "";
        public string GroupOfDTMF_1
        {
            get { return groupOfDTMF_1; }
            set { groupOfDTMF_1 = value; }
        }

        private string groupOfDTMF_2 = "";
        public string GroupOfDTMF_2
        {
            get { return groupOfDTMF_2; }
            set { groupOfDTMF_2 = value; }
        }

        private string groupOfDTMF_3 = "";
        public string GroupOfDTMF_3
        {
            get { return groupOfDTMF_3; }
            set { groupOfDTMF_3 = value; }
        }

        private string groupOfDTMF_4 = "";
        public string GroupOfDTMF_4
        {
            get { return groupOfDTMF_4; }
            set { groupOfDTMF_4 = value; }
        }

        private string groupOfDTMF_5 = "";
        public string GroupOfDTMF_5
        {
            get { return groupOfDTMF_5; }
            set { groupOfDTMF_5 = value; }
        }

        private string groupOfDTMF_6 = "";
        public string GroupOfDTMF_6
        {
            get { return groupOfDTMF_6; }
            set { groupOfDTMF_6 = value; }
        }

        private string groupOfDTMF_7 = "";
        public string GroupOfDTMF_7
        {
            get { return groupOfDTMF_7; }
            set { groupOfDTMF_7 = value; }
        }

        private string groupOfDTMF_8 = "";
        public string GroupOfDTMF_8
        {
            get { return groupOfDTMF_8; }
            set { groupOfDTMF_8 = value; }
        }

        private string groupOfDTMF_9 = "";
        public string GroupOfDTMF_9
        {
            get { return groupOfDTMF_9; }
            set { groupOfDTMF_9 = value; }
        }

        private string groupOfDTMF_A = "";
        public string GroupOfDTMF_A
        {
            get { return groupOfDTMF_A; }
            set { groupOfDTMF_A = value; }
        }

        private string groupOfDTMF_B = "";
        public string GroupOfDTMF_B
        {
            get { return groupOfDTMF_B; }
            set { groupOfDTMF_B = value; }
        }

        private string groupOfDTMF_C = "";
        public string GroupOfDTMF_C
        {
            get { return groupOfDTMF_C; }
            set { groupOfDTMF_C = value; }
        }

        private string groupOfDTMF_D = "";
        public string GroupOfDTMF_D
        {
            get { return groupOfDTMF_D; }
            set { groupOfDTMF_D = value; }
        }

        private string groupOfDTMF_E = "";
        public string GroupOfDTMF_E
        {
            get { return groupOfDTMF_E; }
            set { groupOfDTMF_E = value; }
        }

        private string groupOfDTMF_F = "";
        public string GroupOfDTMF_F
        {
            get { return groupOfDTMF_F; }
            set { groupOfDTMF_F = value; }
        }

        /// <summary>
        /// The local ID is text that starts empty; nothing here checks its length or characters.
        /// </summary>
        private string theIDOfLocalHost = "";
        public string TheIDOfLocalHost
        {
            get { return theIDOfLocalHost; }
            set { theIDOfLocalHost = value; }
        }

        /// <summary>
        /// SendOnPTTPressed and SendOnPTTReleased are separate flags, so both, either or neither
        /// may be true.
        /// </summary>
        private bool sendOnPTTPressed;
        public bool SendOnPTTPressed
        {
            get { return sendOnPTTPressed; }
            set { sendOnPTTPressed = value; }
        }

        private bool sendOnPTTReleased;
        public bool SendOnPTTReleased
        {
            get { return sendOnPTTReleased; }
            set { sendOnPTTReleased = value; }
        }

        /// <summary>
        /// The round-trip test stores 100 here and 12 in GroupCall and expects both back unchanged.
        /// </summary>
        private int lastTimeSend;
        public int LastTimeSend
        {
            get { return lastTimeSend; }
            set { lastTimeSend = value; }
        }

        private int lastTimeStop;
        public int LastTimeStop
        {
            get { return lastTimeStop; }
            set { lastTimeStop = value; }
        }

        private int groupCall;
        public int GroupCall
        {
            get { return groupCall; }
            set { groupCall = value; }
        }
    }

    /// <summary>
    /// The two power-up display strings, which FileTools stores among the function settings.
    /// </summary>
    public class OtherImfData
    {
        /// <summary>
        /// Both texts start empty, not null, so a new image has text to write for each unless a
        /// caller assigns null.
        /// </summary>
        private string powerUpChar1 = "";
        public string PowerUpChar1
        {
            get { return powerUpChar1; }
            set { powerUpChar1 = value; }
        }

        private string powerUpChar2 = "";
        public string PowerUpChar2
        {
            get { return powerUpChar2; }
            set { powerUpChar2 = value; }
        }
    }
}
