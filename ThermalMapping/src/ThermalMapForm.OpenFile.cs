/*
 * Loads a signed thermal-map setup file into the form and rebuilds the map, chart and navigation
 * state from it. OpenFileHandler asks for a file and passes the open stream to OpenFile, which
 * checks the XML signature against an RSA key, strips the signature and reads the rest into
 * setupDataSet. OpenFileHandler then takes the grid size from the first setup row and rebuilds one
 * logger object per log row. It stores each logger's array index in layoutMap by position and
 * finds the earliest and latest sample times, which bound the time picker moved by the step
 * control. The array helpers at the end return new arrays built through an ArrayList.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using System.IO;
using System.Resources;
using ZedGraph;
using OWEcloAPI = USBEclo.OWEcloAPI;
using USBEclo.OWEcloAPI;

namespace ThermalMapping
{
    public partial class ThermalMapForm : Crownwood.DotNetMagic.Forms.DotNetMagicForm
    {
        /// <summary>
        /// Works in two guarded stages, opening and verifying the file, then interpreting its data.
        /// A failure in either stage disables navigation, shows a message and returns before the
        /// later steps run. On success the grid sizes, logger arrays, layoutMap, time bounds and
        /// navigation controls all match the loaded file.
        /// </summary>
        private void OpenFileHandler()
        {
            openSetupFileDialog.Filter = Resources.TMapStrings.SetupFileDialogFilter;
            openSetupFileDialog.Title = Resources.TMapStrings.OpenSetupFile;

            // The dialog is modal with this form as owner; cancelling returns at once and leaves
            // the current map as it was.
            DialogResult ds = openSetupFileDialog.ShowDialog(this);

            if (ds != DialogResult.OK)
            {
                return;
            }

            this.Cursor = Cursors.WaitCursor;

            dataFilePath = openSetupFileDialog.FileName;

            // The stream is opened inside the try, so an error here is caught by the handler
            // below; the finally block closes it whenever it was opened.
            fileToRead = null;
            
            //
            // Checking is file name is valid
            //
            try
            {
                // FileShare.ReadWrite lets the file open even while another process has it open
                // for writing.
                fileToRead = File.Open(dataFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                int spos = dataFilePath.LastIndexOf("\\");
                // Keeps the text after the last backslash and drops its last four characters.
                // Example: C:\maps\Room.xml gives spos 7, start 8 and length 16 - 4 - 8 = 4, so
                // "Room". This assumes a four-character extension such as ".xml".
                fileName = dataFilePath.Substring(spos + 1, dataFilePath.Length - 4 - (spos + 1)); //dont take the .xml at the end
                // OpenFile throws on any signature or parse problem, which lands in the catch
                // below; setupDataSet is replaced only after verification passes.
                OpenFile(fileToRead);

            }
            catch (Exception ex)
            {
                //
                // a problem with the filename
                //
                DisableNavigationControls();
                this.Cursor = Cursors.Default;

                // The resource string is a format string whose placeholder takes the file name.
                string s = string.Format(Resources.TMapStrings.failedOpenningFile, fileName);
                MessageBox.Show(this, s + Environment.NewLine + ex.Message, "Dorvatec ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                

                return;
            }
            finally
            {
                // The finally block runs both on success and after the catch returns, so the
                // cursor is reset and the stream closed in every case.
                this.Cursor = Cursors.Default;

                if (fileToRead != null)
                {
                    fileToRead.Close();
                }


            }
            // These handlers are detached while cleanForm and the loading code below assign their
            // controls, so those assignments do not run them; they are attached again once the
            // fields are filled.
            this.processByTextBox.TextChanged -= new EventHandler(processByTextBox_TextChanged);
            this.processNotesTextBox.TextChanged -= new EventHandler(processNotesTextBox_TextChanged);
            this.resolutionNumericUpDown.ValueChanged -= new EventHandler(resolutionNumericUpDown_ValueChanged);
            cleanForm();

            // The family comes from a substring of the model name: a name containing "1923" gives
            // Hygrochron, and any other name gives Thermochron.
            if (setupDataSet.SetupTable[0].ModelName.Contains("1923"))
            {
                familyName = "Hygrochron";
            }
            else
            {
                familyName = "Thermochron";
            }

            // Grid size comes from the first SetupTable row: X counts vertical planes, Y counts
            // layers and Z counts depth planes; the three increments are the spacings along those
            // axes.
            nVerticalX = setupDataSet.SetupTable[0].VerticalCount;

            nLayerY = setupDataSet.SetupTable[0].LayerCount;

            nDepthZ = setupDataSet.SetupTable[0].DepthCount;

            dIncrementX = setupDataSet.SetupTable[0].VerticalDistance;

            dIncrementY = setupDataSet.SetupTable[0].LayerDistance;

            dIncrementZ = setupDataSet.SetupTable[0].DepthDistance;

            // One ShowLayer per layer, each with one item slot per position in that layer, which
            // is vertical count times depth count.
            showLayerArray = new ShowLayer[nLayerY];
            for (int i = 0; i < nLayerY; i++)
            {
                showLayerArray[i].showLayer = true;
                showLayerArray[i].showLayerItemStruct = new ShowLayerItem[nVerticalX * nDepthZ];
            }

            // The expected number of loggers, checked after loading against the number actually
            // built. Example: 3 vertical × 4 depth × 2 layers = 24.
            iButtonCount = nVerticalX * nDepthZ * nLayerY;

            // layoutMap is indexed [vertical, layer, depth] and gives the index of that position's
            // logger in whichever logger array is filled; -1 marks a position with no logger. Each
            // axis has a fixed size of 100.
            layoutMap = new int[100, 100, 100];//just allocating memory -> it will be reinitialized after
            for (int i = 0; i < 99; i++)
            {
                for (int j = 0; j < 99; j++)
                {
                    for (int k = 0; k < 99; k++)
                    {
                        layoutMap[i, j, k] = -1;
                    }
                }
            }



            //
            // if DS1921, limit the resolution to 1km (wide) and 1m (high) = 1x1
            //
            if (setupDataSet.SetupTable[0].ModelName.Contains("1921"))
            {
                // Maximum is set before Value because NumericUpDown rejects a Value above its
                // Maximum. Setting it first lets the default of 2 fit even when the previous file
                // had capped the maximum at 1.
                resolutionNumericUpDown.Maximum = 1;
                resolutionNumericUpDown.Value = 1;
            }
            else
            {
                resolutionNumericUpDown.Maximum = 4;
                resolutionNumericUpDown.Value = 2;
            }

            // These sentinels are replaced by the first logger that holds data. If no row holds
            // data they are never replaced, and the later firstTimeRun check throws.
            firstTimeStamp = DateTime.MinValue; // first time stamp in the setup file
            lastTimeStamp = DateTime.MaxValue; // last time stamp in the setup file

            this.Cursor = Cursors.WaitCursor;

            try
            {
               
                // Only one of the two arrays is filled for a given file, chosen by model name.
                // Later code picks its branch by testing _ThermochronArray for null.
                _ThermochronArray = null;
                _ThermoHygrochronArray = null;

                bool firstTimeRun = true;
                bool licenceFileLocationExists = false;
                bool licenceFileLocationProExists = false;
                string licFilepath = "";

                // Looks for the licence file in two folders under the common application data
                // folder, and the professional location wins when both exist. If neither exists
                // the method shows an error and returns before any logger is built.
                licenceFileLocationExists = File.Exists(System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Eclo\ExpressThermo2007\ExpressThermo2007.lic");
                licenceFileLocationProExists = File.Exists(System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Eclo\ExpressThermo Professional\ExpressThermo2007.lic");


                if (licenceFileLocationProExists)
                {
                    licFilepath = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Eclo\ExpressThermo Professional\ExpressThermo2007.lic";
                }
                else if (licenceFileLocationExists)
                {
                    licFilepath = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Eclo\ExpressThermo2007\ExpressThermo2007.lic";
                }
                else
                {
                    MessageBox.Show(this, "Fatal error with licence file.\nCode 1445A55.", "Dorvatec ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    return;
                }

                // Each LogDataTable row is one grid position, and rows are handled in table order,
                // which sets the array order. A row without data still adds a blank logger, so the
                // array length can match the grid count and every position gets an index.
                foreach (ThermalMapDataSet.LogDataTableRow row in setupDataSet.LogDataTable.Rows)
                {
                    if (row.NoData == false)
                    {
                        if (setupDataSet.SetupTable[0].ModelName.Contains("1921"))
                        {
                            // Each logger object is built with the licence path found above and
                            // rebuilt from the raw memory stored in the row, not read from a
                            // device.
                            iButtonDS1921 LoggedThermochrone = new iButtonDS1921(licFilepath, "52270F8D-5FD1-48CF-A9D5-C3F49E8C33C0"); 

                            LoggedThermochrone.SerialNumberAsString = row.SN;
                            // Temperature units follow the Celsius option and are set before the
                            // stored data is interpreted.
                            if (Properties.Settings.Default.optionsCelsius == true)
                            {
                                LoggedThermochrone.MissionParameters.temperatureUnits = OWEcloAPI.OWEclo.TemperatureUnits.CELSIUS;
                            }
                            else
                            {
                                LoggedThermochrone.MissionParameters.temperatureUnits = OWEcloAPI.OWEclo.TemperatureUnits.FAHRENHEIT;
                            }
                            LoggedThermochrone.RegistersMemoryRaw = row.RegistersMemoryRaw;
                            LoggedThermochrone.LogRaw = row.LogRaw;

                            // The status registers are interpreted into MissionParameters before
                            // InterpretLog decodes LogRaw; the sample times and rate read below
                            // come from MissionParameters after both calls.
                            LoggedThermochrone.InterpretDS1921Status(LoggedThermochrone.RegistersMemoryRaw, LoggedThermochrone.MissionParameters);
                            LoggedThermochrone.InterpretLog();

                            // Appending returns a new array, so this logger's index is Length - 1,
                            // and that index is recorded at the row's grid position.
                            _ThermochronArray = AddThermochronToArray(LoggedThermochrone, _ThermochronArray);

                            layoutMap[row.VerticalPlane, row.Layer, row.DepthPlane] = _ThermochronArray.Length - 1;


                            // Newly added variables in setup
                            if (firstTimeRun == true)
                            {
                                // The first logger with data sets both bounds, and each later one
                                // widens them to the earliest first sample and the latest last
                                // sample. Example: 08:00–12:00 and 07:30–11:00 give 07:30–12:00.
                                firstTimeStamp = LoggedThermochrone.MissionParameters.firstSampleTime;
                                lastTimeStamp = LoggedThermochrone.MissionParameters.lastSampleTime;

                                firstTimeRun = false;
                            }

                            if (firstTimeStamp > LoggedThermochrone.MissionParameters.firstSampleTime)
                            {
                                firstTimeStamp = LoggedThermochrone.MissionParameters.firstSampleTime;
                            }

                            if (lastTimeStamp < LoggedThermochrone.MissionParameters.lastSampleTime)
                            {
                                lastTimeStamp = LoggedThermochrone.MissionParameters.lastSampleTime;
                            }

                            // sampleRate is overwritten by each logger with data, so the value
                            // from the last one processed remains; this family always clears
                            // highSpeedSample.
                            sampleRate = LoggedThermochrone.MissionParameters.sampleRate;

                            highSpeedSample = false;
                        }
                        else
                        {

                            iButtonDS1922_3 LoggedThermoHygrochrone = new iButtonDS1922_3(licFilepath, "52270F8D-5FD1-48CF-A9D5-C3F49E8C33C0"); 

                            // The model name is matched exactly here; a name matching none of the
                            // four leaves iButtonFamily at whatever the constructor set.
                            if (setupDataSet.SetupTable[0].ModelName == "DS1922E")
                                LoggedThermoHygrochrone.MissionParameters.iButtonFamily = OWEcloAPI.OWEclo.iButtonFamily.OneWire_1922E;
                            else if (setupDataSet.SetupTable[0].ModelName == "DS1922L")
                                LoggedThermoHygrochrone.MissionParameters.iButtonFamily = OWEcloAPI.OWEclo.iButtonFamily.OneWire_1922L;
                            else if (setupDataSet.SetupTable[0].ModelName == "DS1922T")
                                LoggedThermoHygrochrone.MissionParameters.iButtonFamily = OWEcloAPI.OWEclo.iButtonFamily.OneWire_1922T;
                            else if (setupDataSet.SetupTable[0].ModelName == "DS1923")
                                LoggedThermoHygrochrone.MissionParameters.iButtonFamily = OWEcloAPI.OWEclo.iButtonFamily.OneWire_1923;

                            if (Properties.Settings.Default.optionsCelsius == true)
                            {
                                LoggedThermoHygrochrone.MissionParameters.temperatureUnits = OWEcloAPI.OWEclo.TemperatureUnits.CELSIUS;
                            }
                            else
                            {
                                LoggedThermoHygrochrone.MissionParameters.temperatureUnits = OWEcloAPI.OWEclo.TemperatureUnits.FAHRENHEIT;
                            }
                            LoggedThermoHygrochrone.RegistersMemoryRaw = row.RegistersMemoryRaw;
                            LoggedThermoHygrochrone.LogRaw = row.LogRaw;
                            LoggedThermoHygrochrone.CalibrationMemoryRaw = row.CalibrationRaw;
                            LoggedThermoHygrochrone.SerialNumberAsString = row.SN;



                            // Builds a 96-byte status buffer: bytes 0–63 come from register memory
                            // and bytes 64–95 from the first 32 calibration bytes. Shorter raw
                            // arrays throw IndexOutOfRangeException, which the catch below
                            // reports.
                            byte[] _data = new byte[96];
                            for (int j = 0; j < 64; j++)
                            {
                                _data[j] = row.RegistersMemoryRaw[j];
                            }
                            for (int j = 64; j < 96; j++)
                            {
                                _data[j] = row.CalibrationRaw[j - 64];
                            }
                            LoggedThermoHygrochrone.InterpretDS1922_3Status(_data, LoggedThermoHygrochrone.MissionParameters);
                            LoggedThermoHygrochrone.InterpretLog();

                            _ThermoHygrochronArray = AddThermoHygrochronToArray(LoggedThermoHygrochrone, _ThermoHygrochronArray);

                            layoutMap[row.VerticalPlane, row.Layer, row.DepthPlane] = _ThermoHygrochronArray.Length - 1;


                            if (firstTimeRun == true)
                            {
                                firstTimeStamp = LoggedThermoHygrochrone.MissionParameters.firstSampleTime;
                                lastTimeStamp = LoggedThermoHygrochrone.MissionParameters.lastSampleTime;

                                firstTimeRun = false;
                            }

                            if (firstTimeStamp > LoggedThermoHygrochrone.MissionParameters.firstSampleTime)
                            {
                                firstTimeStamp = LoggedThermoHygrochrone.MissionParameters.firstSampleTime;
                            }

                            if (lastTimeStamp < LoggedThermoHygrochrone.MissionParameters.lastSampleTime)
                            {
                                lastTimeStamp = LoggedThermoHygrochrone.MissionParameters.lastSampleTime;
                            }

                            sampleRate = LoggedThermoHygrochrone.MissionParameters.sampleRate;
                            // Unlike the other family, the high-speed flag comes from the
                            // interpreted mission, and like sampleRate the last logger processed
                            // decides it.
                            highSpeedSample = LoggedThermoHygrochrone.MissionParameters.highSpeedSample;
                        }

                    }
                    else //empety position
                    {
                        // Blank loggers get no serial number or raw data and only fill the slot.
                        // The mission-parameter search below skips loggers whose first serial byte
                        // is zero.
                        if (setupDataSet.SetupTable[0].ModelName.Contains("1921"))
                        {
                            iButtonDS1921 blankiButtonDS1921 = new iButtonDS1921(licFilepath, "52270F8D-5FD1-48CF-A9D5-C3F49E8C33C0"); 
                            _ThermochronArray = AddThermochronToArray(blankiButtonDS1921, _ThermochronArray);
                            layoutMap[row.VerticalPlane, row.Layer, row.DepthPlane] = _ThermochronArray.Length - 1;
                            highSpeedSample = false;
                        }
                        else
                        {
                            iButtonDS1922_3 blankiButtonDS1922_3 = new iButtonDS1922_3(licFilepath, "52270F8D-5FD1-48CF-A9D5-C3F49E8C33C0");
                            _ThermoHygrochronArray = AddThermoHygrochronToArray(blankiButtonDS1922_3, _ThermoHygrochronArray);
                            layoutMap[row.VerticalPlane, row.Layer, row.DepthPlane] = _ThermoHygrochronArray.Length - 1;
                        }
                    }
                }

                // pick a line color for each logger
                if (_ThermochronArray != null)
                {
                    // Each logger gets a color drawn at random from the template array, so colors
                    // can repeat and change each time a file is opened.
                    Random colorRandom = new Random();
                    temperatureLineColor = new Color[_ThermochronArray.Length];
                    for (int i = 0; i < _ThermochronArray.Length; i++)
                    {
                        temperatureLineColor[i] = temperatureLineColorTemplate[colorRandom.Next(temperatureLineColorTemplate.Length - 1)];
                    }
                }
                else
                {
                    // The 1922/1923 branch also picks a humidity color for each logger, with the
                    // same random draw from its own template.
                    Random colorRandom = new Random();
                    temperatureLineColor = new Color[_ThermoHygrochronArray.Length];
                    humidityLineColor = new Color[_ThermoHygrochronArray.Length];
                    for (int i = 0; i < _ThermoHygrochronArray.Length; i++)
                    {
                        temperatureLineColor[i] = temperatureLineColorTemplate[colorRandom.Next(temperatureLineColorTemplate.Length - 1)];
                        humidityLineColor[i] = humidityLineColorTemplate[colorRandom.Next(humidityLineColorTemplate.Length - 1)];
                    }
                }

                // Called only after the logger arrays and line colors exist.
                graphContextMenuStripHandler();
                updateGraph(logGraphControl.GraphPane);

                layerCountTextBox.Text = setupDataSet.SetupTable[0].LayerCount.ToString();
                layerDistanceTextBox.Text = setupDataSet.SetupTable[0].LayerDistance.ToString();
                verticalPlaneCountTextBox.Text = setupDataSet.SetupTable[0].VerticalCount.ToString();
                verticalPlaneDistanceTextBox.Text = setupDataSet.SetupTable[0].VerticalDistance.ToString();
                depthPlaneCountTextBox.Text = setupDataSet.SetupTable[0].DepthCount.ToString();
                depthPlaneDistanceTextBox.Text = setupDataSet.SetupTable[0].DepthDistance.ToString();
                distanceUnitsTextBox.Text = setupDataSet.SetupTable[0].DistanceUnits.ToString();

                layoutShowTempRadioButton.Checked = true;

                // Humidity options and gradient limits are enabled only when the model name
                // contains "1923".
                if (setupDataSet.SetupTable[0].ModelName.Contains("1923"))
                {
                    logOptionSelectionGroupBox.Enabled = true;
                    gradientMaxHumidityEnable.Enabled = true;
                    gradientMinHumidityEnable.Enabled = true;
                    gradientMaxHumidity.Enabled = true;
                    gradientMinHumidity.Enabled = true;
                    gradientMaxHumidityUnitLabel.Enabled = true;
                    gradientMinHumidityUnitLabel.Enabled = true;
                }
                else
                {
                    logOptionSelectionGroupBox.Enabled = false;
                    gradientMaxHumidityEnable.Enabled = false;
                    gradientMinHumidityEnable.Enabled = false;
                    gradientMaxHumidity.Enabled = false;
                    gradientMinHumidity.Enabled = false;
                    gradientMaxHumidityUnitLabel.Enabled = false;
                    gradientMinHumidityUnitLabel.Enabled = false;
                }

                // mission parameters of a logger that holds data
                MissionStatus missionStatus = new MissionStatus();
                // Picks one logger that holds data to fill the mission panel, skipping slots whose
                // first serial byte is zero. The DS1921 loop stops at the first match, while the
                // other loop keeps going, so its last match wins. With no match the default
                // MissionStatus remains.
                if (_ThermochronArray != null)
                {
                    foreach (iButtonDS1921 thermochron in _ThermochronArray)
                    {
                        if (thermochron.SerialNumber[0] != 0)
                        {
                            missionStatus = thermochron.MissionParameters;
                            break;
                        }
                    }
                }
                else
                {
                    foreach (iButtonDS1922_3 thermoHygrochron in _ThermoHygrochronArray)
                    {
                        if (thermoHygrochron.SerialNumber[0] != 0)
                        {
                            missionStatus = thermoHygrochron.MissionParameters;
                        }
                    }
                }

                parameterModelTextBox.Text = missionStatus.iButtonFamily.ToString();
                // High-speed rates are shown in seconds; otherwise sampleRate is divided by 60 and
                // shown in minutes. Example: 600 becomes 10 minutes.
                if (missionStatus.highSpeedSample)
                {
                    parameterSampeRateTextBox.Text = missionStatus.sampleRate.ToString() + " " + Resources.TMapStrings.second;
                }
                else
                {
                    parameterSampeRateTextBox.Text = (missionStatus.sampleRate / 60).ToString() + " " + Resources.TMapStrings.minute;
                }
                parameterFirstSampleDateTextBox.Text = firstTimeStamp.ToShortDateString() + " " + firstTimeStamp.ToShortTimeString();
                parameterLastSampleDateTextBox.Text = lastTimeStamp.ToShortDateString() + " " + lastTimeStamp.ToShortTimeString();
                parameterLogTemperatureCheckBox.Checked = missionStatus.temperatureLogEnable;
                parameterLogRelativeHumidityCheckBox.Checked = missionStatus.humidityLogEnable;
                parameterTempHighResolutionCheckBox.Checked = missionStatus.temperatureHighResLog;
                parameterHumHighResolutionCheckBox.Checked = missionStatus.humidityHighResLog;

                setupByNameTextBox.Text = setupDataSet.SetupTable[0].SetupBy;
                setupNotesTextBox.Text = setupDataSet.SetupTable[0].SetupNotes;

                processByTextBox.Text = setupDataSet.SetupTable[0].ProcessedBy;
                // The file stores "(Empty)" for an unset field, and it is shown here as a blank
                // box.
                if (processByTextBox.Text.Equals("(Empty)"))
                {
                    processByTextBox.Text = "";
                }
                processNotesTextBox.Text = setupDataSet.SetupTable[0].ProcessNotes1;
                if (processNotesTextBox.Text.Equals("(Empty)"))
                {
                    processNotesTextBox.Text = "";
                }

                // Attached again only after every text and value above has been assigned, so user
                // edits from now on run the handlers.
                this.processByTextBox.TextChanged += new EventHandler(processByTextBox_TextChanged);
                this.processNotesTextBox.TextChanged += new EventHandler(processNotesTextBox_TextChanged);
                this.resolutionNumericUpDown.ValueChanged += new EventHandler(resolutionNumericUpDown_ValueChanged);

                // The number of loggers built must equal vertical × layer × depth, and at least
                // one row must have held data. Otherwise the exception goes to the catch below,
                // which reports it and returns.
                if (setupDataSet.SetupTable[0].ModelName.Contains("1921"))
                {
                    if (iButtonCount != _ThermochronArray.Length)
                    {
                        throw new Exception("wrong number of iButton downloaded.");
                    }
                }
                else if (iButtonCount != _ThermoHygrochronArray.Length)
                {
                    throw new Exception("wrong number of iButton downloaded.");
                }

                if (firstTimeRun == true)
                {
                    throw new Exception("no iButton data in setup file.");
                }

            }
            catch (Exception ex)
            {
                DisableNavigationControls();
                this.Cursor = Cursors.Default;

                MessageBox.Show(this, Resources.TMapStrings.msgErrorInterpretingData + "\n" + ex.Message, "Dorvatec ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);


                return;
            }

            // Verical always starts at one
            verticalPlaneActive.Maximum = nVerticalX;
            // Plane selectors count from 1. Maximum is set before Value so the value of 1 is
            // always within range.
            verticalPlaneActive.Value = 1;

            // Depth always starts at one
            depthPlaneActive.Maximum = nDepthZ;
            depthPlaneActive.Value = 1;

            // Layer always starts at one
            layerActive.Maximum = nLayerY;
            layerActive.Value = 1;

            setupNameTextBox.Text = fileName;

            // Detached while the range and value are reset, so UpdateChart does not run for these
            // intermediate changes; it is attached again afterwards.
            this.currentTimeDateTimePicker.ValueChanged -= new EventHandler(currentTimeDateTimePicker_ValueChanged);

            // The range is first widened to the picker's full limits, so the new MinDate and
            // MaxDate can be set in either order. Without this, a new MinDate later than the old
            // MaxDate would be rejected.
            currentTimeDateTimePicker.MinDate = new DateTime(1753, 1, 1);//re init the mix and max of this picker for the next test
            currentTimeDateTimePicker.MaxDate = new DateTime(9998, 12, 31);

            currentTimeDateTimePicker.MinDate = firstTimeStamp;
            currentTimeDateTimePicker.MaxDate = lastTimeStamp;
            currentTimeDateTimePicker.Value = firstTimeStamp;

            this.currentTimeDateTimePicker.ValueChanged += new EventHandler(currentTimeDateTimePicker_ValueChanged);

            // The picker starts at firstTimeStamp, so only the forward and end buttons start
            // enabled.
            animateBackButton.Enabled = false; //at the start no need to go back
            animateBeginingButton.Enabled = false; //at the start no need to go at the begining
            animateEndButton.Enabled = true;
            animateForwardButton.Enabled = true;

            // The chart is built after the plane selectors and time picker hold their starting
            // values.
            SetupChart();
            UpdateChart();

            EnableNavigationControls();


            SetupChartSettings();

            this.Cursor = Cursors.Default;

        }

        /// <summary>
        /// Clears the scratchpad, the graph curves and the layout grid. Rows are removed from last
        /// to first so each RemoveAt index stays valid.
        /// </summary>
        private void cleanForm()
        {
            scratchpadTextBox.Text = "";
            this.logGraphControl.GraphPane.CurveList.Clear();
            this.logGraphControl.GraphPane.Border.IsVisible = false;
            int row_count = this.layoutDataGridView.Rows.Count;
            for (int i = row_count; i > 0; i--)
            {
                this.layoutDataGridView.Rows.RemoveAt(i - 1);
            }
            processByTextBox.Text = "";
            processNotesTextBox.Text = "";
        }

        /// <summary>
        /// Throws BadSignatureOrData unless all these hold: there is exactly one Signature element,
        /// the first Reference has the expected Id, there is at least one reference, every
        /// reference URI is empty, and the signature checks against the key. If they all hold, it
        /// removes the signature, writes the rest to a temporary file, reads that file into a new
        /// setupDataSet and deletes the file.
        /// </summary>
        private void OpenFile(Stream fileStream)
        {
            //
            // Opens file with XML digital signature and verifies signature.
            //

            // Create a new XML document.
            XmlDocument xmlDocument = new XmlDocument();

            // Do not resolve external entities.
            xmlDocument.XmlResolver = null;

            // Keep white space so the signature can be checked.
            xmlDocument.PreserveWhitespace = true;

            // Load the passed XML stream.
            xmlDocument.Load(fileStream);

            // Create a new SignedXml object and pass it
            // the XML document class.
            SignedXml signedXml = new SignedXml(xmlDocument);

            // Find Signature node

            XmlNodeList Signature_List = xmlDocument.GetElementsByTagName("Signature");

            // No Signature element anywhere in the document means the file is rejected.
            if (Signature_List.Count <= 0)
            {
                throw new Exception(Resources.TMapStrings.BadSignatureOrData);
            }

            // More than one Signature element is also rejected, so the single element loaded below
            // is the only one.
            if (Signature_List.Count >= 2)
            {
                throw new Exception(Resources.TMapStrings.BadSignatureOrData);
            }

            // Find Reference Id node

            XmlNodeList SignatureIdList = xmlDocument.GetElementsByTagName("Reference");

            // Reads the Id of the first Reference element in the document; if that attribute is
            // missing, the null access throws, which also rejects the file.
            if (SignatureIdList[0].Attributes["Id"].Value != "ExpressThermo Thermal Map File Signature v1")
            {
                throw new Exception(Resources.TMapStrings.BadSignatureOrData);
            }

            // read in public key blob
            RSACryptoServiceProvider Key = new RSACryptoServiceProvider();
            // The RSA key used for the check is imported from a CSP blob.
            Key.ImportCspBlob(Convert.FromBase64String(sk));

            //Load the Signature node.
            signedXml.LoadXml((XmlElement)Signature_List[0]);

            // The signature must cover the whole document.
            if (signedXml.SignedInfo.References.Count <= 0)
            {
                throw new Exception(Resources.TMapStrings.BadSignatureOrData);
            }

            // In XML-DSig an empty Uri refers to the whole containing document. Requiring an empty
            // Uri on every reference means each one covers the entire file rather than a fragment,
            // and null or non-empty URIs are rejected.
            foreach (System.Security.Cryptography.Xml.Reference reference in signedXml.SignedInfo.References)
            {
                if (reference.Uri == null || reference.Uri.Length != 0)
                {
                    throw new Exception(Resources.TMapStrings.BadSignatureOrData);
                }
            }

            // Check the signature and return the result.
            if (signedXml.CheckSignature(Key) != true)
            {
                throw new Exception(Resources.TMapStrings.BadSignatureOrData);
            }

            //
            // Remove signature and saved as a temporary file
            //

            XmlElement xel = xmlDocument.DocumentElement;
            // The signature is removed before saving so that the dataset reads only the mission
            // data.
            xel.RemoveChild(Signature_List[0]);


            string myTempDir = System.IO.Path.GetTempPath();
            // The temporary file has a fixed name in the user's temp folder, so it is overwritten
            // on each load.
            string tmpFilePath = myTempDir + "\\tmp.xml";
            // save the ThermalMap Mission Data without the signature
            try
            {
                xmlDocument.Save(tmpFilePath);
            }
            catch
            {
                // Any save error is replaced by a localized message, and the original exception
                // text is dropped.
                throw new Exception(Resources.TMapStrings.ErrorSavingTempFile);
            }

            // load the saved map mission file from XML into a Dataset
            try
            {
            
                XmlNodeList missionDataNodes = xmlDocument.GetElementsByTagName("MissionData");

                setupDataSet = new ThermalMapDataSet(); // batch setup Dataset
                // IgnoreSchema skips any inline schema and reads the data into the typed dataset's
                // existing tables.
                setupDataSet.ReadXml(tmpFilePath, System.Data.XmlReadMode.IgnoreSchema);

                File.Delete(tmpFilePath);
            }
            catch (Exception e1)
            {
                // Rethrowing with "throw e1" restarts the stack trace at this line; the error then
                // reaches the caller's catch.
                throw e1;
            }


            return;



        }

        /// <summary>
        /// Before opening, pending edits can be saved: Yes triggers the save button, while No
        /// discards the changes by clearing the flag.
        /// </summary>
        private void openFileButton_Click(object sender, EventArgs e)
        {
            if (userChangesOccured == true)
            {
                DialogResult dr = MessageBox.Show(this, Resources.TMapStrings.msgSaveChanges, "Dorvatec ExpressThermo", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (dr == DialogResult.Yes)
                {
                    saveButton.PerformClick();
                }
                else
                {
                    userChangesOccured = false;
                }
            }
               
            this.Cursor = Cursors.WaitCursor;
            OpenFileHandler();
            this.Cursor = Cursors.Default;
            
        }




        /// <summary>
        /// Re-enables only the layer selector, and only while the by-layer layout option is
        /// checked; the other controls disabled on error stay as they are.
        /// </summary>
        private void EnableNavigationControls()
        {
            layerActive.Enabled = layoutByLayerOption.Checked;

        }

        /// <summary>
        /// Disables all three plane selectors and the contour group; this is used when a file fails
        /// to load.
        /// </summary>
        private void DisableNavigationControls()
        {
            layerActive.Enabled = false;
            depthPlaneActive.Enabled = false;
            verticalPlaneActive.Enabled = false;
            contourSelectionGroupBox.Enabled = false;
        }


        private void currentTimeDateTimePicker_ValueChanged(Object sender, EventArgs e)
        {
            UpdateChart();
        }

        private void layerActive_ValueChanged(object sender, EventArgs e)
        {
            UpdateChart();

        }

        private void depthPlaneActive_ValueChanged(object sender, EventArgs e)
        {
            UpdateChart();
        }

        private void verticalPlaneActive_ValueChanged(object sender, EventArgs e)
        {
            UpdateChart();
        }

        /// <summary>
        /// The step control rests at 50, and a change to 49 or 51 steps the picker back or forward
        /// by sampleRate seconds within the file's bounds. Example: with a rate of 600, picker at
        /// 10:00 and first sample at 09:55, 09:50 is too early, so the picker stays and the back
        /// buttons are disabled. The control is then put back to 50 with this handler detached so
        /// the reset does not re-enter it.
        /// </summary>
        private void currentTimeDateTimeClone_ValueChanged(object sender, EventArgs e) //moving time up and down
        {
            if (currentTimeDateTimeClone.Value == 49) // moving down
            {
                if (currentTimeDateTimePicker.Value.AddSeconds(-sampleRate) >= firstTimeStamp)
                {
                    // Setting the picker value fires its ValueChanged handler, which redraws the
                    // chart.
                    currentTimeDateTimePicker.Value = currentTimeDateTimePicker.Value.AddSeconds(-sampleRate);
                    
                    animateForwardButton.Enabled = true;
                    animateEndButton.Enabled = true;
                    animateBackButton.Enabled = true;
                    animateBeginingButton.Enabled = true;
                }
                else // new time would be older that all record before stop
                {
                    animateForwardButton.Enabled = true;
                    animateEndButton.Enabled = true;
                    animateBackButton.Enabled = false;
                    animateBeginingButton.Enabled = false;
                }
            }
            else if (currentTimeDateTimeClone.Value == 51) // moving up
            {
                if (currentTimeDateTimePicker.Value.AddSeconds(sampleRate) <= lastTimeStamp)
                {
                    currentTimeDateTimePicker.Value = currentTimeDateTimePicker.Value.AddSeconds(sampleRate);

                    animateForwardButton.Enabled = true;
                    animateEndButton.Enabled = true;
                    animateBackButton.Enabled = true;
                    animateBeginingButton.Enabled = true;
                }
                else // new time would be younger that all record before stop
                {

                    animateBackButton.Enabled = true;
                    animateBeginingButton.Enabled = true;

                    animateForwardButton.Enabled = false;
                    animateEndButton.Enabled = false;


                }
            }

            this.currentTimeDateTimeClone.ValueChanged -= new EventHandler(currentTimeDateTimeClone_ValueChanged);
            this.currentTimeDateTimeClone.Value = 50;
            this.currentTimeDateTimeClone.ValueChanged += new EventHandler(currentTimeDateTimeClone_ValueChanged);

        }

        /// <summary>
        /// Copies the old array, or starts empty when it is null, appends the new logger and
        /// returns a new typed array. The input array is left unchanged, and the new logger's index
        /// is the old length.
        /// </summary>
        public OWEcloAPI.iButtonDS1921[] AddThermochronToArray(iButtonDS1921 newiButton, iButtonDS1921[] oldiButtonList)
        {
            ArrayList arrayList = new ArrayList();

            if (oldiButtonList != null)
            {
                arrayList = new ArrayList(oldiButtonList);
            }

            arrayList.Add(newiButton);

            return (iButtonDS1921[])arrayList.ToArray(typeof(iButtonDS1921));

        }

        /// <summary>
        /// Removes the first element that Equals the given logger and returns a new array. A null
        /// list makes the ArrayList constructor throw ArgumentNullException.
        /// </summary>
        public OWEcloAPI.iButtonDS1921[] RemoveThermochronFromArray(iButtonDS1921 iButtonToRemove, iButtonDS1921[] oldiButtonList)
        {
            ArrayList arrayList = new ArrayList(oldiButtonList);

            arrayList.Remove(iButtonToRemove);

            return (iButtonDS1921[])arrayList.ToArray(typeof(iButtonDS1921));
        }

        /// <summary>
        /// The replacement is appended at the end rather than put in the old slot. Example:
        /// replacing A in [A, B, C] with D gives [B, C, D]; indices held elsewhere are not
        /// adjusted.
        /// </summary>
        public OWEcloAPI.iButtonDS1921[] UpdateThermochronArray(iButtonDS1921 oldiButton, iButtonDS1921 newiButton, iButtonDS1921[] iButtonList)
        {
            iButtonDS1921[] tmpArray;
            tmpArray = RemoveThermochronFromArray(oldiButton, iButtonList);
            iButtonList = tmpArray;

            tmpArray = AddThermochronToArray(newiButton, iButtonList);

            return iButtonList = tmpArray;
        }

        /// <summary>
        /// Linear search by SerialAddressString that returns the first match, or null when the
        /// array is null or nothing matches.
        /// </summary>
        public iButtonDS1921 FindThermochron(string iButtonAddress, iButtonDS1921[] iButtonArray)
        {
            if (iButtonArray != null)
            {
                foreach (iButtonDS1921 testiButton in iButtonArray)
                {
                    if (testiButton.MissionParameters.SerialAddressString.Equals(iButtonAddress))
                    {
                        return testiButton;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Same copy-and-append as for DS1921 loggers: a null input starts an empty list and the
        /// result is a new array.
        /// </summary>
        public iButtonDS1922_3[] AddThermoHygrochronToArray(iButtonDS1922_3 newiButton, iButtonDS1922_3[] oldiButtonList)
        {
            ArrayList arrayList = new ArrayList();

            if (oldiButtonList != null)
            {
                arrayList = new ArrayList(oldiButtonList);
            }

            arrayList.Add(newiButton);

            return (iButtonDS1922_3[])arrayList.ToArray(typeof(iButtonDS1922_3));

        }

        /// <summary>
        /// Removes the first element that Equals the given logger; a null list throws in the
        /// ArrayList constructor.
        /// </summary>
        public iButtonDS1922_3[] RemoveThermoHygrochronFromArray(iButtonDS1922_3 iButtonToRemove, iButtonDS1922_3[] oldiButtonList)
        {
            ArrayList arrayList = new ArrayList(oldiButtonList);

            arrayList.Remove(iButtonToRemove);

            return (iButtonDS1922_3[])arrayList.ToArray(typeof(iButtonDS1922_3));
        }

        /// <summary>
        /// The old logger is removed and the new one appended, so the replacement moves to the end
        /// of the array.
        /// </summary>
        public iButtonDS1922_3[] UpdateThermoHygrochronArray(iButtonDS1922_3 oldiButton, iButtonDS1922_3 newiButton, iButtonDS1922_3[] iButtonList)
        {
            iButtonDS1922_3[] tmpArray;
            tmpArray = RemoveThermoHygrochronFromArray(oldiButton, iButtonList);
            iButtonList = tmpArray;

            tmpArray = AddThermoHygrochronToArray(newiButton, iButtonList);

            return iButtonList = tmpArray;
        }

        /// <summary>
        /// Returns the first logger whose SerialAddressString equals the address, or null for a
        /// null array or no match.
        /// </summary>
        public iButtonDS1922_3 FindThermoHygrochron(string iButtonAddress, iButtonDS1922_3[] iButtonArray)
        {
            if (iButtonArray != null)
            {
                foreach (iButtonDS1922_3 testiButton in iButtonArray)
                {
                    if (testiButton.MissionParameters.SerialAddressString.Equals(iButtonAddress))
                    {
                        return testiButton;
                    }
                }
            }

            return null;
        }
    }
}
