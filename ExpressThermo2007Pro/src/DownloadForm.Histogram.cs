/*
 * Builds a histogram of a downloaded iButton mission on this form's chart, and manages one shared
 * graph window that overlays several devices. histogramGraphHandler looks up the device for
 * _ThisSerial in the main form's arrays and keeps only samples whose timestamps fall inside the
 * Analyse From/To pickers. It sorts those samples into 1.5-wide bins whose start and count depend
 * on the device family and the Celsius setting, then draws one bar series.
 * overlapWithToolStripMenuItemHandler either creates a floating GraphForm registered in the
 * docking manager and the main Window menu under the graphForm tag, or adds one more serial to the
 * existing one. graphEntry_Click and the FormClosed handler react to that window afterwards, and
 * showContextMenuItems toggles the chart's context-menu entries.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using USBEclo.OWEcloAPI;
using ExpressThermo2007Pro.Resources;

using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Forms;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Docking;
using ZedGraph;
using iButtonFamily = USBEclo.OWEcloAPI.OWEclo.iButtonFamily;


namespace ExpressThermo2007Pro
  {
  public partial class DownloadForm : Form
    {
    #region GraphDrawing

    /// <summary>
    /// Rebuilds the histogram from scratch on each call. The pane's curves are cleared, so
    /// afterwards exactly one bar series is present: temperature when showTemp is true, humidity
    /// otherwise. The serial must belong to a device in one of the two main-form arrays, because
    /// _MissionStatus is taken only from them.
    /// </summary>
    private void histogramGraphHandler(bool showTemp)
      {
      //variables
      iButtonDS1921 newiButtonDS1921 = null;
      iButtonDS1922_3 newiButtonDS1922_3 = null;
      MissionStatus _MissionStatus = null;
      int firstSampleOfAnalysis = 0;

      // Both lookups run. If the serial were in both arrays the thermochron would win, because it
      // is tested first.
      newiButtonDS1921 = _MainForm.FindThermochron(_ThisSerial, _MainForm.ThermochronArray);
      newiButtonDS1922_3 = _MainForm.FindThermoHygrochron(_ThisSerial, _MainForm.ThermoHygrochronArray);

      double[] value = null;
      double[] value2 = null;


      if (newiButtonDS1921 != null)
        {
        value = newiButtonDS1921.Log;
        _MissionStatus = newiButtonDS1921.MissionParameters;
        }
      else if (newiButtonDS1922_3 != null)
        {
        value = newiButtonDS1922_3.LogTemp;
        // value2 stays null for thermochrons, so only thermohygrochrons can fill log2.
        value2 = newiButtonDS1922_3.LogHum;
        _MissionStatus = newiButtonDS1922_3.MissionParameters;

        }

      // These Enabled flags are also written by showContextMenuItems, which disables the humidity
      // item in both of its branches. Whichever of the two methods runs last therefore decides
      // that item's state.
      if (_MissionStatus.temperatureLogEnable)
        {
        temperatureToolStripMenuItem.Enabled = true;
        }
      else
        {
        temperatureToolStripMenuItem.Enabled = false;
        }

      if (_MissionStatus.humidityLogEnable)
        {
        humidityToolStripMenuItem.Enabled = true;
        }
      else
        {
        humidityToolStripMenuItem.Enabled = false;
        }

      // logDate is the timestamp of sample i. It starts at the mission's first sample and is
      // stepped once per sample in the loop below.
      DateTime logDate = _MissionStatus.firstSampleTime;

      // Both buffers span the whole mission, so sample i keeps index i. Entries outside the
      // analysis window stay 0 and are never read, because the binning loops visit only the
      // counted run.
      double[] log = new double[_MissionStatus.missionLogSamples];
      double[] log2 = new double[_MissionStatus.missionLogSamples];


      int sampleRate;
      int analyzedSamples = 0;

      // In normal mode sampleRate is divided by 60 with integer division and then added as
      // minutes, so 600 becomes a 10-minute step. In high-speed mode it is added as seconds.
      if (_MissionStatus.highSpeedSample)
        sampleRate = _MissionStatus.sampleRate;
      else
        sampleRate = _MissionStatus.sampleRate / 60;


      // Timestamps only grow, so the samples inside the window (both bounds inclusive) form one
      // contiguous run. firstSampleOfAnalysis is that run's start index and analyzedSamples its
      // length. If no sample falls inside, analyzedSamples stays 0 and every bar is zero.
      for (int i = 0; i < _MissionStatus.missionLogSamples; i++)
        {
        if (logDate >= AnalyseFromDateTime.Value && logDate <= AnalyseToDateTime.Value)
          {
          log[i] = value[i];
          if (value2 != null)
            log2[i] = value2[i];


          if (analyzedSamples == 0)
            firstSampleOfAnalysis = i;

          analyzedSamples++;
          }

        if (_MissionStatus.highSpeedSample)
          logDate = logDate.AddSeconds(sampleRate);
        else
          logDate = logDate.AddMinutes(sampleRate);
        }

      // Pane styling uses fixed Tahoma 10 fonts, no title, a background matching the form and no
      // border. IsFontsScaled false keeps the font size independent of the pane size.
      GraphPane tempPane = histogramGraphControl.GraphPane;

      tempPane.CurveList.Clear();

      tempPane.Legend.Position = ZedGraph.LegendPos.BottomCenter;
      tempPane.Legend.FontSpec.Family = "Tahoma";
      tempPane.Legend.FontSpec.Size = 10f;

      tempPane.Title.Text = "";

      tempPane.XAxis.Scale.FontSpec.Family = "Tahoma";
      tempPane.XAxis.Scale.FontSpec.Size = 10f;
      tempPane.XAxis.Scale.FontSpec.IsAntiAlias = true;
      tempPane.XAxis.Title.FontSpec.Family = "Tahoma";
      tempPane.XAxis.Title.FontSpec.Size = 10f;
      tempPane.XAxis.Title.FontSpec.IsAntiAlias = true;

      tempPane.YAxis.Scale.FontSpec.Family = "Tahoma";
      tempPane.YAxis.Scale.FontSpec.Size = 10f;
      tempPane.YAxis.Scale.FontSpec.IsAntiAlias = true;
      tempPane.YAxis.Title.FontSpec.Family = "Tahoma";
      tempPane.YAxis.Title.FontSpec.Size = 10f;
      tempPane.YAxis.Title.FontSpec.IsAntiAlias = true;
      tempPane.YAxis.Title.Text = Strings.graphSamplesCount;


      tempPane.IsFontsScaled = false;

      tempPane.Fill = new Fill(BackColor);

      tempPane.Border.IsVisible = false;

      histogramGraphControl.IsShowPointValues = true;
      // pointValueHandler supplies the text shown for a hovered point. The handler is attached
      // again on each call of this method.
      histogramGraphControl.PointValueEvent += new ZedGraph.ZedGraphControl.PointValueHandler(pointValueHandler);

      PointPairList list = new PointPairList();
      PointPairList list2 = new PointPairList();

      BarItem myBar, myBar2;
      int numOfBars = 0;
      int i1 = 0;
      double rangeInc = 0;

      // 290 slots leave room for the largest bin count set below, 193, and only the first
      // numOfBars entries matter. bars and barsUpper hold the lower and upper temperature edges.
      // barsLower and bars2 hold the lower and upper humidity edges, which only DS9107 fills.
      double[] bars = new double[290];
      double[] bars2 = new double[290];
      double[] barsUpper = new double[290];
      double[] barsLower = new double[290];


      // rangeInc is the lower edge of the first temperature bin for each family, in Celsius here.
      // A family not listed leaves rangeInc and numOfBars at 0, so no bins are built and nothing
      // is counted.
      if (ExpressThermo2007Pro.Properties.Settings.Default.OptionsCelsius)
        {
        switch (_MissionStatus.iButtonFamily)
          {
          case iButtonFamily.DS1921G:
            rangeInc = -40;
            break;
          case iButtonFamily.DS1921H:
            rangeInc = 15;
            break;
          case iButtonFamily.DS1921Z:
            rangeInc = -5;
            break;

          case iButtonFamily.DS1922T:
            rangeInc = -40;
            break;
          case iButtonFamily.DS1922L:
            rangeInc = -10;
            break;
          case iButtonFamily.DS1922E:
            rangeInc = -20;
            break;
          case iButtonFamily.DS1922K:
            rangeInc = -30;
            break;

          case iButtonFamily.DS1923GA:
            rangeInc = 15;
            break;
          case iButtonFamily.DS1923TA:
            rangeInc = -40;
            break;
          case iButtonFamily.DS1923HA:
            rangeInc = 0;
            break;

          case iButtonFamily.DS9107:
            rangeInc = -20;
            break;
          }
        // Every bin is 1.5 degrees wide and half-open, [lower, upper). For example, DS1921G in
        // Celsius gives 84 bins: -40 up to -40+1.5*84 = 86. A value at or above the last upper
        // edge, or below rangeInc, is not counted.
        switch (_MissionStatus.iButtonFamily)
          {
          case iButtonFamily.DS1921G:
            for (i1 = 0; i1 < 84; i1++)
              {
              bars[i1] = rangeInc + 1.5f * i1;
              }
            for (i1 = 0; i1 < 84; i1++)
              {
              barsUpper[i1] = rangeInc + 1.5f * (i1 + 1);
              }
            numOfBars = 84;
            break;
          case iButtonFamily.DS1921H:
            for (i1 = 0; i1 < 20; i1++)
              {
              bars[i1] = rangeInc + 1.5f * i1;
              }
            for (i1 = 0; i1 < 20; i1++)
              {
              barsUpper[i1] = rangeInc + 1.5f * (i1 + 1);
              }
            numOfBars = 20;
            break;
          case iButtonFamily.DS1921Z:
            for (i1 = 0; i1 < 20; i1++)
              {
              bars[i1] = rangeInc + 1.5f * i1;
              }
            for (i1 = 0; i1 < 20; i1++)
              {
              barsUpper[i1] = rangeInc + 1.5f * (i1 + 1);
              }
            numOfBars = 20;
            break;
          case iButtonFamily.DS1922T:
            for (i1 = 0; i1 < 84; i1++)
              {
              bars[i1] = rangeInc + 1.5f * i1;
              }
            for (i1 = 0; i1 < 84; i1++)
              {
              barsUpper[i1] = rangeInc + 1.5f * (i1 + 1);
              }
            numOfBars = 84;
            break;
          case iButtonFamily.DS1922L:

            for (i1 = 0; i1 < 64; i1++)
              {
              bars[i1] = rangeInc + 1.5f * i1;
              }
            for (i1 = 0; i1 < 64; i1++)
              {
              barsUpper[i1] = rangeInc + 1.5f * (i1 + 1);
              }
            numOfBars = 64;
            break;
          case iButtonFamily.DS1922E:

            for (i1 = 0; i1 < 70; i1++)
              {
              bars[i1] = rangeInc + 1.5f * i1;
              }
            for (i1 = 0; i1 < 70; i1++)
              {
              barsUpper[i1] = rangeInc + 1.5f * (i1 + 1);
              }
            numOfBars = 70;
            break;
          case iButtonFamily.DS1922K:

            for (i1 = 0; i1 < 77; i1++)
              {
              bars[i1] = rangeInc + 1.5f * i1;
              }
            for (i1 = 0; i1 < 77; i1++)
              {
              barsUpper[i1] = rangeInc + 1.5f * (i1 + 1);
              }
            numOfBars = 77;
            break;

          case iButtonFamily.DS1923GA:

            for (i1 = 0; i1 < 84; i1++)
              {
              bars[i1] = rangeInc + 1.5f * i1;
              }
            for (i1 = 0; i1 < 84; i1++)
              {
              barsUpper[i1] = rangeInc + 1.5f * (i1 + 1);
              }
            numOfBars = 84;
            break;

          case iButtonFamily.DS1923TA:

            for (i1 = 0; i1 < 84; i1++)
              {
              bars[i1] = rangeInc + 1.5f * i1;
              }
            for (i1 = 0; i1 < 84; i1++)
              {
              barsUpper[i1] = rangeInc + 1.5f * (i1 + 1);
              }
            numOfBars = 84;
            break;
          case iButtonFamily.DS1923HA:

            for (i1 = 0; i1 < 84; i1++)
              {
              bars[i1] = rangeInc + 1.5f * i1;
              }
            for (i1 = 0; i1 < 84; i1++)
              {
              barsUpper[i1] = rangeInc + 1.5f * (i1 + 1);
              }
            numOfBars = 84;
            break;

          case iButtonFamily.DS9107:

            for (i1 = 0; i1 < 70; i1++)
              {
              bars[i1] = rangeInc + 1.5f * i1;
              }
            for (i1 = 0; i1 < 70; i1++)
              {
              barsUpper[i1] = rangeInc + 1.5f * (i1 + 1);
              }
            numOfBars = 70;
            // For DS9107 the humidity bins start at 0 in steps of 1.5, so bin 0 is [0, 1.5) and
            // bin 66 is [99, 100.5). numOfBars is then set to 67, so both the temperature and
            // humidity counts use 67 bins in Celsius, although 70 temperature edges were built.
            for (i1 = 0; i1 < 67; i1++)
              {
              barsLower[i1] = 1.5f * i1;
              }
            for (i1 = 0; i1 < 67; i1++)
              {
              bars2[i1] = 1.5f * (i1 + 1);
              }
            numOfBars = 67;
            break;
          }
        }
      else
        {
        // Fahrenheit starting edges, again chosen per family.
        switch (_MissionStatus.iButtonFamily)
          {
          case iButtonFamily.DS1921G:
            rangeInc = -104;
            break;
          case iButtonFamily.DS1921H:
            rangeInc = 59;
            break;
          case iButtonFamily.DS1921Z:
            rangeInc = -41;
            break;

          case iButtonFamily.DS1922T:
            rangeInc = -104;
            break;
          case iButtonFamily.DS1922L:
            rangeInc = -50;
            break;
          case iButtonFamily.DS1922E:
            rangeInc = -68;
            break;
          case iButtonFamily.DS1922K:
            rangeInc = -86;
            break;

          case iButtonFamily.DS1923GA:
            rangeInc = 59;
            break;
          case iButtonFamily.DS1923TA:
            rangeInc = -104;
            break;
          case iButtonFamily.DS1923HA:
            rangeInc = 32;
            break;

          case iButtonFamily.DS9107:
            rangeInc = -68;
            break;
          }

        // Uses the same 1.5-wide half-open bins as Celsius, with more bins to span the Fahrenheit
        // range. For DS1921G, 193 bins run from -104 up to -104 + 1.5*193 = 185.5.
        switch (_MissionStatus.iButtonFamily)
          {
          case iButtonFamily.DS1921G:
            for (i1 = 0; i1 < 193; i1++)
              {
              bars[i1] = rangeInc + 1.5f * i1;
              }
            for (i1 = 0; i1 < 193; i1++)
              {
              barsUpper[i1] = rangeInc + 1.5f * (i1 + 1);
              }
            numOfBars = 193;
            break;
          case iButtonFamily.DS1921H:
            for (i1 = 0; i1 < 38; i1++)
              {
              bars[i1] = rangeInc + 1.5f * i1;
              }
            for (i1 = 0; i1 < 38; i1++)
              {
              barsUpper[i1] = rangeInc + 1.5f * (i1 + 1);
              }
            numOfBars = 38;
            break;
          case iButtonFamily.DS1921Z:
            for (i1 = 0; i1 < 80; i1++)
              {
              bars[i1] = rangeInc + 1.5f * i1;
              }
            for (i1 = 0; i1 < 80; i1++)
              {
              barsUpper[i1] = rangeInc + 1.5f * (i1 + 1);
              }
            numOfBars = 80;
            break;
          case iButtonFamily.DS1922T:
            for (i1 = 0; i1 < 193; i1++)
              {
              bars[i1] = rangeInc + 1.5f * i1;
              }
            for (i1 = 0; i1 < 193; i1++)
              {
              barsUpper[i1] = rangeInc + 1.5f * (i1 + 1);
              }
            numOfBars = 193;
            break;
          case iButtonFamily.DS1922L:

            for (i1 = 0; i1 < 156; i1++)
              {
              bars[i1] = rangeInc + 1.5f * i1;
              }
            for (i1 = 0; i1 < 156; i1++)
              {
              barsUpper[i1] = rangeInc + 1.5f * (i1 + 1);
              }
            numOfBars = 156;
            break;
          case iButtonFamily.DS1922E:

            for (i1 = 0; i1 < 168; i1++)
              {
              bars[i1] = rangeInc + 1.5f * i1;
              }
            for (i1 = 0; i1 < 168; i1++)
              {
              barsUpper[i1] = rangeInc + 1.5f * (i1 + 1);
              }
            numOfBars = 168;
            break;
          case iButtonFamily.DS1922K:

            for (i1 = 0; i1 < 180; i1++)
              {
              bars[i1] = rangeInc + 1.5f * i1;
              }
            for (i1 = 0; i1 < 180; i1++)
              {
              barsUpper[i1] = rangeInc + 1.5f * (i1 + 1);
              }
            numOfBars = 180;
            break;

          case iButtonFamily.DS1923GA:

            for (i1 = 0; i1 < 193; i1++)
              {
              bars[i1] = rangeInc + 1.5f * i1;
              }
            for (i1 = 0; i1 < 193; i1++)
              {
              barsUpper[i1] = rangeInc + 1.5f * (i1 + 1);
              }
            numOfBars = 193;
            break;

          case iButtonFamily.DS1923TA:

            for (i1 = 0; i1 < 193; i1++)
              {
              bars[i1] = rangeInc + 1.5f * i1;
              }
            for (i1 = 0; i1 < 193; i1++)
              {
              barsUpper[i1] = rangeInc + 1.5f * (i1 + 1);
              }
            numOfBars = 193;
            break;
          case iButtonFamily.DS1923HA:

            for (i1 = 0; i1 < 193; i1++)
              {
              bars[i1] = rangeInc + 1.5f * i1;
              }
            for (i1 = 0; i1 < 193; i1++)
              {
              barsUpper[i1] = rangeInc + 1.5f * (i1 + 1);
              }
            numOfBars = 193;
            break;

          case iButtonFamily.DS9107:

            for (i1 = 0; i1 < 168; i1++)
              {
              bars[i1] = rangeInc + 1.5f * i1;
              }
            for (i1 = 0; i1 < 168; i1++)
              {
              barsUpper[i1] = rangeInc + 1.5f * (i1 + 1);
              }
            numOfBars = 168;
            // In Fahrenheit DS9107 gets 168 humidity bins, [0, 1.5) through [250.5, 252), matching
            // its 168 temperature bins.
            for (i1 = 0; i1 < 168; i1++)
              {
              barsLower[i1] = 1.5f * i1;
              }
            for (i1 = 0; i1 < 168; i1++)
              {
              bars2[i1] = 1.5f * (i1 + 1);
              }
            numOfBars = 168;
            break;
          }
        }


      // The hit counters are sized to the final numOfBars, so counter j2 lines up with edge j2 of
      // either series.
      double[] barHit = new double[(int)numOfBars];
      double[] barHit2 = new double[(int)numOfBars];

      double val = 0;

      // Each sample in the analysis run goes into the first bin whose half-open range contains it,
      // and the search stops there; a value outside every bin adds nothing. With DS1921G in
      // Celsius, 20.0 satisfies 20 <= 20.0 < 21.5 and lands in bin 40, since -40 + 1.5*40 = 20.
      for (int j = firstSampleOfAnalysis; j < firstSampleOfAnalysis + analyzedSamples; j++)
        {
        val = log[j];

        for (int j2 = 0; j2 < numOfBars; j2++)
          {
          if (val >= bars[j2] && val < barsUpper[j2])
            {
            barHit[j2]++;
            break;
            }
          }
        }

      // Humidity is counted only for DS9107. For every other family barHit2 stays all zero, so the
      // humidity series has no height even when log2 was filled.
      if (_MissionStatus.iButtonFamily == iButtonFamily.DS9107)
        {
        val = 0;

        for (int j = firstSampleOfAnalysis; j < firstSampleOfAnalysis + analyzedSamples; j++)
          {
          val = log2[j];

          for (int j2 = 0; j2 < numOfBars; j2++)
            {
            if (val >= barsLower[j2] && val < bars2[j2])
              {
              barHit2[j2]++;
              break;
              }
            }
          }
        }

      // Each bar sits at its lower edge on X with its hit count on Y. The Tag marks which series
      // is drawn.
      if (showTemp)
        {
        list.Add(bars, barHit);
        myBar = tempPane.AddBar("", list, System.Drawing.Color.LawnGreen);
        myBar.Tag = "HistTemp";
        if (ExpressThermo2007Pro.Properties.Settings.Default.OptionsCelsius)
          {
          tempPane.XAxis.Title.Text = Strings.graphTempLabel + "[ºC]";
          }
        else
          {
          tempPane.XAxis.Title.Text = Strings.graphTempLabel + "[ºF]";
          }
        }
      else
        {
        list2.Add(barsLower, barHit2);
        myBar2 = tempPane.AddBar("", list2, System.Drawing.Color.DarkSlateBlue);
        myBar2.Tag = "HistHum";
        tempPane.XAxis.Title.Text = Strings.graphRhLabel + "[%]";
        }

      // BarBase.X draws the bars upward from the X axis, and SortedOverlay overlays bars instead
      // of placing them side by side.
      tempPane.BarSettings.Base = ZedGraph.BarBase.X;
      tempPane.BarSettings.Type = ZedGraph.BarType.SortedOverlay;

      // AxisChange recomputes the axis scales for the new data before Invalidate asks the control
      // to repaint; without it the previous scale would stay.
      histogramGraphControl.AxisChange();
      histogramGraphControl.Invalidate();

      }

    /// <summary>
    /// Shows or hides the chart's context-menu entries. The humidity item is disabled in both
    /// branches. Hiding also resets the choice to temperature, by checking temperature and
    /// unchecking humidity.
    /// </summary>
    private void showContextMenuItems(bool show)
      {
      if (show)
        {
        temperatureHighToolStripMenuItem.Visible = true;
        temperatureLowToolStripMenuItem.Visible = true;

        humidityToolStripMenuItem.Enabled = false;
        humidityHighToolStripMenuItem.Visible = true;
        humidityLowToolStripMenuItem.Visible = true;

        symbolToolStripMenuItem.Visible = true;



        toolStripSeparator2.Visible = true;

        // When DS9108 is set, the overlap entry is left as it was and the separator is hidden
        // again. So this branch shows the separator only together with the overlap entry.
        if (!DS9108)
          {
          overlapWithToolStripMenuItem.Visible = true;     
          }
        else
          {
          toolStripSeparator2.Visible = false;
          }

        showPasteurizationToolStripMenuItem.Visible = true;
        }
      else
        {
        temperatureToolStripMenuItem.Checked = true;
        
        temperatureHighToolStripMenuItem.Visible = false;
        temperatureLowToolStripMenuItem.Visible = false;

        humidityToolStripMenuItem.Enabled = false;
        humidityToolStripMenuItem.Checked = false;
        humidityHighToolStripMenuItem.Visible = false;
        humidityLowToolStripMenuItem.Visible = false;

        symbolToolStripMenuItem.Visible = false;

        overlapWithToolStripMenuItem.Visible = false;


        toolStripSeparator2.Visible = false;

        showPasteurizationToolStripMenuItem.Visible = false;

        }

      }


    #region Handlers

    /// <summary>
    /// Opens the shared graph window or adds a device to it; only one such window is used, found as
    /// the Window-menu item whose Tag equals graphForm. Every drop-down entry must be a
    /// ToolStripMenuItem with a non-null Tag, since the foreach casts each one and calls
    /// Tag.ToString(). windowTag is either a serial or "allOption".
    /// </summary>
    private void overlapWithToolStripMenuItemHandler(string windowTag, string thisSerialNumberForm)
      {
      bool found = false;
      string[] serialnumbers = new string[2];

      ToolStripMenuItem MainFormMenu = _MainForm.MainFormWindowMenu;  

      foreach (ToolStripMenuItem tsm in MainFormMenu.DropDownItems)
        {
        if (tsm.Tag.ToString().Equals(graphForm))
          {
          found = true;
          break;
          }
        }

      if (!found)
        {
        // FormClosed is hooked before the window is shown, so closing the graph calls back into
        // this form.
        GraphForm _GraphForm = new GraphForm();
        _GraphForm.FormClosed += _GraphForm_FormClosed;

        // With "allOption", every Window-menu entry except the graph entry is taken as a serial.
        // tempSerial is sized for all entries and then trimmed to the i3 collected. With three
        // device entries and no graph entry, serialnumbers holds those three tags.
        if (windowTag == "allOption")
          {

          string[] tempSerial = new string[MainFormMenu.DropDownItems.Count];
          int i3 = 0;

          foreach (ToolStripMenuItem tsm in MainFormMenu.DropDownItems)
            {
            if (!tsm.Tag.ToString().Equals(graphForm))
              {
              tempSerial[i3] = tsm.Tag.ToString();
              i3++;
              }
            }
            
          serialnumbers = new string[i3];
          for (int i = 0; i < i3; i++)
            {
            serialnumbers[i] = tempSerial[i];
            }

          }
        else
          {
          // Otherwise the graph compares exactly two devices: this form's serial first, then the
          // chosen one.
          serialnumbers[0] = thisSerialNumberForm;
          serialnumbers[1] = windowTag;
          }

        _GraphForm.GraphOpened = serialnumbers;

        // Each serial's analysis window is copied from its own DownloadForm, found in the docking
        // manager under serial + "DownloadForm", into the device's MissionParameters before the
        // device is added to the graph. Each serial must therefore match a thermochron or a
        // thermohygrochron and have an open download content.
        for (int i = 0; i < serialnumbers.Length; i++)
          {
          iButtonDS1921 _iButtonDS1921 = _MainForm.FindThermochron(serialnumbers[i], _MainForm.ThermochronArray);

          if (_iButtonDS1921 != null)
            {

            Content tempContent = _MainForm._dockingManager.Contents.FindUniqueName(_iButtonDS1921.MissionParameters.SerialAddressString + "DownloadForm");
            DownloadForm tempDownloadForm = (DownloadForm)tempContent.Control;

            _iButtonDS1921.MissionParameters.analyseFrom = tempDownloadForm.AnalyseFromDateTime.Value;
            _iButtonDS1921.MissionParameters.analyseTo = tempDownloadForm.AnalyseToDateTime.Value;

            _GraphForm.ThermochronArray = _GraphForm.AddThermochronToArray(_iButtonDS1921, _GraphForm.ThermochronArray);
            }
          else
            {
            iButtonDS1922_3 _iButtonDS1922_3 = _MainForm.FindThermoHygrochron(serialnumbers[i], _MainForm.ThermoHygrochronArray);

            Content tempContent = _MainForm._dockingManager.Contents.FindUniqueName(_iButtonDS1922_3.MissionParameters.SerialAddressString + "DownloadForm");
            DownloadForm tempDownloadForm = (DownloadForm)tempContent.Control;

            _iButtonDS1922_3.MissionParameters.analyseFrom = tempDownloadForm.AnalyseFromDateTime.Value;
            _iButtonDS1922_3.MissionParameters.analyseTo = tempDownloadForm.AnalyseToDateTime.Value;

            _GraphForm.ThermoHygrochronArray = _GraphForm.AddThermoHygrochronToArray(_iButtonDS1922_3, _GraphForm.ThermoHygrochronArray);
            }
          }

        _GraphForm.Tag = "Live";
        
        Content c1 = new Content(_MainForm._dockingManager, _GraphForm);

        c1.UniqueName = graphForm;
        c1.CaptionBar = true;
        c1.CloseButton = true;
        c1.HideButton = true;

        c1.DisplaySize = new Size(546, 428);
        c1.AutoHideSize = new Size(546, 428);
        c1.FloatingSize = new Size(691, 418);
        c1.Icon = Properties.Resources.iButton;

        c1.Title = graphTabPage.Title;
        c1.FullTitle = c1.Title;
        c1.Tag = graphForm;

        Point p2 = new Point();


        // Cascading placement offsets each new graph window 22 pixels right and down from the
        // last, using counters kept on the main form. The counters reset to 0 once the window
        // would run past this form's height. With Height 600 the reset happens when YLocation
        // reaches 88, since 600 - 418 = 182 < 88 + 112.
        if ((this.Height - 418) < (_MainForm.YLocation + 90 + 22))
          {
          _MainForm.XLocation = 0;
          _MainForm.YLocation = 0;
          }

        p2.X = Location.X + _MainForm.XLocation + 190;
        p2.Y = Location.Y + _MainForm.YLocation + 90;

        _MainForm.XLocation += 22;
        _MainForm.YLocation += 22;

        c1.DisplayLocation = p2;

        // The content is registered with the docking manager first, then shown as a floating
        // window.
        _MainForm._dockingManager.Contents.Add(c1);
        _MainForm._dockingManager.AddContentWithState(c1, State.Floating);

        // Only the new graph entry stays checked in the Window menu; clicking it later runs
        // graphEntry_Click.
        foreach (ToolStripMenuItem tsm in MainFormMenu.DropDownItems)
          {
          tsm.Checked = false;
          }

        
        ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem(c1.Title);
          

        toolStripMenuItem.Tag = c1.Tag;
        
        toolStripMenuItem.Checked = true;

        toolStripMenuItem.Click += new EventHandler(graphEntry_Click);

        MainFormMenu.DropDownItems.Add(toolStripMenuItem);

        MainFormMenu.Enabled = true;
        }
      else
        {
        // When the graph already exists, windowTag is appended to GraphOpened even if it is
        // already listed, and the device is added to the graph's arrays.
        Content c1 = _MainForm._dockingManager.Contents.FindUniqueName(graphForm);
        GraphForm _GraphForm = (GraphForm)c1.Control;

        string[] tempSerialNumbers = new string[_GraphForm.GraphOpened.Length + 1];

        for (int i = 0; i < _GraphForm.GraphOpened.Length; i++)
          {
          tempSerialNumbers[i] = _GraphForm.GraphOpened[i];
          }

        tempSerialNumbers[_GraphForm.GraphOpened.Length] = windowTag;

        _GraphForm.GraphOpened = tempSerialNumbers;


        iButtonDS1921 _iButtonDS1921 = _MainForm.FindThermochron(windowTag, _MainForm.ThermochronArray);

        if (_iButtonDS1921 != null)
          {
          // Here the analysis window comes from this form's pickers, not from the added device's
          // own download form as in the new-window branch.
          _iButtonDS1921.MissionParameters.analyseFrom = this.AnalyseFromDateTime.Value;
          _iButtonDS1921.MissionParameters.analyseTo = this.AnalyseToDateTime.Value;

          _GraphForm.ThermochronArray = _GraphForm.AddThermochronToArray(_iButtonDS1921, _GraphForm.ThermochronArray);
          }
        else
          {
          iButtonDS1922_3 _iButtonDS1922_3 = _MainForm.FindThermoHygrochron(windowTag, _MainForm.ThermoHygrochronArray);

          _iButtonDS1922_3.MissionParameters.analyseFrom = this.AnalyseFromDateTime.Value;
          _iButtonDS1922_3.MissionParameters.analyseTo = this.AnalyseToDateTime.Value;

          _GraphForm.ThermoHygrochronArray = _GraphForm.AddThermoHygrochronToArray(_iButtonDS1922_3, _GraphForm.ThermoHygrochronArray);
          }

        // Redraws the graph with the enlarged device list.
        _GraphForm.GraphFormHandler();



        }
      }

    /// <summary>
    /// Brings the shared graph window to the front and focuses it, moving the Window-menu check
    /// mark to the clicked entry.
    /// </summary>
    private void graphEntry_Click(object sender, EventArgs e)
      {
      ToolStripMenuItem menuItem = sender as ToolStripMenuItem;

      foreach (ToolStripMenuItem tsm in _MainForm.MainFormWindowMenu.DropDownItems)
        {
        tsm.Checked = false;
        }

      menuItem.Checked = true;

      Content c1 = _MainForm._dockingManager.Contents.FindUniqueName(graphForm);

      c1.BringToFront();
      GraphForm _GraphForm = (GraphForm)c1.Control;
      _GraphForm.Focus();
      }


    

    /// <summary>
    /// When the shared graph window closes, graphHandler is called on this form.
    /// </summary>
    private void _GraphForm_FormClosed(object sender, FormClosedEventArgs e)
      {
      graphHandler();
      }

    #endregion
    #endregion
    }
  }
