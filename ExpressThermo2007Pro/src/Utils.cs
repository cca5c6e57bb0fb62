/*
 * Fetches an XML reply over HTTP GET for an update check, and computes the average, maximum,
 * minimum and standard deviation of a logged series. The series is held as parallel arrays of
 * values and timestamps, and each statistic uses only entries inside an inclusive time window.
 * CheckUpdates depends on PostXMLTransaction returning null when anything fails. GetStdDev takes
 * the mean as input, so GetAverage must run first over the same window.
 */
using System;
using System.IO;
using System.Drawing.Imaging;
using System.Windows.Forms;

using System.Net;
using System.Xml;


namespace ExpressThermo2007Pro
{
    public class Utils
    {
        // -------------------------------------------------------
        // Function Name: PostXMLTransaction
        // Description	: Requests a xml document from a internet adress
        // Arguments	: string - Where to get the data from
        //                XmlDocument - not used
        // Return value	: XmlDocument - Xml Reply
        // -------------------------------------------------------
        public static XmlDocument PostXMLTransaction(string strURL, XmlDocument objXMLDoc)
        {
            XmlDocument objXMLDocReply = null;
            HttpWebRequest objRequest = null;
            HttpWebResponse objResponse = null;
            Stream objStream = null;
            objRequest = (HttpWebRequest)WebRequest.Create(strURL);
            try
            {
                // A plain GET is sent, so the request carries no XML body.
                objRequest.Method = "GET";
                objResponse = (HttpWebResponse)objRequest.GetResponse();
                // Only a 200 reply is parsed; any other status leaves the result null.
                if (objResponse.StatusCode == HttpStatusCode.OK)
                {
                    objStream = objResponse.GetResponseStream();
                    XmlTextReader objXMLReader;
                    objXMLReader = new XmlTextReader(objStream);
                    // A null resolver stops the parser from fetching external resources that the
                    // reply refers to.
                    objXMLReader.XmlResolver = null;
                    XmlDocument objTempXMLDocReply = new XmlDocument();
                    objTempXMLDocReply.Load(objXMLReader);
                    objXMLDocReply = objTempXMLDocReply;
                    objXMLReader.Close();
                }
                objResponse.Close();
            }
            catch (Exception)
            {
            }
            finally
            {
                if (objResponse != null)
                    objResponse.Close();
                objStream = null;
                objResponse = null;
                objRequest = null;
            }
            // Any exception in the try block is swallowed, so callers get null both for a non-200
            // reply and for a network or parse failure.
            return objXMLDocReply;
        }

        public static void CheckUpdates(ref string buildVersion, ref string updatefileURL)
        {
            XmlDocument objXML = new XmlDocument();
            string strXML = Properties.Settings.Default.UpdateCheckURL;
            XmlDocument objXMLReply = PostXMLTransaction(strXML, objXML);
            // When the fetch fails, both ref arguments keep the values the caller passed in.
            if (objXMLReply != null)
            {
                // Only the first UpdateInfo element is read, and it must contain UpdateVersion and
                // UpdateURL children.
                XmlNodeList xnlUpdateInfo = objXMLReply.GetElementsByTagName("UpdateInfo");
                buildVersion = xnlUpdateInfo[0]["UpdateVersion"].InnerText; ;
                updatefileURL = xnlUpdateInfo[0]["UpdateURL"].InnerText;
            }
        }

        public static double GetAverage(double[] log_datatable, int loggedSamples, DateTime[] logTimeTable, DateTime analyseFrom, DateTime analyseTo)
        {
            double averageValue = 0;
            int samples = 0;

            for (int i = 0; i < logTimeTable.Length; i++)
            {
                // Both ends of the window are inclusive. Entries are added only while the running
                // count has not passed loggedSamples.
                if (logTimeTable[i] >= analyseFrom && logTimeTable[i] <= analyseTo && loggedSamples >= samples)
                {
                    averageValue += log_datatable[i];
                    samples++;
                }
            }

            // If no timestamp falls in the window, this is 0/0 and the result is NaN.
            return (averageValue / samples);
        }

        /// <summary>
        /// The caller seeds valueMax. If the seed is higher than every value in the window,
        /// valueMax and valueMaxTime stay unchanged.
        /// </summary>
        public static void GetMax(ref double valueMax, ref DateTime valueMaxTime, double[] log_datatable,
                    DateTime[] logTimeTable, DateTime analyseFrom, DateTime analyseTo)
        {
            for (int i = 0; i < logTimeTable.Length; i++)
            {
                if (logTimeTable[i] >= analyseFrom && logTimeTable[i] <= analyseTo)
                {
                    // Because the test uses >=, ties go to the later entry. For values 5 at t1 and
                    // 5 at t2, the time reported is t2.
                    if (log_datatable[i] >= valueMax)
                    {
                        valueMax = log_datatable[i];
                        valueMaxTime = logTimeTable[i];
                    }
                }
            }
        }

        public static void GetMin(ref double valueMin, ref DateTime valueMinTime, double[] log_datatable,
            DateTime[] logTimeTable, DateTime analyseFrom, DateTime analyseTo)
        {
            for (int i = 0; i < logTimeTable.Length; i++)
            {
                if (logTimeTable[i] >= analyseFrom && logTimeTable[i] <= analyseTo)
                {
                    // Using <= mirrors GetMax, so the last equal minimum in array order wins.
                    if (log_datatable[i] <= valueMin)
                    {
                        valueMin = log_datatable[i];
                        valueMinTime = logTimeTable[i];
                    }
                }
            }
        }


        public static void GetStdDev(double[] log_datatable, double average, ref double stdDevValue, int samplesLogged,
            DateTime[] logTimeTable, DateTime analyseFrom, DateTime analyseTo)
        {
            double total = 0;
            int samples = 0;
            
            // The loop runs to samplesLogged, not to the array length, so only that many leading
            // entries are scanned.
            for (int i = 0; i < samplesLogged; i++)
            {
                if (logTimeTable[i] >= analyseFrom && logTimeTable[i] <= analyseTo)
                {
                    total += Math.Pow(log_datatable[i] - average, 2);
                    samples++;
                }
            }
            
            // This is the sample deviation (dividing by n−1). For values 1 and 3 with mean 2,
            // total is 2, so the result is √(2/1) ≈ 1.414. With a single sample the division is
            // 0/0 and gives NaN.
            stdDevValue = Math.Sqrt(total / (samples - 1));

            // Ver se stdDev é igual a NaN (not a number)
            try
            {
                // Double.Equals treats NaN as equal to NaN, so this check catches the NaN from
                // zero or one sample and turns it into 0.
                if (stdDevValue.Equals(Double.NaN))
                {
                    stdDevValue = 0;
                }
            }
            catch
            {
                stdDevValue = 0;
            }
        }
    }
}
