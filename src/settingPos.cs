using System;
using Utilities;
using System.ComponentModel;

namespace Elsanex
{
    /// <summary>
    /// Serializable POS connection settings. DefaultValue attributes do not assign anything, so
    /// TimeOut starts at 0 and ETypePos at its enum's zero value unless set.
    /// </summary>
    [Serializable]
    public class settingPos
    {
        public int portNumber;
        [DefaultValue(EnTypePos.PAX_S80)]
        public EnTypePos ETypePos;
        [DefaultValue(EnPosTypeCommunication.non)]
        public EnPosTypeCommunication EPosTypeCommunication;
        [DefaultValue("")]
        public string IP="";
        public bool ISLAN;
        [DefaultValue("")]
        public string ComPort="";
        [DefaultValue(60000)]
        public int TimeOut;
        public long pos_code=0;

        /// <summary>
        /// شماره پورت
        /// </summary>
        public int PortNumber
        {
            get { return portNumber; }
            set { setPortNo(value); }
        }
        public long Pos_code
        {
            get { return pos_code; }
            set { setPosCode(value); }
        }

        private void setEPosTypeCommunication(EnPosTypeCommunication pEPosTypeCommunication)
        {
            EPosTypeCommunication = pEPosTypeCommunication;
        }
        private void setETypePos(EnTypePos pETypePos)
        {
            ETypePos = pETypePos;
        }
        private void setIP(string pIP)
        {
            IP = pIP;
        }
        private void setIsLAN(bool pISLAN)
        {
            ISLAN = pISLAN;
        }
        private void setComPort(string pComPort)
        {
            ComPort = pComPort;
        }

        private void setPortNo(int pportNumber)
        {
            portNumber = pportNumber;
        }

        private void setPosCode(long ppos_code)
        {
            pos_code = ppos_code;
        }

        internal bool Load(string SystemIP, long POS_Code)
        {
            return true;
        }
        private void setTimeOut(int pTimeOut)
        {
            TimeOut = pTimeOut;
        }
        /// <summary>
        /// Valid only for com with a positive port and a non-empty ComPort, or for TCP with a
        /// positive port and a non-empty IP. The POS type number must be in [1000, 100000), so 999
        /// fails. Every other communication type is invalid.
        /// </summary>
        public bool isValidate
        {
            get
            {
                if (EPosTypeCommunication == EnPosTypeCommunication.com)
                {
                    if ((int)ETypePos >=1000 && (int)ETypePos <100000 && PortNumber > 0 && ComPort != "")
                        return true;
                }
                else if (EPosTypeCommunication == EnPosTypeCommunication.TCP)
                {
                    if ((int)ETypePos >= 1000 && (int)ETypePos < 100000 && PortNumber > 0 && IP != "")
                        return true;
                }
                else
                    return false;
                return false;
            }

        }

        // card payment (order payment): the terminal the payments go to, as the site saved it
        /// <summary>The place a terminal's errors are reported under.</summary>
        public string pr_SetrrErr1 { get; set; } = "پرداخت با کارتخوان";

        /// <summary>The PC-POS terminal the site saved: which one (Target_number: empty the terminal set up by its
        /// system's address and code, "sadad" the Sadad terminal) and where it is.</summary>
        public static SavedPcPosSetting SavedPCPos { get; set; } = new SavedPcPosSetting();
    }

    public class SavedPcPosSetting
    {
        public PcPosEntry einst { get; set; } = new PcPosEntry();

        /// <summary>A terminal object for this setting, to send payments through.</summary>
        public PosInterface.PCPos ToPcPos()
        {
            var pcPos = new PosInterface.PCPos();
            pcPos.CreatePcPosSetup(PosInterface.PosCom.PosSetup_PcPos(einst.Print_address, einst.Print_port, einst.SerialRs232));
            return pcPos;
        }
    }

    /// <summary>The saved terminal's kind (Target_number), network address and port, and serial port.</summary>
    public class PcPosEntry
    {
        public string Target_number { get; set; } = "";
        public string Print_address { get; set; } = "";
        public int Print_port { get; set; }
        public string SerialRs232 { get; set; } = "";
    }

    /// <summary>The settings the site saved: the card terminal's.</summary>
    public static class mySetting
    {
        public static settingPos Pospos { get; set; } = new settingPos();
    }
}
