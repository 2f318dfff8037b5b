using System;

namespace SolviDex
{
    //通信データフォーマット
    [Serializable]
    public struct OBSANIX_INFO
    {
        //COMポート名
        public string strPortName;
        //MACアドレス
        public string strMacAddress;
        //OBSANIX ID
        public string strObsanixId;

        /// <summary>
        /// Leaves all three fields as "" rather than null, so callers can compare or concatenate
        /// them without a null check.
        /// </summary>
        public void Init()
        {
            strPortName = "";
            strMacAddress = "";
            strObsanixId = "";
        }

        /// <summary>
        /// Clears the same fields as Init, so a terminated instance looks like a freshly
        /// initialized one.
        /// </summary>
        public void Term()
        {
            strPortName = "";
            strMacAddress = "";
            strObsanixId = "";
        }

    }
}
