namespace SolviDex
{
	//吐出動作データフォーマット
	public struct DISPENSE_DATA
	{
		public INSPECTION_HEADER	InspectionHeader;
        public INSPECTION_DATA[] InspectionData;

        /// <summary>
        /// Slots 0 to 1000 make 1001 entries, and DataReset relies on that same size; change both
        /// together.
        /// </summary>
        public void Init()
		{

            InspectionData = new INSPECTION_DATA[1001];
            
			// DataReset writes into InspectionData, so it has to run after the array is allocated
			// or it throws.
			this.DataReset();
		}

		public void DataReset()
		{
			InspectionHeader.nFileType			= 0;
			// Defaults after a reset are type 2 and value 1000; every other numeric header field
			// goes back to 0.
			InspectionHeader.nObsanixType		= 2;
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
				// A step with -1 in its fields is an unused slot, which keeps it apart from a
				// recorded step whose value is 0.
				InspectionData[i].nMode			= -1;
				InspectionData[i].nValue		= -1;
				InspectionData[i].nSuckBackVal	= -1;
				InspectionData[i].strTime		= "";
			}
		}
	}
}
