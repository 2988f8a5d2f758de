/*
 * Validates product keys by summing the digits at indices 5 to 9 and comparing the sum with a
 * fixed target per product: 15, 13 or 11. IsProductKeyValid checks a typed key and, on a match,
 * saves it to that product's license file under the shared application path. IsLicenseFileValid
 * later rereads such a file and repeats the sum check, while GetLicense returns the file's raw
 * text. Both file readers accept only content of exactly 25 characters and turn any exception into
 * false or null.
 */
using System;
using System.IO;

namespace DrareDor
{
	internal class cLicense
	{

		// *************************************************//
		// ********** LICENSE METHODS **********************//
		// *************************************************//

		Singleton sconn = Singleton.GetSingleton();

		public cLicense()
		{

		}

		public bool IsLicenseFileValid(string licensefilename)
		{

			try
			{
				if (File.Exists(Path.Combine(sconn.appPath, licensefilename)))
				{
					StreamReader sr = new StreamReader(Path.Combine(sconn.appPath, licensefilename));
					string licensekey = sr.ReadToEnd();
					sr.Close();
					if (licensekey.Length == 25)
					{
						char[] mychar = licensekey.ToCharArray();
						int licensenumber = 0;
						// Non-digit characters add nothing; for example "12345" at indices 5 to 9
						// sums to 15.
						for (int cnt = 5; cnt < 10; cnt++)
						{
							if (char.IsNumber(mychar[cnt]))
							{
								licensenumber = licensenumber + (Convert.ToInt16(mychar[cnt].ToString()));
							}
						}

						// Upper-casing makes the file name match regardless of case, and unknown
						// names fail.
						switch (licensefilename.ToUpper())
						{
							case "DRAREDOR.LIC":
								if (licensenumber == 15)
								{
									return true;
								}
								else
								{
									return false;
								}
							case "PERFORMANCEEXPERT.LIC":
								if (licensenumber == 13)
								{
									return true;
								}
								else
								{
									return false;
								}
							case "ORACLEDECODE.LIC":
								if (licensenumber == 11)
								{
									return true;
								}
								else
								{
									return false;
								}
							default:
								return false;
						}
					}
					else
					{
						return false;
					}
				}
				else
				{
					return false;
				}
			}
			catch
			{
				return false;
			}

		}



		public bool IsProductKeyValid(string productkey, int productid)
		{
			// Ten characters guarantee that indices 5 to 9 exist.
			if (productkey == null || productkey.Length < 10)
			{
				return false;
			}
			char[] mychar = productkey.ToCharArray();
			int licensenumber = 0;
			for (int cnt = 5; cnt < 10; cnt++)
			{
				if (char.IsNumber(mychar[cnt]))
				{
					licensenumber = licensenumber + (Convert.ToInt16(mychar[cnt].ToString()));
				}
			}

			// Any id other than 0, 1 or 2 falls through to false without writing a file.
			switch (productid)
			{
				case 0:
					if (licensenumber == 15)
					{
						// Nothing here catches a failed write, so it throws to the caller.
						File.WriteAllText(Path.Combine(sconn.appPath, "DrareDor.lic"), productkey);
						return true;
					}
					break;
				case 1:
					if (licensenumber == 13)
					{
						File.WriteAllText(Path.Combine(sconn.appPath, "PerformanceExpert.lic"), productkey);
						return true;
					}
					break;
				case 2:
					if (licensenumber == 11)
					{
						File.WriteAllText(Path.Combine(sconn.appPath, "OracleDecode.lic"), productkey);
						return true;
					}
					break;
			}
			return false;
		}


		public string GetLicense(string licensefilename)
		{
			try
			{
				if (File.Exists(Path.Combine(sconn.appPath, licensefilename)))
				{
					StreamReader sr = new StreamReader(Path.Combine(sconn.appPath, licensefilename));
					string licensekey = sr.ReadToEnd();
					sr.Close();
					// Only the length is checked here, not the digit sum.
					if (licensekey.Length == 25)
					{
						return licensekey;
					}
					else
					{
						return null;
					}
				}
				else
				{
					return null;
				}
			}
			catch
			{
				return null;
			}
		}
	}
}
