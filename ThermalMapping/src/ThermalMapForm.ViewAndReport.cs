/*
 * Drives playback, view options and the report side of the thermal map form. A timer steps the
 * time picker by sampleRate seconds between firstTimeStamp and lastTimeStamp, and the play button
 * that is disabled tells each tick which way to go. Snapshots of the chart are stored in
 * reportDataSet.LayerScreenShotTable and also shown as rows in layoutDataGridView. Table rows and
 * grid rows are paired by the snapshot time, to the minute, plus the layout text. Before preview
 * or print, each grid row's checkbox and notes are copied back onto its table row, buildReport
 * fills the setup row, and the report is bound to reportDataSet.
 */
#region Using directives

using System;
using System.IO;
using System.Drawing;
using System.Security;
using System.Threading;
using System.Drawing.Imaging;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using DevExpress.XtraReports.UI;

using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Forms;

using ThermalMapping.Resources;

#endregion

namespace ThermalMapping {
    public partial class ThermalMapForm : DotNetMagicForm {
        #region Class members

        /// <summary>
        /// Animation Timer
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void animationTimer_Tick(object sender, EventArgs e) {

            // The playback direction is held in button state. Back-play disables animateBackButton
            // and forward-play disables animateForwardButton, so this first test selects backward
            // stepping. If neither button is disabled, the tick changes nothing.
            if (!this.animateBackButton.Enabled) {
                // Steps backward only while the result stays at or after firstTimeStamp. Example:
                // sampleRate 60, firstTimeStamp 10:00 and the picker at 10:01 moves to 10:00. The
                // next tick would reach 9:59, so playback stops and the picker stays on 10:00.
                if (currentTimeDateTimePicker.Value.AddSeconds(-sampleRate) >= firstTimeStamp) {
                    currentTimeDateTimePicker.Value = currentTimeDateTimePicker.Value.AddSeconds(-sampleRate);
                } else {
                    // At the start bound, backward play and jump-to-start are disabled and forward
                    // play is enabled again. This leaves the buttons as
                    // animateBeginingButton_Click leaves them.
                    animationTimer.Stop();
                    this.animateForwardButton.Enabled = true;
                    this.animateBeginingButton.Enabled = false;
                    this.animateBackButton.Enabled = false;
                }
            } else if (!this.animateForwardButton.Enabled) {
                // Mirrors the backward case. The picker never passes lastTimeStamp, and a step
                // that would overshoot stops the timer with the end-side buttons disabled instead.
                if (currentTimeDateTimePicker.Value.AddSeconds(sampleRate) <= lastTimeStamp) {
                    currentTimeDateTimePicker.Value = currentTimeDateTimePicker.Value.AddSeconds(sampleRate);
                } else {
                    animationTimer.Stop();
                    this.animateForwardButton.Enabled = false;
                    this.animateEndButton.Enabled = false;
                    this.animateBackButton.Enabled = true;
                }
            }


        }

        /// <summary>
        /// User clicked on the Animate back play button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void animateBackButton_Click(object sender, EventArgs e) {
            // Stopping and then starting the timer restarts its interval, so the first backward
            // step comes one full interval after the click. Enabling the end button lets the user
            // jump forward again once playback leaves the last time stamp.
            animationTimer.Stop();
            this.animateForwardButton.Enabled = true;
            this.animateEndButton.Enabled = true;
            this.animateBackButton.Enabled = false;
            animationTimer.Start();
        }

        /// <summary>
        /// User hit the animate stop button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void animateStopButton_Click(object sender, EventArgs e) {
            // Pausing leaves the picker where it is. Forward play becomes available exactly when
            // jump-to-end is, and backward play exactly when jump-to-start is. After a stop at
            // either bound, the direction that would pass that bound stays disabled.
            animationTimer.Stop();
            this.animateForwardButton.Enabled = this.animateEndButton.Enabled;
            this.animateBackButton.Enabled = this.animateBeginingButton.Enabled;
        }


        /// <summary>
        /// User click on animate front play button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void animateForwardButton_Click(object sender, EventArgs e) {
            // Disabling animateForwardButton is what the tick reads as forward playback. The back
            // and start buttons are enabled because the picker is about to move away from
            // firstTimeStamp.
            animationTimer.Stop();
            this.animateForwardButton.Enabled = false;
            this.animateBackButton.Enabled = true;
            this.animateBeginingButton.Enabled = true;
            animationTimer.Start();
        }


        /// <summary>
        /// User clicked animate forward to end time stamp
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void animateEndButton_Click(object sender, EventArgs e) {
            animationTimer.Stop();
            // Jumps straight to lastTimeStamp without stepping. Nothing lies later, so forward
            // play and jump-to-end are disabled.
            currentTimeDateTimePicker.Value = lastTimeStamp;
            this.animateForwardButton.Enabled = false;
            this.animateEndButton.Enabled = false;
            this.animateBackButton.Enabled = true;
            this.animateBeginingButton.Enabled = true;
        }

        /// <summary>
        /// User clicked animate back to start time stamp
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void animateBeginingButton_Click(object sender, EventArgs e) {
            animationTimer.Stop();
            // Jumps straight to firstTimeStamp. Nothing lies earlier, so backward play and
            // jump-to-start are disabled and both forward controls are enabled.
            currentTimeDateTimePicker.Value = firstTimeStamp;
            this.animateForwardButton.Enabled = true;
            this.animateEndButton.Enabled = true;
            this.animateBackButton.Enabled = false;
            this.animateBeginingButton.Enabled = false;
        }

        /// <summary>
        /// User clicked in Layout Zone layout radio button option
        /// This method enable the correct numeric updown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void layerShowOption_CheckedChanged(object sender, EventArgs e) {
            // Only the numeric up-down that matches the chosen layout stays enabled, and the depth
            // and vertical handlers repeat this pattern. Each handler sets the state without
            // checking whether its radio button was checked or unchecked.
            this.layerActive.Enabled = true;
            this.verticalPlaneActive.Enabled = false;
            this.depthPlaneActive.Enabled = false;
        }

        /// <summary>
        /// User clicked on Depth layout radio button option
        /// This method enable the correct numeric updown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void depthShowOption_CheckedChanged(object sender, EventArgs e) {
            // Depth layout: only depthPlaneActive can be changed.
            this.layerActive.Enabled = false;
            this.verticalPlaneActive.Enabled = false;
            this.depthPlaneActive.Enabled = true;
        }

        /// <summary>
        /// User clicked on Vetical layout radio button option
        /// This method enable the correct numeric updown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void verticalShowOption_CheckedChanged(object sender, EventArgs e) {
            // Vertical layout: only verticalPlaneActive can be changed.
            this.layerActive.Enabled = false;
            this.verticalPlaneActive.Enabled = true;
            this.depthPlaneActive.Enabled = false;
        }

        /// <summary>
        /// Show/Hide sensor locations show
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sensorMarkersToolStripMenuItem_Click(object sender, EventArgs e) {
            // The menu check is toggled by hand and saved to user settings so the choice persists.
            // UpdateChart is then called to draw the chart with the new option.
            sensorMarkersToolStripMenuItem.Checked = !sensorMarkersToolStripMenuItem.Checked;
            Properties.Settings.Default.optionSensorMarkers = sensorMarkersToolStripMenuItem.Checked;
            Properties.Settings.Default.Save();
            this.UpdateChart();
        }

        /// <summary>
        /// User asked to show or hide the walls
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void volumeWallsToolStripMenuItem_Click(object sender, EventArgs e) {
            // Uses the same toggle-and-save pattern, but only UpdateChartWalls is called, not the
            // full UpdateChart.
            volumeWallsToolStripMenuItem.Checked = !volumeWallsToolStripMenuItem.Checked;
            Properties.Settings.Default.optionVolumeWalls = volumeWallsToolStripMenuItem.Checked;
            Properties.Settings.Default.Save();
            this.UpdateChartWalls();
        }

        /// <summary>
        /// User asked to show or hide inactive planes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void showInactivePlanesToolStripMenuItem_Click(object sender, EventArgs e) {
            showInactivePlanesToolStripMenuItem.Checked = !showInactivePlanesToolStripMenuItem.Checked;
            Properties.Settings.Default.optionShowInactivePlanes = showInactivePlanesToolStripMenuItem.Checked;
            Properties.Settings.Default.Save();
            // Walks every layer surface. layerActive is 1-based, so a layer value of 3 maps to
            // index 2. The active surface is always visible. Every other surface follows the menu
            // check, and their dot series are always hidden. The active layer's dots keep whatever
            // visibility they had.
            for (int i = 0; i < nLayerY; i++) {
                if (i == (int)layerActive.Value - 1) {
                    m_Surface[i].Visible = true;
                } else {
                    if (showInactivePlanesToolStripMenuItem.Checked) {
                        m_Surface[i].Visible = true;
                    } else {
                        m_Surface[i].Visible = false;
                    }
                    m_Dots[i].Visible = false;
                }
                // Every dot series, active or not, is kept out of the legend.
                m_Dots[i].Legend.Mode = Xceed.Chart.Core.SeriesLegendMode.None;
            }
            // Repaints the chart with the new series visibility.
            mapChart.Refresh();
        }

        /// <summary>
        /// User clicked on the "save to report" menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sendToReportToolStripMenuItem_Click(object sender, EventArgs e) {
            addViewGraphToReport();
        }

        /// <summary>
        /// Add to report the current Chart View
        /// </summary>
        private void addViewGraphToReport() {

            try {
                // The dataset is created on the first snapshot, and buildReport repeats the same
                // check. Until then reportDataSet may be null.
                if (reportDataSet == null) {
                    reportDataSet = new ThermalMapReportDataSet();
                }

                // Verification if this view is already in the report
                // 3 cases...
                foreach (DataRow checkRow in reportDataSet.LayerScreenShotTable) {

                    // User is currently in Layout Sone layout visualisation
                    if (this.layoutByLayerOption.Checked) {
                        // A duplicate is a row with the same picker time string and the same
                        // layout text. The layout text is a label caption plus a space and the
                        // plane number, such as label4's caption followed by " 2". The time uses
                        // the full default string, not the minute-only form used later for
                        // matching.
                        if (checkRow["CurrentTime"].ToString().Equals(currentTimeDateTimePicker.Value.ToString())
                            && checkRow["LayoutActive"].ToString().Equals(label4.Text + " " + layerActive.Value.ToString())) {
                            // On a duplicate the user is warned, and nothing is added to the table
                            // or the grid.
                            MessageBox.Show(this, TMapStrings.snapshotAlreadyBelongTo, "Dorvatec ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                    }
                    // User is currently in Depth plane layout visualisation
                    else if (this.layoutByDepthOption.Checked) {
                        // Depth layout builds its text from label2's caption and depthPlaneActive.
                        if (checkRow["CurrentTime"].ToString().Equals(currentTimeDateTimePicker.Value.ToString())
                            && checkRow["LayoutActive"].ToString().Equals(label2.Text + " " + depthPlaneActive.Value.ToString())) {
                            MessageBox.Show(this, TMapStrings.snapshotAlreadyBelongTo, "Dorvatec ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                    }
                    // User is currently in Vertical Plane layout visualisation
                    else {
                        // If neither layer nor depth is selected, the layout is vertical, using
                        // label3's caption and verticalPlaneActive.
                        if (checkRow["CurrentTime"].ToString().Equals(currentTimeDateTimePicker.Value.ToString())
                            && checkRow["LayoutActive"].ToString().Equals(label3.Text + " " + verticalPlaneActive.Value.ToString())) {
                            MessageBox.Show(this, TMapStrings.snapshotAlreadyBelongTo, "Dorvatec ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                    }
                }

                // Current image and caption doesn't exist in report, lets create them
                ThermalMapReportDataSet.LayerScreenShotTableRow imageRow = reportDataSet.LayerScreenShotTable.NewLayerScreenShotTableRow();

                // Generate thumb
                mapChart.Settings.TransparentBackground = false;
                // Transparency was just switched off so the 24-bit bitmap gets a solid background.
                // The frame border is zeroed for the capture, and this method does not set it
                // back.
                mapChart.Background.StandardFrame.Border.Width = 0;
                // This 450x300 render is PNG-encoded into the row's Graph column and serves as the
                // report image.
                Bitmap image = new Bitmap(450, 300, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                mapChart.ImageExport.RenderToBitmap(image);
                imageRow.Graph = imageToByteArray(image);
                // Transparency is switched back on once the report image is captured.
                mapChart.Settings.TransparentBackground = true;

                // CurrentTime keeps the full picker value, seconds included. The grid-to-table
                // matching later compares it only to the minute.
                imageRow.CurrentTime = currentTimeDateTimePicker.Value;
                // LayoutActive is built exactly as in the duplicate check above, so the stored
                // text and the check agree.
                if (this.layoutByLayerOption.Checked) {
                    imageRow.LayoutActive = label4.Text + " " + layerActive.Value.ToString();
                } else if (this.layoutByDepthOption.Checked) {
                    imageRow.LayoutActive = label2.Text + " " + depthPlaneActive.Value.ToString();
                } else {
                    imageRow.LayoutActive = label3.Text + " " + verticalPlaneActive.Value.ToString();
                }

                // The table row is added before the grid row. If the larger render below throws,
                // the table keeps a snapshot that has no grid row.
                reportDataSet.LayerScreenShotTable.AddLayerScreenShotTableRow(imageRow);
                // A second, larger 1000x800 render goes into the grid's image column as a Bitmap,
                // not as bytes.
                image = new Bitmap(1000, 800, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                mapChart.ImageExport.RenderToBitmap(image);
                DataGridViewRowCollection rows = layoutDataGridView.Rows;
                // Cell order follows the grid columns: image, print checkbox (checked by default),
                // date text without seconds, layout text, and empty notes. Later code parses this
                // date text back to find the row's table entry.
                rows.Add(new Object[]{
                    image, 
                    true,
                    currentTimeDateTimePicker.Value.ToShortDateString() + " " + currentTimeDateTimePicker.Value.ToShortTimeString(),
                    imageRow.LayoutActive,
                    ""
                });
            } catch (Exception ex) {
                // Any failure is shown to the user and is not rethrown, so nothing propagates to
                // the menu handler.
                MessageBox.Show(this, ex.Message, "Dorvatec ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Copy the current map to the clipboard
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void copyImageToClipboardToolStripMenuItem_Click(object sender, EventArgs e) {
            // A footer label is added only for the copy. It is small, white and right-aligned, and
            // it is removed again at the end of the method.
            Xceed.Chart.Standard.ChartLabel footerLabel = mapChart.Labels.AddFooter("Generated by Dorvatec ExpressThermo™");
            footerLabel.TextProps.Backplane.Visible = false;
            footerLabel.TextProps.FillEffect.Color = Color.White;
            footerLabel.TextProps.Font = new Font("Tahoma", 7f);
            footerLabel.TextProps.HorzAlign = Xceed.Chart.GraphicsCore.HorzAlign.Right;
            footerLabel.TextProps.VertAlign = Xceed.Chart.GraphicsCore.VertAlign.Top;
            footerLabel.TextProps.TextType = Xceed.Chart.GraphicsCore.TextType.Plain;
            footerLabel.HorizontalMargin = 27;
            footerLabel.VerticalMargin = 96;

            // In demo mode, a large "DEMO" label is laid over the center, 40 percent transparent
            // and rotated by 35.
            if (_DemoMode) {
                Xceed.Chart.Standard.ChartLabel demoText = mapChart.Labels.AddFooter("DEMO");
                demoText.TextProps.Backplane.Visible = false;
                demoText.TextProps.FillEffect.Diffuse = Color.Transparent;
                demoText.TextProps.FillEffect.Ambient = Color.Transparent;
                demoText.TextProps.FillEffect.SetTransparencyPercent(40f);
                demoText.TextProps.Font = new Font("Arial Narrow", 100f, FontStyle.Bold);
                demoText.TextProps.HorzAlign = Xceed.Chart.GraphicsCore.HorzAlign.Center;
                demoText.TextProps.VertAlign = Xceed.Chart.GraphicsCore.VertAlign.Center;
                demoText.TextProps.TextType = Xceed.Chart.GraphicsCore.TextType.Plain;
                demoText.TextProps.Orientation = 35;
                demoText.HorizontalMargin = 50;
                demoText.VerticalMargin = 50;
            }
            // Copies the chart at its on-screen size in 48-bit RGB.
            mapChart.ImageExport.CopyToClipboard(new Size(mapChart.Width, mapChart.Height), PixelFormat.Format48bppRgb, false);
            // Labels are removed by index, so the footer must sit at index 2. That means two
            // labels must already exist before this method runs. Once the footer is gone, the DEMO
            // label added after it moves down to index 2, so the same index is removed again.
            this.mapChart.Labels.RemoveAt(2);
            if (_DemoMode) this.mapChart.Labels.RemoveAt(2);
        }

        /// <summary>
        /// Convert Image to ByteArray - for thumbnails
        /// </summary>
        /// <param name="imageIn"></param>
        /// <returns></returns>
        public byte[] imageToByteArray(System.Drawing.Image imageIn) {
            // Encodes the image as PNG and returns the stream's bytes. The caller keeps the image
            // and its lifetime.
            MemoryStream ms = new MemoryStream();
            imageIn.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
            return ms.ToArray();
        }

        /// <summary>
        /// Previes report button click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void previewButton_Click(object sender, EventArgs e) {
            // The wait cursor spans the whole handler. Because the handler catches its own
            // exceptions, control returns here and the cursor is reset.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            previewButtonHandler();
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// <para>Method to Preview report.</para>
        /// </summary>
        private void previewButtonHandler() {
            try {
                // Copies grid edits back into the dataset. For each grid row, the matching table
                // row gets PrintOk from the checkbox and Notes from the notes cell. The two
                // branches run the same search and differ only in the PrintOk value written.
                for (int i = 0; i < layoutDataGridView.Rows.Count; i++) {
                    if (!(bool)layoutDataGridView.Rows[i].Cells["checkToPrintColumn"].Value) {
                        // id counts table rows in enumeration order so the matched row can be
                        // written through the typed indexer.
                        int id = -1;
                        foreach (DataRow checkRow in reportDataSet.LayerScreenShotTable.Rows) {
                            id++;
                            DateTime checkDateTime1 = (DateTime)checkRow["CurrentTime"];
                            // The grid's date text has no seconds, so both times are formatted to
                            // the minute before comparing. Example: a stored 14:05:42 and a grid
                            // text of 14:05 on the same day both become the same yyyy-MM-dd 14:05
                            // string. The layout text must match too, and the first table row that
                            // matches is used.
                            DateTime checkDateTime2 = DateTime.Parse(layoutDataGridView.Rows[i].Cells["dateTimeColumn"].Value.ToString());
                            String s1 = checkDateTime1.ToString("yyyy-MM-dd HH:mm");
                            String s2 = checkDateTime2.ToString("yyyy-MM-dd HH:mm");
                            if ((s1.Equals(s2)) &&
                                checkRow["LayoutActive"].ToString().Equals(layoutDataGridView.Rows[i].Cells["displayCountourColumn"].Value.ToString())) {
                                reportDataSet.LayerScreenShotTable[id].PrintOk = false;
                                // A note is stored as the notes column header, a colon, a line
                                // break and then the cell text. For header H and text T this gives
                                // "H:" and T on the next line. An empty cell clears the note.
                                if (layoutDataGridView.Rows[i].Cells["notesColumn"].Value.ToString() != "") {
                                    reportDataSet.LayerScreenShotTable[id].Notes = layoutDataGridView.Columns["notesColumn"].HeaderText + ":" +
                                    Environment.NewLine + layoutDataGridView.Rows[i].Cells["notesColumn"].Value.ToString();
                                } else {
                                    reportDataSet.LayerScreenShotTable[id].Notes = "";
                                }
                                // Stops at the first match, so later rows with the same minute and
                                // layout are never updated from this grid row.
                                break;
                            }
                        }
                    } else {
                        {
                            int id = -1;
                            foreach (DataRow checkRow in reportDataSet.LayerScreenShotTable.Rows) {
                                id++;
                                DateTime checkDateTime1 = (DateTime)checkRow["CurrentTime"];
                                DateTime checkDateTime2 = DateTime.Parse(layoutDataGridView.Rows[i].Cells["dateTimeColumn"].Value.ToString());
                                String s1 = checkDateTime1.ToString("yyyy-MM-dd HH:mm");
                                String s2 = checkDateTime2.ToString("yyyy-MM-dd HH:mm");
                                if ((s1.Equals(s2)) &&
                                    checkRow["LayoutActive"].ToString().Equals(layoutDataGridView.Rows[i].Cells["displayCountourColumn"].Value.ToString())) {
                                    reportDataSet.LayerScreenShotTable[id].PrintOk = true;
                                    if (layoutDataGridView.Rows[i].Cells["notesColumn"].Value.ToString() != "") {
                                        reportDataSet.LayerScreenShotTable[id].Notes = layoutDataGridView.Columns["notesColumn"].HeaderText + ":" +
                                        Environment.NewLine + layoutDataGridView.Rows[i].Cells["notesColumn"].Value.ToString();
                                    } else {
                                        reportDataSet.LayerScreenShotTable[id].Notes = "";
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }

                // buildReport runs after the per-row flags are set, so the dataset is complete
                // before it is bound to the report.
                buildReport();

                ThermalMapXReport thermalMapReport = new ThermalMapXReport();

                // An empty template name keeps the built-in layout. If loading throws with the
                // exact message "File not found.", a fresh report replaces the loaded one. Any
                // other loading error is swallowed and the report object is used as it stands.
                if (TMapReportTemplateFileName != "") {
                    try {
                        thermalMapReport.LoadLayout(TMapReportTemplateFileName);
                    } catch (Exception ex) {
                        if (ex.Message.Equals("File not found.")) {
                            thermalMapReport = new ThermalMapXReport();
                        }
                    }
                }

                // The whole dataset, setup table and snapshot table together, is the report's data
                // source.
                thermalMapReport.DataSource = reportDataSet;

                PrintPreviewForm printPreview = new PrintPreviewForm();

                //Give to the Preview the ExpresReport to show
                printPreview.ThermalMapXReport = thermalMapReport;
                printPreview.isThermalMapReport = true;
                // ShowDialog blocks until the preview closes. Only after that does
                // previewButton_Click reset the cursor.
                printPreview.ShowDialog(this);
            } catch (Exception ex) {
                MessageBox.Show(this, ex.Message, "Dorvatec ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Build the report according to user selected options
        /// </summary>
        private void buildReport() {
            // Creates the dataset when no snapshot has been added yet, so the report can still be
            // built without any snapshots.
            if (reportDataSet == null) {
                reportDataSet = new ThermalMapReportDataSet();
            }

            // Merge brings the setup rows into the report table. Every line after it writes row 0,
            // so the merged table must hold at least one row.
            reportDataSet.SetupTable.Merge(setupDataSet.SetupTable);
            reportDataSet.SetupTable[0].FileName = setupNameTextBox.Text;
            reportDataSet.SetupTable[0].ProcessedBy = processByTextBox.Text;
            reportDataSet.SetupTable[0].ProcessNotes = processNotesTextBox.Text;
            // Each summary field joins the caption label's text and the value text with a space.
            reportDataSet.SetupTable[0].SampleRate = programSampleRateLabel.Text + " " + parameterSampeRateTextBox.Text;
            reportDataSet.SetupTable[0].FirstSample = parameterFirstSampleDateLabel.Text + " " + parameterFirstSampleDateTextBox.Text;
            reportDataSet.SetupTable[0].LastSample = parameterLastSampleDateLabel.Text + " " + parameterLastSampleDateTextBox.Text;
            // Check states are stored as codes: Indeterminate 3, Checked 2, Unchecked 1. The
            // humidity and resolution boxes below use the same mapping.
            if (parameterLogTemperatureCheckBox.CheckState == CheckState.Indeterminate)
                reportDataSet.SetupTable[0].LogTemp = 3;
            else if (parameterLogTemperatureCheckBox.CheckState == CheckState.Checked) reportDataSet.SetupTable[0].LogTemp = 2;
            else reportDataSet.SetupTable[0].LogTemp = 1;

            if (parameterLogRelativeHumidityCheckBox.CheckState == CheckState.Indeterminate)
                reportDataSet.SetupTable[0].LogHum = 3;
            else if (parameterLogRelativeHumidityCheckBox.CheckState == CheckState.Checked) reportDataSet.SetupTable[0].LogHum = 2;
            else reportDataSet.SetupTable[0].LogHum = 1;

            if (parameterTempHighResolutionCheckBox.CheckState == CheckState.Indeterminate)
                reportDataSet.SetupTable[0].TempHighRes = 3;
            else if (parameterTempHighResolutionCheckBox.CheckState == CheckState.Checked) reportDataSet.SetupTable[0].TempHighRes = 2;
            else reportDataSet.SetupTable[0].TempHighRes = 1;

            if (parameterHumHighResolutionCheckBox.CheckState == CheckState.Indeterminate)
                reportDataSet.SetupTable[0].HumHighRes = 3;
            else if (parameterHumHighResolutionCheckBox.CheckState == CheckState.Checked) reportDataSet.SetupTable[0].HumHighRes = 2;
            else reportDataSet.SetupTable[0].HumHighRes = 1;
            // Send Graph
            if (logGraphControl.GraphPane.CurveList.Count != 0) {
                // For the capture, the graph is redrawn with the second argument true and rendered
                // at 450x350 and 150 dpi as PNG. It is then redrawn through the one-argument
                // overload, which passes false. This step is skipped when the graph has no curves.
                updateGraph(logGraphControl.GraphPane, true);
                Image image = logGraphControl.GraphPane.GetImage(450, 350, 150);
                reportDataSet.SetupTable[0].Graph = imageToByteArray(image);
                updateGraph(logGraphControl.GraphPane);
            }
            // Send Scratchpad
            if (scratchpadTextBox.Text != "")
                reportDataSet.SetupTable[0].Scratchpad = scratchpadTextBox.Text;
            // Send CriteriaAnalysis
            if (this.criteriaAnalysisCheckBox.Checked) {
                // The flag is written on every build, so it always follows the current checkbox
                // state.
                reportDataSet.SetupTable[0].ShowCriteriaAnalysis = true;
            } else {
                reportDataSet.SetupTable[0].ShowCriteriaAnalysis = false;
            }
            // Send PrintSensorLayout
            if (this.printSensorLayoutCheckBox.Checked) {
                // createChart prepares setupChart, and a 1000x800 render of the sensor layout is
                // then stored as PNG. When the box is unchecked, SensorLayout keeps whatever value
                // it already had.
                createChart();
                setupChart.Background.StandardFrame.Border.Width = 0;
                Bitmap image = new Bitmap(1000, 800, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                setupChart.ImageExport.RenderToBitmap(image);
                reportDataSet.SetupTable[0].SensorLayout = imageToByteArray(image);
            }
        }

        /// <summary>
        /// User try to enter a cell in the tbableof captured picture
        /// Only the checkbox in the table is a valid cell to change
        /// All other cell cannot and will not be changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void layoutDataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e) {
            // Date, image and layout cells are locked because the date and layout text are what
            // pair a grid row with its table row. Editing them would break that match. The print
            // checkbox and the notes cells stay editable.
            if (e.ColumnIndex == this.layoutDataGridView.Columns["dateTimeColumn"].Index ||
                e.ColumnIndex == this.layoutDataGridView.Columns["imageColumn"].Index ||
                e.ColumnIndex == this.layoutDataGridView.Columns["displayCountourColumn"].Index) {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Delete key catch
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void layoutDataGridView_KeyUp(object sender, KeyEventArgs e) {
            // The Delete key goes through the same confirmation and removal as the context menu
            // item.
            if (e.KeyCode == Keys.Delete) {
                this.removeRowFromDataSetAndDataGrid();
            }
        }

        /// <summary>
        /// Remove the selected row for the LayerScreenShotTable
        /// Display a Yes/No message to confirm the removal
        /// </summary>
        private void removeRowFromDataSetAndDataGrid() {
            // Only the first selected row is handled, even when several rows are selected.
            if (this.layoutDataGridView.SelectedRows.Count > 0) {
                // No is the default button, so pressing Enter keeps the row.
                DialogResult result = MessageBox.Show(this, TMapStrings.snapshotRemoveData, "Dorvatec ExpressThermo", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (result == System.Windows.Forms.DialogResult.No) return;
                int id = -1;
                bool found = false;
                foreach (DataRow checkRow in reportDataSet.LayerScreenShotTable.Rows) {
                    id++;
                    // The stored time and the grid's date text are both reduced to minute
                    // precision, because the grid text is written without seconds. The layout is
                    // compared as well. When several snapshots share a minute and a layout, the
                    // first row in the table is the one removed.
                    DateTime checkDateTime1 = (DateTime)checkRow["CurrentTime"];
                    DateTime checkDateTime2 = DateTime.Parse(this.layoutDataGridView.SelectedRows[0].Cells["dateTimeColumn"].Value.ToString());
                    if (checkDateTime1.ToString("yyyy-MM-dd HH:mm").Equals(checkDateTime2.ToString("yyyy-MM-dd HH:mm")) &&
                        checkRow["LayoutActive"].ToString().Equals(this.layoutDataGridView.SelectedRows[0].Cells["displayCountourColumn"].Value.ToString())) {
                        found = true;
                        break;
                    }
                }
                // The grid row is removed even when no table row matched.
                if (found) {
                    reportDataSet.LayerScreenShotTable.RemoveLayerScreenShotTableRow(reportDataSet.LayerScreenShotTable[id]);
                }
                this.layoutDataGridView.Rows.Remove(this.layoutDataGridView.SelectedRows[0]);
            }
        }

        /// <summary>
        /// Shows a context menu when a right click occur on a row
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void layoutDataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e) {
            // A RowIndex of -1 is the column header row. The menu appears only over a row that is
            // already selected, so the Delete item always has a selection to act on.
            if (e.Button == System.Windows.Forms.MouseButtons.Right
                && e.RowIndex > -1
                && this.layoutDataGridView.Rows[e.RowIndex].Selected) {
                this.tableContextMenuStrip.Show(System.Windows.Forms.Cursor.Position);
            }
        }

        /// <summary>
        /// Delete menu clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void deleteToolStripMenuItem_Click(object sender, System.EventArgs e) {
            this.removeRowFromDataSetAndDataGrid();
        }

        /// <summary>
        /// Indicate that the user made some changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void processByTextBox_TextChanged(object sender, EventArgs e) {
            // Only sets the flag, and nothing in these handlers clears it.
            userChangesOccured = true;
        }

        /// <summary>
        /// Indicate that the user made some changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void processNotesTextBox_TextChanged(object sender, EventArgs e) {
            userChangesOccured = true;
        }

        /// <summary>
        /// Print button hit - lock cursor wait and process print
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void printButton_Click(object sender, EventArgs e) {
            // Same cursor handling as previewButton_Click. printButtonHandler catches its own
            // exceptions, so the cursor is reset.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            printButtonHandler();
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Build the report and show the print dialog
        /// </summary>
        private void printButtonHandler() {
            try {
                // Performs the same grid-to-dataset sync as previewButtonHandler, matching each
                // grid row by minute and layout text. Each grid row writes PrintOk and Notes to
                // the first table row that matches.
                for (int i = 0; i < layoutDataGridView.Rows.Count; i++) {
                    if (!(bool)layoutDataGridView.Rows[i].Cells["checkToPrintColumn"].Value) {
                        int id = -1;
                        foreach (DataRow checkRow in reportDataSet.LayerScreenShotTable.Rows) {
                            id++;
                            DateTime checkDateTime1 = (DateTime)checkRow["CurrentTime"];
                            DateTime checkDateTime2 = DateTime.Parse(layoutDataGridView.Rows[i].Cells["dateTimeColumn"].Value.ToString());
                            String s1 = checkDateTime1.ToString("yyyy-MM-dd HH:mm");
                            String s2 = checkDateTime2.ToString("yyyy-MM-dd HH:mm");
                            if ((s1.Equals(s2)) &&
                                checkRow["LayoutActive"].ToString().Equals(layoutDataGridView.Rows[i].Cells["displayCountourColumn"].Value.ToString())) {
                                reportDataSet.LayerScreenShotTable[id].PrintOk = false;
                                if (layoutDataGridView.Rows[i].Cells["notesColumn"].Value.ToString() != "") {
                                    reportDataSet.LayerScreenShotTable[id].Notes = layoutDataGridView.Columns["notesColumn"].HeaderText + ":" +
                                    Environment.NewLine + layoutDataGridView.Rows[i].Cells["notesColumn"].Value.ToString();
                                } else {
                                    reportDataSet.LayerScreenShotTable[id].Notes = "";
                                }
                                break;
                            }
                        }
                    } else {
                        {
                            int id = -1;
                            foreach (DataRow checkRow in reportDataSet.LayerScreenShotTable.Rows) {
                                id++;
                                DateTime checkDateTime1 = (DateTime)checkRow["CurrentTime"];
                                DateTime checkDateTime2 = DateTime.Parse(layoutDataGridView.Rows[i].Cells["dateTimeColumn"].Value.ToString());
                                String s1 = checkDateTime1.ToString("yyyy-MM-dd HH:mm");
                                String s2 = checkDateTime2.ToString("yyyy-MM-dd HH:mm");
                                if ((s1.Equals(s2)) &&
                                    checkRow["LayoutActive"].ToString().Equals(layoutDataGridView.Rows[i].Cells["displayCountourColumn"].Value.ToString())) {
                                    reportDataSet.LayerScreenShotTable[id].PrintOk = true;
                                    if (layoutDataGridView.Rows[i].Cells["notesColumn"].Value.ToString() != "") {
                                        reportDataSet.LayerScreenShotTable[id].Notes = layoutDataGridView.Columns["notesColumn"].HeaderText + ":" +
                                        Environment.NewLine + layoutDataGridView.Rows[i].Cells["notesColumn"].Value.ToString();
                                    } else {
                                        reportDataSet.LayerScreenShotTable[id].Notes = "";
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }

                // The report is built after the flags are copied, so printing reflects the current
                // checkboxes and notes.
                buildReport();

                ThermalMapXReport thermalMapReport = new ThermalMapXReport();

                // Template handling is the same as in preview. Only the exact "File not found."
                // message replaces the report, and other loading errors are ignored.
                if (TMapReportTemplateFileName != "") {
                    try {
                        thermalMapReport.LoadLayout(TMapReportTemplateFileName);
                    } catch (Exception ex) {
                        if (ex.Message.Equals("File not found.")) {
                            thermalMapReport = new ThermalMapXReport();
                        }
                    }
                }

                thermalMapReport.DataSource = reportDataSet;

                // Demo mode adds a text watermark to the printed report. The preview path above
                // sets no watermark.
                if (this._DemoMode) {
                    thermalMapReport.Watermark.Text = "DEMO DEMO DEMO DEMO";
                }

                // Call PrintDialog here
                thermalMapReport.PrintDialog();
            } catch (Exception ex) {
                MessageBox.Show(this, ex.Message, "Dorvatec ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Redraws the pane with the flag false. buildReport calls the two-argument form with true
        /// only while it captures the report image, then comes back through this overload.
        /// </summary>
        public void updateGraph(ZedGraph.GraphPane pane) {
            updateGraph(pane, false);
        }

        #endregion

    }
}
