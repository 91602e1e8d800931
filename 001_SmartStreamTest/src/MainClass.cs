/*
 * Turns each row of a tab-separated input file into a map image by building a request to a map
 * server and saving the reply to a file named by the matching line of the output file. Main reads
 * the command-line arguments, then the key=value template, then walks the input rows;
 * ProcessInputData fills the template placeholders from each row and starts one thread per map
 * running CreateMapThread. All settings live in static fields that are written before any thread
 * starts and only read afterwards. The exceptions are the token, refreshed under a lock by
 * CreateAuthorizationKey, the shared error log, and the preview cache in the temp folder. A
 * semaphore caps how many requests run at once, and Main joins every thread before closing the
 * log.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Web;
using System.Net;
using System.Security.Cryptography;
using System.Threading;


namespace SmartStreamTest
{
    class MainClass
    {
        /// <summary>
        /// Together with the print DPI, converts the point sizes from the command line into pixels:
        /// pixels = points * dpi / 72.
        /// </summary>
        private const double m_dPointsPerInch = 72;
        private const double m_dPrintDpi = 300;
        /// <summary>
        /// Upper bound for the semaphore. Main releases all of these slots when fast map requests
        /// are on, and only one slot otherwise.
        /// </summary>
        private const int m_iMaxConcurrentMapRequests = 10;

        private static string m_tInputFileName = "";
        private static string m_tOutputFileName = "";
        private static string m_tErrorFileName = "";
        private static string m_tTemplateFileName = "";
        private static int m_iWidthInPoints = 0;
        private static int m_iHeightInPoints = 0;
        private static bool m_bPreview = true;
        private static bool m_bDebug = false;

        private static string m_tUserName = "";
        private static string m_tPassword = "";
        private static string m_tToken = "";
        private static string m_tKey = "";
        /// <summary>
        /// Starts at tick 0, so the first map request always sees an age of many years and creates
        /// a token before its first call to the map server.
        /// </summary>
        private static DateTime m_tLastTokenCreationDateTime = new DateTime(0L);

        private static string m_tStartAddressTemplate = "";
        private static string m_tStartIconTemplate = "";
        private static string m_tDestinationAddressTemplate = "";
        private static string m_tDestinationIconTemplate = "";
        private static string m_tRoutingTemplate = "";
        private static string m_tAddressRangeTemplate = "";
        private static string m_tLatitudeMinTemplate = "";
        private static string m_tLatitudeMaxTemplate = "";
        private static string m_tLongitudeMinTemplate = "";
        private static string m_tLongitudeMaxTemplate = "";
        private static string m_tMapCreationModeTemplate = "";
        private static double m_dPreviewDpiTemplate = 0.0;
        private static double m_dProductionDpiTemplate = 0.0;
        private static bool m_bFastMapRequestTemplate = true;
        private static string m_tMellazoMapsDomainTemplate = "";
        private static string m_tMapConfigurationTemplate = "";
        private static string m_tDefaultImageOnErrorTemplate = "";
        private static bool m_bProductionTestModeTemplate = false;
        private static string m_tUrlParametersTemplate = "";
        private static int m_iRequestTimeoutTemplate = -1;
        /// <summary>
        /// Maximum number of cached preview images in the temp folder. Zero or a failed parse of
        /// CacheSize turns the cache off.
        /// </summary>
        private static int m_iCacheSize = 100;
        /// <summary>
        /// Lock object that serialises writing and pruning of the shared cache folder across map
        /// threads.
        /// </summary>
        private static string m_tCacheLock = "";
        /// <summary>
        /// Guards the token check and refresh, so only one thread at a time calls
        /// CreateAuthorizationKey and readers never see a key from one refresh paired with a token
        /// from another.
        /// </summary>
        private static object m_tTokenLock = new object();

        /// <summary>
        /// Column names from FieldList, in order. Position k is referred to as placeholder "#(k+1)"
        /// in the template strings.
        /// </summary>
        private static string[] m_tTemplateFields = new string[0];
        /// <summary>
        /// For each template field, the index of the input column with the same header name. Main
        /// fills it from the header row before ProcessInputData reads it.
        /// </summary>
        private static int[] m_tFieldTranslationList = new int[0];

        private static StreamWriter m_tErrorStreamWriter = null;
        /// <summary>
        /// Created with zero free slots, so any map thread that reaches WaitOne blocks until Main
        /// releases slots after reading the template.
        /// </summary>
        private static Semaphore m_tMapRequestSemaphore = new Semaphore(0, m_iMaxConcurrentMapRequests);
        /// <summary>
        /// Every started map thread is kept here so Main can join them all before it closes the
        /// error log.
        /// </summary>
        private static List<Thread> m_tMapRequestThreadList = new List<Thread>();

        /// <summary>
        /// Scans all arguments for known prefixes, ignoring case in the prefix but keeping the
        /// value as written. Then it collects every problem into one newline-separated message, and
        /// an empty result means success.
        /// </summary>
        private static string ReadArguments(string[] tArguments)
        {
            foreach (var item in tArguments)
            {
                // The Length check is strictly greater than the prefix length, so an argument with
                // an empty value such as "-input=" is ignored. If an argument is repeated, the
                // last one wins.
                if ((item.Length > 7) && (item.ToLower().Substring(0, 7) == "-input="))
                {
                    m_tInputFileName = item.Substring(7);
                }
                else if ((item.Length > 8) && (item.ToLower().Substring(0, 8) == "-output="))
                {
                    m_tOutputFileName = item.Substring(8);
                }
                else if ((item.Length > 7) && (item.ToLower().Substring(0, 7) == "-error="))
                {
                    m_tErrorFileName = item.Substring(7);
                }
                else if ((item.Length > 7) && (item.ToLower().Substring(0, 7) == "-width="))
                {
                    // A failed parse stores 0, which the width check below then reports as
                    // missing.
                    Int32.TryParse(item.Substring(7), out m_iWidthInPoints);
                }
                else if ((item.Length > 8) && (item.ToLower().Substring(0, 8) == "-height="))
                {
                    Int32.TryParse(item.Substring(8), out m_iHeightInPoints);
                }
                else if ((item.Length > 14) && (item.ToLower().Substring(0, 14) == "-templatefile="))
                {
                    m_tTemplateFileName = item.Substring(14);
                }
                else if ((item.Length > 9) && (item.ToLower().Substring(0, 9) == "-preview="))
                {
                    // Any value other than "true" (case-insensitive) selects production mode,
                    // which turns off caching and requests print output.
                    m_bPreview = (item.Substring(9).ToLower() == "true");
                }
                else if ((item.Length > 7) && (item.ToLower().Substring(0, 7) == "-debug="))
                {
                    m_bDebug = (item.Substring(7).ToLower() == "true");
                }
            }

            string tError = "";
            if (m_tErrorFileName.Length == 0) { tError += "Error: no error file defined (use parameter '-error=<file_name>')!\n"; }
            if (m_tInputFileName.Length == 0) { tError += "Error: no input file defined (use parameter '-input=<file_name>')!\n"; }
            else if (!File.Exists(m_tInputFileName)) { tError += "Error: input file (" + m_tInputFileName + ") does not exist!\n"; }
            // The output file must already exist, because Main reads the target image file names
            // from it, one per data row.
            if (m_tOutputFileName.Length == 0) { tError += "Error: no output file defined (use parameter '-output=<file_name>')!\n"; }
            else if (!File.Exists(m_tOutputFileName)) { tError += "Error: output file (" + m_tOutputFileName + ") does not exist!\n"; }
            if (m_tTemplateFileName.Length == 0) { tError += "Error: no template file defined (use parameter '-templateFile=<file_name>')!\n"; }
            else if (!File.Exists(m_tTemplateFileName)) { tError += "Error: template file (" + m_tTemplateFileName + ") does not exist!\n"; }
            if (m_iWidthInPoints == 0) { tError += "Error: no width defined (use parameter '-width=<number>')!\n"; }
            if (m_iHeightInPoints == 0) { tError += "Error: no height defined (use parameter '-height=<number>')!\n"; }

            return tError;
        }

        /// <summary>
        /// Reads the template line by line and matches known keys without regard to case. Values
        /// keep their case, and a repeated key keeps its last value. It then returns a
        /// newline-separated list of missing required settings, or an empty string.
        /// </summary>
        private static string ReadTemplate()
        {
            StreamReader tStreamReader = new StreamReader(m_tTemplateFileName);
            string tLine;

            while (!tStreamReader.EndOfStream)
            {
                tLine = tStreamReader.ReadLine();
                if ((tLine.Length > 9) && (tLine.ToLower().Substring(0, 9) == "username="))
                {
                    m_tUserName = tLine.Substring(9);
                }
                else if ((tLine.Length > 9) && (tLine.ToLower().Substring(0, 9) == "password="))
                {
                    m_tPassword = tLine.Substring(9);
                }
                else if ((tLine.Length > 16) && (tLine.ToLower().Substring(0, 16) == "mapcreationmode="))
                {
                    m_tMapCreationModeTemplate = tLine.Substring(16);
                }
                else if ((tLine.Length > 13) && (tLine.ToLower().Substring(0, 13) == "startaddress="))
                {
                    m_tStartAddressTemplate = tLine.Substring(13);
                }
                else if ((tLine.Length > 10) && (tLine.ToLower().Substring(0, 10) == "starticon="))
                {
                    m_tStartIconTemplate = tLine.Substring(10);
                }
                else if ((tLine.Length > 19) && (tLine.ToLower().Substring(0, 19) == "destinationaddress="))
                {
                    m_tDestinationAddressTemplate = tLine.Substring(19);
                }
                else if ((tLine.Length > 16) && (tLine.ToLower().Substring(0, 16) == "destinationicon="))
                {
                    m_tDestinationIconTemplate = tLine.Substring(16);
                }
                else if ((tLine.Length > 8) && (tLine.ToLower().Substring(0, 8) == "routing="))
                {
                    m_tRoutingTemplate = tLine.Substring(8);
                }
                else if ((tLine.Length > 13) && (tLine.ToLower().Substring(0, 13) == "addressrange="))
                {
                    m_tAddressRangeTemplate = tLine.Substring(13);
                }
                else if ((tLine.Length > 12) && (tLine.ToLower().Substring(0, 12) == "latitudemin="))
                {
                    m_tLatitudeMinTemplate = tLine.Substring(12);
                }
                else if ((tLine.Length > 12) && (tLine.ToLower().Substring(0, 12) == "latitudemax="))
                {
                    m_tLatitudeMaxTemplate = tLine.Substring(12);
                }
                else if ((tLine.Length > 13) && (tLine.ToLower().Substring(0, 13) == "longitudemin="))
                {
                    m_tLongitudeMinTemplate = tLine.Substring(13);
                }
                else if ((tLine.Length > 13) && (tLine.ToLower().Substring(0, 13) == "longitudemax="))
                {
                    m_tLongitudeMaxTemplate = tLine.Substring(13);
                }
                else if ((tLine.Length > 10) && (tLine.ToLower().Substring(0, 10) == "fieldlist="))
                {
                    // Split without trimming, so the names must match the input header cells
                    // exactly, including spaces and case.
                    m_tTemplateFields = tLine.Substring(10).Split(',');
                }
                else if ((tLine.Length > 11) && (tLine.ToLower().Substring(0, 11) == "previewdpi="))
                {
                    // A failed parse stores 0.0, which is then reported as a missing DPI.
                    Double.TryParse(tLine.Substring(11), out m_dPreviewDpiTemplate);
                }
                else if ((tLine.Length > 14) && (tLine.ToLower().Substring(0, 14) == "productiondpi="))
                {
                    Double.TryParse(tLine.Substring(14), out m_dProductionDpiTemplate);
                }
                else if ((tLine.Length > 15) && (tLine.ToLower().Substring(0, 15) == "fastmaprequest="))
                {
                    // Only the exact lowercase value "on" enables this; "On" or "ON" turn it off,
                    // which limits requests to one at a time.
                    m_bFastMapRequestTemplate = (tLine.Substring(15) == "on");
                }
                else if ((tLine.Length > 15) && (tLine.ToLower().Substring(0, 15) == "locrmapsdomain="))
                {
                    m_tMellazoMapsDomainTemplate = tLine.Substring(15);
                }
                else if ((tLine.Length > 17) && (tLine.ToLower().Substring(0, 17) == "mapconfiguration="))
                {
                    m_tMapConfigurationTemplate = tLine.Substring(17);
                }
                else if ((tLine.Length > 20) && (tLine.ToLower().Substring(0, 20) == "defaultimageonerror="))
                {
                    m_tDefaultImageOnErrorTemplate = tLine.Substring(20);
                }
                else if ((tLine.Length > 19) && (tLine.ToLower().Substring(0, 19) == "productiontestmode="))
                {
                    m_bProductionTestModeTemplate = (tLine.Substring(19) == "on");
                }
                else if ((tLine.Length > 14) && (tLine.ToLower().Substring(0, 14) == "urlparameters="))
                {
                    m_tUrlParametersTemplate = tLine.Substring(14);
                }
                else if ((tLine.Length > 15) && (tLine.ToLower().Substring(0, 15) == "requesttimeout="))
                {
                    // The value is in seconds. A failed parse leaves 0 here, while a missing line
                    // keeps -1, which leaves the request's default timeout in place.
                    Int32.TryParse(tLine.Substring(15), out m_iRequestTimeoutTemplate);
                }
                else if ((tLine.Length > 10) && (tLine.ToLower().Substring(0, 10) == "cachesize="))
                {
                    Int32.TryParse(tLine.Substring(10), out m_iCacheSize);
                }
            }
            tStreamReader.Close();

            string tError = "";
            if (m_tUserName.Length == 0) { tError += "Error: missing user name in template file (use 'UserName=<string>')!\n"; }
            if (m_tPassword.Length == 0) { tError += "Error: missing password in template file (use 'Password=<string>')!\n"; }
            // Passes if any one of the start address or the four coordinate bounds is set; it does
            // not check that the chosen map creation mode has the values it needs.
            if ((m_tStartAddressTemplate.Length == 0) && (m_tLatitudeMinTemplate.Length == 0) && (m_tLatitudeMaxTemplate.Length == 0) &&
                (m_tLongitudeMinTemplate.Length == 0) && (m_tLongitudeMaxTemplate.Length == 0)) { tError += "Error: missing address or coordinates in template file!\n"; }
            // Fires only when no usable FieldList line was seen, because splitting a non-empty
            // value always yields at least one element.
            if (m_tTemplateFields.Length == 0) { tError += "Error: missing field list in template file (use 'FieldList=<string>')!\n"; }
            if (m_dPreviewDpiTemplate == 0.0) { tError += "Error: missing preview DPI in template file (use 'PreviewDpi=<value>')!\n"; }
            if (m_dProductionDpiTemplate == 0.0) { tError += "Error: missing production DPI in template file (use 'ProductionDpi=<value>')!\n"; }
            if (m_tMellazoMapsDomainTemplate.Length == 0) { tError += "Error: missing mellazoMaps domain in template file (use 'LocrMapsDomain=<string>')!\n"; }
			if (m_tMapConfigurationTemplate.Length == 0) { tError += "Error: missing map configuration in template file (use 'MapConfiguration=<string>')!\n"; }

            return tError;
        }

		/// <summary>
		/// Runs on its own thread for one map. It builds the final query, serves preview requests
		/// from the hashed cache file when one exists, and otherwise waits for a semaphore slot and
		/// refreshes the token if needed. It then downloads the image, logs errors with an optional
		/// fallback image, stores preview results in the cache and prunes it. The parameter is the
		/// four-string array built by ProcessInputData.
		/// </summary>
		private void CreateMapThread(Object tParameter)
		{
			// Array order: request data, target file, fallback image path, and a readable
			// description of the request used only in error messages.
			string[] tParameterList = (string[])tParameter;
			string tMapRequestData = tParameterList[0];
			string tMapFileName = tParameterList[1];
			string tDefaultImageOnError = tParameterList[2];
			string tMapRequestVariables = tParameterList[3];
			// Example: 144 points at 300 DPI gives 144 * 300 / 72 = 600 pixels. The width sent for
			// resizing uses the preview DPI instead, so 96 DPI gives 192 pixels.
			int tMapWidth = (int)(m_iWidthInPoints * m_dPrintDpi / m_dPointsPerInch);
			int tMapHeight = (int)(m_iHeightInPoints * m_dPrintDpi / m_dPointsPerInch);
			int tScaledMapWidth = (int)(m_iWidthInPoints * m_dPreviewDpiTemplate / m_dPointsPerInch);
            // Only production runs with test mode off ask for print=1 without resize_width;
            // preview and production-test runs send print=0 plus the scaled preview width.
            string tParameters = "&map_config=" + HttpUtility.UrlEncode(m_tMapConfigurationTemplate) + "&print=" + ((!m_bPreview && !m_bProductionTestModeTemplate) ? "1" : "0") +
				"&width=" + tMapWidth + "&height=" + tMapHeight + ((!m_bPreview && !m_bProductionTestModeTemplate) ? "" : "&resize_width=" + tScaledMapWidth) + tMapRequestData;

            // calculate chache file name
            string tCacheFolderName = Path.GetTempPath();
            // The cache key is the MD5 of the query without user name, key or token. The same map
            // therefore hits the same cache file across runs, even after the token changes.
            string tTempFileName = tCacheFolderName + "mellazoMap_";
            MD5CryptoServiceProvider tMD5CryptoServiceProvider = new MD5CryptoServiceProvider();
            byte[] tKeyHash = tMD5CryptoServiceProvider.ComputeHash(Encoding.ASCII.GetBytes(tParameters));
            for (int k = 0; k < tKeyHash.Length; k++)
            {
                // Each byte becomes two lowercase hex digits, so the name ends in 32 hex
                // characters.
                tTempFileName = tTempFileName + tKeyHash[k].ToString("x2");
            }
            tTempFileName += ".jpeg";

			// Only preview runs read from the cache. A hit returns before taking a semaphore slot,
			// so it never counts against the request limit.
			if (m_bPreview && (m_iCacheSize > 0) && File.Exists(tTempFileName))
			{
				File.Copy(tTempFileName, tMapFileName, true);
				return;
			}

            m_tMapRequestSemaphore.WaitOne();  // don't make more than elements in list simultaneous requests

			string tKey, tToken;
			lock (m_tTokenLock)
			{
				TimeSpan tTimeSpan = DateTime.Now.Subtract(m_tLastTokenCreationDateTime);
				// Refreshes after 4 minutes to stay ahead of the server's 5-minute expiry. The
				// result code is not checked, so after a failed refresh the previous key and token
				// are used.
				if (tTimeSpan.TotalMinutes > 4.0) { CreateAuthorizationKey(); }  // token expires after 5 minuts
				// Copied to locals inside the lock so the request below uses one consistent pair,
				// even if another thread refreshes meanwhile.
				tKey = m_tKey;
				tToken = m_tToken;
			}

			string tRequestString = m_tMellazoMapsDomainTemplate + "?username=" + HttpUtility.UrlEncode(m_tUserName) + "&key=" + tKey + "&token=" + tToken + tParameters;
            // Debug output masks the key and token but keeps the rest of the query.
            if (m_bDebug) { Console.WriteLine(m_tMellazoMapsDomainTemplate + "?username=" + HttpUtility.UrlEncode(m_tUserName) + "&key=***&token=***" + tParameters); }
            HttpWebRequest tHttpWebRequest = (HttpWebRequest)HttpWebRequest.Create(tRequestString);
			// Redirects are not followed, so a redirect reply is handled as a response of its own
			// rather than fetched from its target.
			tHttpWebRequest.AllowAutoRedirect = false;
			if (m_iRequestTimeoutTemplate >= 0) { tHttpWebRequest.Timeout = m_iRequestTimeoutTemplate * 1000; }
			try
			{
				HttpWebResponse tHttpWebResponse = (HttpWebResponse)tHttpWebRequest.GetResponse();
				// HttpWebResponse reports -1 when the length is unknown. Both that case and an
				// empty body are logged as an authorization failure and no file is written.
				if (tHttpWebResponse.ContentLength > 0)
				{
					using (Stream tStream = tHttpWebResponse.GetResponseStream())
					using (FileStream tFileStream = new FileStream(tMapFileName, FileMode.Create))
					{
						// Copies the body in 100 KB chunks until Read returns 0.
						byte[] tBuffer = new byte[102400];
						int tRead;
						while ((tRead = tStream.Read(tBuffer, 0, tBuffer.Length)) > 0)
						{
							tFileStream.Write(tBuffer, 0, tRead);
						}
					}
				}
				else
				{
					// Locks the shared writer because several map threads and the token refresh
					// may log at the same time.
					lock (m_tErrorStreamWriter) { m_tErrorStreamWriter.WriteLine("Error creating '{0}': authorization failed (wrong user name and/or password)!", Path.GetFileName(tMapFileName)); }
				}
				tHttpWebResponse.Close();
			}
            catch (WebException tWebException)
            {
                // When the server sent an error body, that body replaces the exception text. Any
                // body containing "address not found" is cut down to just that phrase to keep log
                // lines short.
                string tWebMessage = tWebException.Message;
                if (tWebException.Response != null)
                {
                    StreamReader tStreamReader = new StreamReader(tWebException.Response.GetResponseStream());
                    tWebMessage = tStreamReader.ReadToEnd();
                    tStreamReader.Close();
                    tWebException.Response.Close();

                    if (tWebMessage.Contains("address not found")) { tWebMessage = "address not found"; }
                }
                lock (m_tErrorStreamWriter) { m_tErrorStreamWriter.WriteLine("Error creating '{0}': {1} ({2})!", Path.GetFileName(tMapFileName), tWebMessage, tMapRequestVariables); }
                // The fallback image is copied only if its path, possibly filled from the row, is
                // non-empty and exists; otherwise no image is written for this row.
                if (tDefaultImageOnError.Length > 0 && File.Exists(tDefaultImageOnError)) { File.Copy(tDefaultImageOnError, tMapFileName, true); }
            }
            catch (Exception tException)
            {
                lock (m_tErrorStreamWriter) { m_tErrorStreamWriter.WriteLine("Error creating '{0}': cannot create map ({1})!", Path.GetFileName(tMapFileName), tException.Message); }
                if (tDefaultImageOnError.Length > 0 && File.Exists(tDefaultImageOnError)) { File.Copy(tDefaultImageOnError, tMapFileName, true); }
            }

			// The cache is filled only in preview mode and only when a file now exists. That file
			// may be the fallback image, which is then cached under this request's hash.
			if (m_bPreview && (m_iCacheSize > 0) && File.Exists(tMapFileName))
			{
				// copy file to cache ...
				lock (m_tCacheLock)
				{
					File.Copy(tMapFileName, tTempFileName, true);
					// ... and delete too much cached files
					DirectoryInfo tDirectoryInfo = new DirectoryInfo(tCacheFolderName);
					FileInfo[] tFiles = tDirectoryInfo.GetFiles("mellazoMap_*.*");
					// Each pass deletes the file with the oldest last-write time and lists the
					// folder again, until no more than m_iCacheSize files remain. Example: with
					// 100 allowed and 101 present, one pass removes the oldest.
					while (tFiles.Length > m_iCacheSize)
					{
						// Starting from the current time means only files written strictly earlier
						// can be chosen.
						DateTime tLastWriteTime = DateTime.Now;
						string tToBeDeletedFileName = "";
						foreach (FileInfo tFile in tFiles)
						{
							if (tFile.LastWriteTime < tLastWriteTime)
							{
								tLastWriteTime = tFile.LastWriteTime;
								tToBeDeletedFileName = tFile.FullName;
							}
						}
						if (tToBeDeletedFileName.Length > 0)
						{
							File.Delete(tToBeDeletedFileName);
						}
						tFiles = tDirectoryInfo.GetFiles("mellazoMap_*.*");
					}
				}
			}

            // Frees the slot taken by WaitOne so a blocked map thread can start its request.
            m_tMapRequestSemaphore.Release();  // enable next map request to be started
		}

        /// <summary>
        /// Builds one map request from a data row. It copies every template string, fills the "#n"
        /// placeholders with the mapped input columns, and encodes the values for the chosen
        /// creation mode. It then appends the extra URL parameters and starts a CreateMapThread for
        /// the target file. It relies on m_tFieldTranslationList having been built from the header
        /// row.
        /// </summary>
        private static void ProcessInputData(string[] tInputFields, string tMapFileName)
        {
			// remap placeholders to parameter values
            string tStartAddressTemplate = m_tStartAddressTemplate;
            string tStartIconTemplate = m_tStartIconTemplate;
            string tDestinationAddressTemplate = m_tDestinationAddressTemplate;
            string tDestinationIconTemplate = m_tDestinationIconTemplate;
            string tRoutingTemplate = m_tRoutingTemplate;
            string tAddressRangeTemplate = m_tAddressRangeTemplate;
            string tLatitudeMinTemplate = m_tLatitudeMinTemplate;
            string tLatitudeMaxTemplate = m_tLatitudeMaxTemplate;
            string tLongitudeMinTemplate = m_tLongitudeMinTemplate;
            string tLongitudeMaxTemplate = m_tLongitudeMaxTemplate;
			string tDefaultImageOnError = m_tDefaultImageOnErrorTemplate;
			string tUrlParameters = m_tUrlParametersTemplate;

			// Runs from the highest field number down so "#12" is replaced before "#1". Going
			// upwards, "#1" would turn "#12" into the first field's value followed by "2".
			for (int k = m_tTemplateFields.Length - 1; k >= 0; k--)
            {
                // Maps template field k to its input column. Main has already rejected the header
                // if any field was unmatched.
                int tFieldTranslation = m_tFieldTranslationList[k];
                string tField = tInputFields[tFieldTranslation];
                string tPlaceholder = "#" + (k + 1);
                if (tStartAddressTemplate.IndexOf(tPlaceholder) >= 0) { tStartAddressTemplate = tStartAddressTemplate.Replace(tPlaceholder, tField); }
                if (tStartIconTemplate.IndexOf(tPlaceholder) >= 0) { tStartIconTemplate = tStartIconTemplate.Replace(tPlaceholder, tField); }
                if (tDestinationAddressTemplate.IndexOf(tPlaceholder) >= 0) { tDestinationAddressTemplate = tDestinationAddressTemplate.Replace(tPlaceholder, tField); }
                if (tDestinationIconTemplate.IndexOf(tPlaceholder) >= 0) { tDestinationIconTemplate = tDestinationIconTemplate.Replace(tPlaceholder, tField); }
                if (tRoutingTemplate.IndexOf(tPlaceholder) >= 0) { tRoutingTemplate = tRoutingTemplate.Replace(tPlaceholder, tField); }
                if (tAddressRangeTemplate.IndexOf(tPlaceholder) >= 0) { tAddressRangeTemplate = tAddressRangeTemplate.Replace(tPlaceholder, tField); }
                if (tLatitudeMinTemplate.IndexOf(tPlaceholder) >= 0) { tLatitudeMinTemplate = tLatitudeMinTemplate.Replace(tPlaceholder, tField); }
                if (tLatitudeMaxTemplate.IndexOf(tPlaceholder) >= 0) { tLatitudeMaxTemplate = tLatitudeMaxTemplate.Replace(tPlaceholder, tField); }
                if (tLongitudeMinTemplate.IndexOf(tPlaceholder) >= 0) { tLongitudeMinTemplate = tLongitudeMinTemplate.Replace(tPlaceholder, tField); }
                if (tLongitudeMaxTemplate.IndexOf(tPlaceholder) >= 0) { tLongitudeMaxTemplate = tLongitudeMaxTemplate.Replace(tPlaceholder, tField); }
                if (tDefaultImageOnError.IndexOf(tPlaceholder) >= 0) { tDefaultImageOnError = tDefaultImageOnError.Replace(tPlaceholder, tField); }
                if (tUrlParameters.IndexOf(tPlaceholder) >= 0) { tUrlParameters = tUrlParameters.Replace(tPlaceholder, tField); }
            }

			string tMapRequestData = "";
			string tMapRequestVariables = "";
			// The mode name is compared case-sensitively.
			switch (m_tMapCreationModeTemplate)
			{
				case "address": // address mode
					// Places icon_1 at the start address and uses the address range as the map
					// size around it.
					tMapRequestData = "&address_1=" + HttpUtility.UrlEncode(tStartAddressTemplate) +
						"&address_map_size_p=" + HttpUtility.UrlEncode(tAddressRangeTemplate) + "&icon_1=" + HttpUtility.UrlEncode(tStartIconTemplate) + "&obj_pos_1=" + HttpUtility.UrlEncode("N:icon_1;A:address_1");
					tMapRequestVariables = "address_1=" + tStartAddressTemplate;
					break;

				case "route": // route mode
					tMapRequestData = "&address_1=" + HttpUtility.UrlEncode(tStartAddressTemplate) + "&address_2=" + HttpUtility.UrlEncode(tDestinationAddressTemplate) +
						"&routing=" + HttpUtility.UrlEncode(tRoutingTemplate) + "&address_map_size_p=" + HttpUtility.UrlEncode(tAddressRangeTemplate) + "&icon_1=" + HttpUtility.UrlEncode(tStartIconTemplate) +
						"&obj_pos_1=" + HttpUtility.UrlEncode("N:icon_1;A:address_1") + "&icon_2=" + HttpUtility.UrlEncode(tDestinationIconTemplate) + "&obj_pos_2=" + HttpUtility.UrlEncode("N:icon_2;A:address_2");
					// Unencoded values used only to identify the row in error messages.
					tMapRequestVariables = "address_1=" + tStartAddressTemplate + "&address_2=" + tDestinationAddressTemplate;
					break;

				case "coordinates": // coordinates mode
					tMapRequestData = "&latitude_min=" + HttpUtility.UrlEncode(tLatitudeMinTemplate) + "&latitude_max=" + HttpUtility.UrlEncode(tLatitudeMaxTemplate) +
						"&longitude_min=" + HttpUtility.UrlEncode(tLongitudeMinTemplate) + "&longitude_max=" + HttpUtility.UrlEncode(tLongitudeMaxTemplate);
					// In coordinates mode the log text is the already encoded query fragment.
					tMapRequestVariables = tMapRequestData;
					break;

				case "manual": // manual definition mode
					break;
			}

			// finally add surplus parameters
            string[] tParameterList = tUrlParameters.Split('&');
            tUrlParameters = "";
            foreach (string tParameter in tParameterList)
            {
                // Skips empty pieces from leading, trailing or doubled '&'.
                if (tParameter.Length == 0) { continue; }
                string[] tParameterValue = tParameter.Split('=');
                tUrlParameters += "&" + tParameterValue[0];
                if (tParameterValue.Length > 1) { tUrlParameters += "=" + HttpUtility.UrlEncode(tParameterValue[1]); }
            }
            tMapRequestData += tUrlParameters;

            // start a thread to create map image
            string[] tThreadParameter = new string[4];
            tThreadParameter[0] = tMapRequestData;
            tThreadParameter[1] = tMapFileName;
            tThreadParameter[2] = tDefaultImageOnError;
            tThreadParameter[3] = tMapRequestVariables;
			// CreateMapThread is an instance method, so a new instance is created only to bind the
			// delegate; the method works on static fields.
			MainClass tMainClass = new MainClass();
			ParameterizedThreadStart tParameterizedThreadStart = new ParameterizedThreadStart(tMainClass.CreateMapThread);
			Thread tThread = new Thread(tParameterizedThreadStart);
			// Recorded before Start so Main's join loop includes every thread it has launched.
			m_tMapRequestThreadList.Add(tThread);
            tThread.Start(tThreadParameter);
        }

        /// <summary>
        /// Fetches a one-time key from the map server and derives the token. The token is the hex
        /// MD5 of the hex MD5 of the password followed by the key. It returns 0 on success and 1 on
        /// any failure, and logs the failure. It is called from map threads under m_tTokenLock.
        /// </summary>
        private static int CreateAuthorizationKey()
        {
            // receive key code from server
            string tRequestString = m_tMellazoMapsDomainTemplate + "?get_auth_key=true";
            HttpWebRequest tHttpWebRequest = (HttpWebRequest)HttpWebRequest.Create(tRequestString);
            MD5CryptoServiceProvider tMD5CryptoServiceProvider = new MD5CryptoServiceProvider();
            try
            {
                HttpWebResponse tHttpWebResponse = (HttpWebResponse)tHttpWebRequest.GetResponse();
                StreamReader tStreamReader = new StreamReader(tHttpWebResponse.GetResponseStream());
                m_tKey = tStreamReader.ReadToEnd();
                tStreamReader.Close();
                tHttpWebResponse.Close();
                // The key is expected to be exactly 32 characters. Anything else, such as an HTML
                // error page from a wrong domain, counts as failure and leaves the creation time
                // unchanged, so the next request tries again.
                if (m_tKey.Length != 32) { lock (m_tErrorStreamWriter) { m_tErrorStreamWriter.WriteLine("Authorization failed: cannot obtain key from server! Please check mellazoMaps domain name in template file."); } return 1; }

                // create md5 hash of password
                byte[] tPassword = Encoding.ASCII.GetBytes(m_tPassword);
                byte[] tKeyHash = tMD5CryptoServiceProvider.ComputeHash(tPassword);
                string tTempKeyHash = "";
                for (int k = 0; k < tKeyHash.Length; k++)
                {
                    // Lowercase hex of the 16-byte hash, giving 32 characters.
                    tTempKeyHash = tTempKeyHash + tKeyHash[k].ToString("x2");
                }

                // concatenate md5 password hash with key code
                m_tToken = tTempKeyHash + m_tKey;

                // create md5 hash of concatenation
                tKeyHash = Encoding.ASCII.GetBytes(m_tToken);
                tKeyHash = tMD5CryptoServiceProvider.ComputeHash(tKeyHash);
                m_tToken = "";
                for (int k = 0; k < tKeyHash.Length; k++)
                {
                    m_tToken = m_tToken + tKeyHash[k].ToString("x2");
                }
            }
            catch (WebException tWebException)
            {
                lock (m_tErrorStreamWriter) { m_tErrorStreamWriter.WriteLine("Authorization failed ({0})!", tWebException.Message); }
                return 1;
            }
            catch (Exception tException)
            {
                lock (m_tErrorStreamWriter) { m_tErrorStreamWriter.WriteLine("Authorization failed ({0})!", tException.Message); }
                return 1;
            }

			// Set only on success. Until then every map request sees an expired token and tries
			// again.
			m_tLastTokenCreationDateTime = DateTime.Now;
            return 0;
        }

        /// <summary>
        /// Validates arguments and template, opens the semaphore, pairs each input data row with
        /// the next line of the output file, waits for all map threads and removes the log if it
        /// stayed empty. It returns 1 on setup or header errors and 0 otherwise, even when
        /// individual maps failed and only got logged.
        /// </summary>
        public static int Main(string[] args)
        {
			string tErrorString = ReadArguments(args);
            if (tErrorString.Length > 0)
            {
                // The error file name may be missing or invalid here, so argument errors go to a
                // fixed "errors.txt" in the working directory.
                File.WriteAllText("errors.txt", tErrorString);
                return 1;
            }
			// Opened before the template is read so template errors are written to the requested
			// error file.
			m_tErrorStreamWriter = new StreamWriter(m_tErrorFileName);

			tErrorString = ReadTemplate();
			if (tErrorString.Length > 0) { m_tErrorStreamWriter.Write(tErrorString); m_tErrorStreamWriter.Close(); return 1; }

			// Releasing slots only after the template is read means the fast-request setting is
			// known before any thread can take a slot.
			m_tMapRequestSemaphore.Release(m_bFastMapRequestTemplate ? m_iMaxConcurrentMapRequests : 1);

            // read input data file
            StreamReader tInputStreamReader = new StreamReader(m_tInputFileName);

            // open output file for reading name
            StreamReader tOutputStreamReader = new StreamReader(m_tOutputFileName);

            // Empty until the first line is read, so that first line is always taken as the
            // header.
            string[] tHeaderFields = new string[0];
            while (!tInputStreamReader.EndOfStream)
            {
                string tDataLine = tInputStreamReader.ReadLine();
                // Columns are tab-separated. An empty line yields one empty field, which fails the
                // field-count check below.
                string[] tInputFields = tDataLine.Split('\t');
                if (tHeaderFields.Length == 0)  // read header with field names
                {
                    tHeaderFields = tInputFields;
                    m_tFieldTranslationList = new int[m_tTemplateFields.Length];  // find out how template fields match to file fields
                    for (int tTemplateFieldIndex = 0; tTemplateFieldIndex < m_tTemplateFields.Length; tTemplateFieldIndex++)
                    {
                        m_tFieldTranslationList[tTemplateFieldIndex] = -1;
                        for (int tInputFieldIndex = 0; tInputFieldIndex < tInputFields.Length; tInputFieldIndex++)
                        {
                            // Names must match exactly and case-sensitively. The first column with
                            // a matching name wins.
                            if (m_tTemplateFields[tTemplateFieldIndex] == tInputFields[tInputFieldIndex]) { m_tFieldTranslationList[tTemplateFieldIndex] = tInputFieldIndex; break; }
                        }
                    }
                    for (int tFieldTranslationIndex = 0; tFieldTranslationIndex < m_tFieldTranslationList.Length; tFieldTranslationIndex++)
                    {
                        // Any template field without a matching input column stops the whole run
                        // before any map is requested.
                        if (m_tFieldTranslationList[tFieldTranslationIndex] == -1) { m_tErrorStreamWriter.WriteLine("Error: field names in template file and input data file mismatch!\n"); m_tErrorStreamWriter.Close(); tInputStreamReader.Close(); tOutputStreamReader.Close(); return 1; }
                    }
                }
                else
                {
                    // One output line is read for every data row, including rows rejected below,
                    // so target names stay aligned with rows by position.
                    string tMapFileName = tOutputStreamReader.ReadLine();
                    if (tInputFields.Length != tHeaderFields.Length)
                    {
                        // A row with a different number of columns from the header is logged and
                        // skipped; no thread is started for it.
                        lock (m_tErrorStreamWriter) { m_tErrorStreamWriter.WriteLine("Error creating '{0}': number of input fields mismatch!", Path.GetFileName(tMapFileName)); }
                    }
                    else
                    {
                        ProcessInputData(tInputFields, tMapFileName);
                    }
                }
            }

            // Both readers can be closed now because each thread received all the data it needs in
            // its parameter array.
            tInputStreamReader.Close();
            tOutputStreamReader.Close();

            // wait for all map requests
            foreach (Thread tThread in m_tMapRequestThreadList)
            {
                // Must finish before the log is closed below, because threads still write errors
                // to it.
                tThread.Join();
            }

			// close log
			m_tErrorStreamWriter.Close();

            // delete empty log file
            FileInfo tFileInfo = new FileInfo(m_tErrorFileName);
            // An empty log means no errors were reported, so the file is removed and its absence
            // signals success.
            if (tFileInfo.Length == 0) { File.Delete(m_tErrorFileName); }

			return 0;
        }
    }
}
