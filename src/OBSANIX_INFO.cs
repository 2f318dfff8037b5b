/*
 * Holds the communication settings for one unit: port name, MAC address and ID, which both Init
 * and Term set to empty strings. ObsanixInfoBinder limits deserialization to this struct: only its
 * full type name resolves, and any other name throws SerializationException, ending the read.
 */
using System;
using System.Runtime.Serialization;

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

        public void Init()
        {
            strPortName = "";
            strMacAddress = "";
            strObsanixId = "";
        }

        public void Term()
        {
            strPortName = "";
            strMacAddress = "";
            strObsanixId = "";
        }

    }

    //キット情報ファイルで許可する型のみ読み込む
    internal sealed class ObsanixInfoBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            if (typeName == typeof(OBSANIX_INFO).FullName)
            {
                return typeof(OBSANIX_INFO);
            }

            throw new SerializationException(typeName);
        }
    }
}
