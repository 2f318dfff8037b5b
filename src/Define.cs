/*
 * Declares the data layouts used by DISPENSE_DATA: a step record, the run header and two
 * enumerations. In the step table, nValue and nSuckBackVal hold amounts in 0.1 ul units, so 125
 * means 12.5 ul, and INSPECTION_HEADER.nRegistNumber counts how many leading slots hold steps.
 */
namespace SolviDex
{
	public struct INSPECTION_DATA
	{
		public int		nMode;
		public int		nValue;				//物理値
		public int		nSuckBackVal;		//物理値
		public string	strTime;			//カレント時間プロパティ保存 "HH:MM:SS"
	}

	public struct INSPECTION_HEADER
	{
		public int		nFileType;
		/// <summary>
		/// Holds an eObsanix value cast to int; DataReset sets Mode2000, which is 2.
		/// </summary>
		public int		nObsanixType;
		public int		nObsanixValue;
		public int		nInspectionMode;	//吐出テスト条件
		public string	strWorkerName;		//担当者名
		public string	strDate;			//カレント日付 "YYYY/MM/DD"
		public string	strTime;			//カレント時間 "HH:MM:SS"
		public int		nExhaustSpeed;
		public int		nSuckBackSpeed;
		public string	strTemperative;
		public string	strHumidity;
		public string	strObsanixId;		//TOFUまでの番号
		public string	strUsedChip;		//使用したチップの種類
		public string	strReagent;			//使用した試薬の名称
		public string	strNote;			//備考
		public int		nRegistNumber;		//1シーケンスに登録された動作の数
		public int		nExhaustNumber;		//吐出回数
		public int		nAbsorbNumber;		//吸引回数
	}

	public static class DispenserDefine
	{
		// 吐出テスト条件のOBSANIX種別 (INSPECTION_HEADER.nObsanixType)
		public enum eObsanix { Mode2020 = 0, Mode2250 = 1, Mode2000 = 2 }

		// DispensePatternLoopの進捗報告の種類 (ReportProgressのpercentProgress)
		public enum ProgRepKind { Sequece, Times, Total, Error }
	}

}
