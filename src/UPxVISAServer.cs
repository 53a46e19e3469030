namespace UPxVISAServer
{
	public class UPx
	{
		public UPx()
		{
		}

		public class Application
		{

			private BASICFORMATTEDIOLib.FmtdIOClsClass VISA;	
			private VisaComLib.ResourceManagerClass VISAResource;
			private int Count;// The maximum number of characters to read at once

			public Application()
			{
				Count = 64000;
				VISA = new BASICFORMATTEDIOLib.FmtdIOClsClass();
				VISAResource = new VisaComLib.ResourceManagerClass();
			}

			/// <summary>
			/// Close the instrument connection
			/// </summary>
			public void Close()
			{
				VISA.IO.Close();
			}

			/// <summary>
			/// Initialize and open an instrument
			/// </summary>
			/// <param name="ResourceName">A string equal to or similar to: "GPIB0::10::INSTR" 
			/// that identifies the resource to open.</param>
			public void InitVisa(string ResourceName)
			{
				// Must run before Read, Write, Close or Timeout, since they all use VISA.IO. The
				// resource opens without an exclusive lock, and the open waits up to 2000 ms.
				VISA.IO = (VisaComLib.IMessage)VISAResource.Open(ResourceName,VisaComLib.AccessMode.NO_LOCK,2000,"");
			}

			/// <summary>
			/// Reads in data from the instrument
			/// </summary>
			/// <returns>The data read from the instrument</returns>
			public string Read()
			{
				// Returns at most Count characters per call, so a longer response needs further
				// reads.
				return VISA.IO.ReadString(Count);
			}
			

			public int Timeout
			{
				get
				{
					return VISA.IO.Timeout;
				}
				set
				{
					VISA.IO.Timeout = value;
				}
			}

			/// <summary>
			/// The write method.  Uses the IO opened in InitVisa
			/// </summary>
			/// <param name="Command"></param>
			public void Write(string Command)
			{
				VISA.IO.WriteString(Command);
			}

		
		}
	}
}
