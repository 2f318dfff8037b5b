/*
 * Holds one dispense test pattern: a header of run settings plus a table of step slots whose
 * dispense and suck-back amounts are kept in 0.1 ul units. Init has to run first, since it
 * allocates the table that DataReset, SetSteps and SaveData all index. LoadData reads a text file
 * of "dispense,suck-back" lines in ul and passes the non-blank lines, split on commas, to
 * SetSteps, which converts and stores them and records their count in nRegistNumber. SaveData
 * writes that many steps back in the same text form.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace SolviDex
{
	//吐出動作データフォーマット
	public struct DISPENSE_DATA
	{
		public INSPECTION_HEADER	InspectionHeader;
        public INSPECTION_DATA[] InspectionData;

        public void Init()
		{

            // SetSteps caps the step count at this array's length while DataReset clears a literal
            // 1001 slots, so the two sizes have to change together.
            InspectionData = new INSPECTION_DATA[1001];
            
			this.DataReset();
		}

		public void DataReset()
		{
			InspectionHeader.nFileType			= 0;
			// Defaults after a reset are type Mode2000 and value 1000; every other numeric header field
			// goes back to 0.
			InspectionHeader.nObsanixType		= (int)DispenserDefine.eObsanix.Mode2000;
            InspectionHeader.nObsanixValue = 1000;
            InspectionHeader.nInspectionMode	= 0;
			InspectionHeader.strWorkerName		= "";
			InspectionHeader.strDate			= "";
			InspectionHeader.strTime			= "";
			InspectionHeader.nExhaustSpeed		= 0;
			InspectionHeader.nSuckBackSpeed		= 0;
			InspectionHeader.strTemperative		= "";
			InspectionHeader.strHumidity		= "";
			InspectionHeader.strObsanixId		= "";
			InspectionHeader.strUsedChip		= "";
			InspectionHeader.strReagent			= "";
			InspectionHeader.strNote			= "";
			InspectionHeader.nRegistNumber		= 0;
			InspectionHeader.nExhaustNumber		= 0;
			InspectionHeader.nAbsorbNumber		= 0;

			for (int i=0; i < 1001; i++)
			{
				InspectionData[i].nMode			= -1;
				InspectionData[i].nValue		= -1;
				InspectionData[i].nSuckBackVal	= -1;
				InspectionData[i].strTime		= "";
			}
		}

		//吐出テスト条件ファイルの読み込み（1行1動作「吐出量,吸引量」ul単位）
		//戻り値：成功時null、失敗時は表示するメッセージ
		public string LoadData(string strPath)
		{
			string[] lines;
			try
			{
				lines = File.ReadAllLines(strPath);
			}
			catch (Exception ex) when (IsFileError(ex))
			{
				return Properties.Resources.ids_FailOpenFile;
			}

			List<string[]> steps = new List<string[]>();
			foreach (string line in lines)
			{
				// Whitespace-only lines are dropped and never count as steps.
				if (line.Trim().Length != 0)
				{
					steps.Add(line.Split(','));
				}
			}
			// An empty file yields zero steps, which SetSteps accepts, so the result is a cleared
			// pattern and a null return.
			return SetSteps(steps) ? null : Properties.Resources.ids_InvalidFile;
		}

		//動作「吐出量,吸引量」(ul)を登録する（ファイル、一覧の取り込み共通）
		public bool SetSteps(IList<string[]> steps)
		{
			// Every step is checked before anything is replaced, so a bad one leaves the current
			// pattern as it was.
			if (steps.Count > InspectionData.Length)
			{
				return false;
			}
			int[,] values = new int[steps.Count, 2];
			for (int i = 0; i < steps.Count; i++)
			{
				for (int j = 0; j < 2; j++)
				{
					// Example: 1.25 ul becomes 12.5, and Math.Round's default to-even rounding
					// stores 12, while 1.75 ul stores 18.
					double dValue;
					// A line needs exactly two fields; NumberStyles.Float allows spaces around
					// each number, but a missing or extra comma rejects the whole set.
					if (steps[i].Length != 2
						|| !double.TryParse(steps[i][j], NumberStyles.Float, CultureInfo.InvariantCulture, out dValue))
					{
						return false;
					}
					// ul単位を0.1ul単位に
					values[i, j] = (int)Math.Round(dValue * 10);
				}
			}

			DataReset();
			for (int i = 0; i < steps.Count; i++)
			{
				InspectionData[i].nMode = 0;
				InspectionData[i].nValue = values[i, 0];
				InspectionData[i].nSuckBackVal = values[i, 1];
			}
			InspectionHeader.nRegistNumber = steps.Count;
			return true;
		}

		//吐出テスト条件ファイルの書き込み
		public bool SaveData(string strPath)
		{
			List<string> lines = new List<string>();
			for (int i = 0; i < InspectionHeader.nRegistNumber; i++)
			{
				// Example: nValue 125 with nSuckBackVal 3 writes "12.5,0.3".
				lines.Add((InspectionData[i].nValue / 10.0).ToString("0.0", CultureInfo.InvariantCulture) + ","
					+ (InspectionData[i].nSuckBackVal / 10.0).ToString("0.0", CultureInfo.InvariantCulture));
			}
			try
			{
				File.WriteAllLines(strPath, lines);
			}
			catch (Exception ex) when (IsFileError(ex))
			{
				return false;
			}
			return true;
		}

		// ファイルを開けない、読み書きできない場合の例外
		private static bool IsFileError(Exception ex)
		{
			// Any other exception type propagates to the caller of LoadData or SaveData.
			return ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException || ex is NotSupportedException;
		}
	}
}
