/*
 * Builds the setup preview chart, saves the setup as a signed XML file, asks about unsaved changes
 * on close, keeps display options in user settings, and exports the map animation to an AVI file.
 * The chart is a stack of per-layer mesh surfaces with dot markers and transparent boundary walls.
 * The save handler and the closing handler share userChangesOccured: a successful save clears it,
 * and closing reads it again after triggering a save. The AVI export steps a timestamp from
 * firstTimeStamp toward lastTimeStamp in sampleRate-second steps and renders each state of
 * mapChart into a bitmap frame. It advances currentFrame while a background worker keeps a
 * progress window open.
 */
using System;
using System.Threading;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Forms;
using Xceed.Chart;
using Xceed.Chart.Core;
using Xceed.Chart.Standard;
using Xceed.Chart.GraphicsCore;
using ThermalMapping.Resources;
using ZedGraph;
using System.IO;
using System.Xml;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using AviFile;

namespace ThermalMapping
{
    public partial class ThermalMapForm : DotNetMagicForm
    {
        /// <summary>
        /// Rebuilds setup_Chart from nothing for the current grid size, so it can be called again
        /// whenever nVerticalX, nLayerY or nDepthZ change.
        /// </summary>
        private void createChart()
        {
            // convert to local variables
            int vertical = nVerticalX;
            int layer = nLayerY;
            int depth = nDepthZ;

            //cell dimesions
            double xCell = 1;
            // All three cell sizes are 1, so every plotted coordinate below equals its grid index.
            double yCell = 1;
            double zCell = 1;

            // clear old data
            setup_Chart.Series.Clear();

            //Surface + Colors, in arrays of this chart's own: the fields of the same names are the map's
            MeshSurfaceSeries[] m_Surface = new MeshSurfaceSeries[nLayerY];
            // Each layer gets two series: a translucent palette surface and a dots-only series
            // that marks the sensor positions of that layer.
            MeshSurfaceSeries[] m_Dots = new MeshSurfaceSeries[nLayerY];

            for (int i = 0; i < nLayerY; i++)
            {
                m_Surface[i] = (MeshSurfaceSeries)setup_Chart.Series.Add(
                    Xceed.Chart.Core.SeriesType.MeshSurface);
                m_Surface[i].Name = "layer " + i.ToString();
                m_Surface[i].FillStyle = SurfaceFillStyle.Palette;
                m_Surface[i].FrameStyle = SurfaceFrameStyle.MeshContour;
                m_Surface[i].PaletteFrame = true;
                m_Surface[i].AutomaticPalette = true;
                m_Surface[i].FrameLine.Width = 1;
                // The grid is nVerticalX by nDepthZ, so every layer covers the full horizontal
                // footprint and differs only in its first coordinate.
                m_Surface[i].Data.SetGridSize(nVerticalX, nDepthZ);

                // make it transparent
                m_Surface[i].FillEffect.SetTransparencyPercent(50.0f);

                // create dots for location
                m_Dots[i] = (MeshSurfaceSeries)setup_Chart.Series.Add(
                    Xceed.Chart.Core.SeriesType.MeshSurface);
                m_Dots[i].Name = "layer dots" + i.ToString();
                m_Dots[i].FillStyle = SurfaceFillStyle.None;
                m_Dots[i].FrameStyle = SurfaceFrameStyle.Dots;
                m_Dots[i].FrameLine.Color = Color.DarkGray;
                m_Dots[i].FrameLine.Width = 5;
                m_Dots[i].Data.SetGridSize(nVerticalX, nDepthZ);
            }

            // Scale axes and set maximum limits
            double maxLimit = Math.Max((vertical - 1) * xCell,
                (layer - 1) * yCell);
            // All three axes get the same maximum so the grid keeps its proportions. For example,
            // 5 vertical, 3 layers and 4 deep gives max(4, 2) = 4, then max(4, 3) = 4 on every
            // axis.
            maxLimit = Math.Max(maxLimit, (depth - 1) * zCell);
            setup_Chart.Axis(StandardAxis.PrimaryX).NumericScale.Max = maxLimit;
            setup_Chart.Axis(StandardAxis.PrimaryY).NumericScale.Max = maxLimit;
            setup_Chart.Axis(StandardAxis.Depth).NumericScale.Max = maxLimit;

            // These coordinates are also read after the loops. The back and right walls take their
            // far positions from the values that y and z hold when the loops end.
            double x = 0, z = 0, y = 0;

            // XZ plane in low layers
            if (nDepthZ < nVerticalX)
            {
                // Both branches write the same coordinates to the same cells and differ only in
                // loop nesting. Neither runs when nVerticalX is 1 or less and nDepthZ is not
                // smaller than it, which leaves the dots unset.
                x = 0;
                for (int ky = 0; ky < nLayerY; ky++)
                {
                    z = 0;

                    for (int kz = 0; kz < nVerticalX; kz++)
                    {
                        y = 0;

                        for (int kx = 0; kx < nDepthZ; kx++)
                        {
                            // The surface cells are set to DBNull, so nothing is drawn from them
                            // here. Only the dot series carries the positions, with x from the
                            // layer, z from the vertical index and y from the depth index.
                            m_Surface[ky].Data.SetValue(kz, kx, DBNull.Value, DBNull.Value, DBNull.Value);
                            m_Dots[ky].Data.SetValue(kz, kx, x, z, y);
                            y += zCell;
                        }
                        z += xCell;
                    }
                    x += yCell;
                }
            }
            else if (nVerticalX > 1)
            {
                // XZ plane in low layers
                // long and flat DataGrid needs handling differently because
                // some axis are now very small and the engine stops rendering
                x = 0;
                // Here depth is the outer index and vertical the inner, the reverse of the branch
                // above.
                for (int ky = 0; ky < nLayerY; ky++)
                {
                    y = 0;
                    for (int kx = 0; kx < nDepthZ; kx++)
                    {
                        z = 0;
                        for (int kz = 0; kz < nVerticalX; kz++)
                        {
                            m_Surface[ky].Data.SetValue(kz, kx, DBNull.Value, DBNull.Value, DBNull.Value);
                            m_Dots[ky].Data.SetValue(kz, kx, x, z, y);
                            z += xCell;
                        }
                        y += zCell;
                    }
                    x += yCell;
                }
            }

            // master surface plane
            if (nDepthZ > 1 && nVerticalX > 1)
            {
                // The front wall is a vertical-by-layer sheet at depth 0. It and the next two
                // walls are drawn only when the grid has more than one cell in both horizontal
                // directions.
                MeshSurfaceSeries masterSurface = (MeshSurfaceSeries)setup_Chart.Series.Add(
                    Xceed.Chart.Core.SeriesType.MeshSurface);
                masterSurface.Name = "front wall";
                masterSurface.FillStyle = SurfaceFillStyle.Palette;
                masterSurface.FrameStyle = SurfaceFrameStyle.None;
                masterSurface.PaletteFrame = true;
                masterSurface.AutomaticPalette = true;
                masterSurface.Data.SetGridSize(nVerticalX, nLayerY);

                // make it transparent
                masterSurface.FillEffect.SetTransparencyPercent(30.0f);

                x = 0;
                for (int ky = 0; ky < nLayerY; ky++)
                {
                    z = 0;
                    for (int kx = 0; kx < nVerticalX; kx++)
                    {
                        // The third coordinate is fixed at 0, which pins this sheet to the front
                        // face.
                        masterSurface.Data.SetValue(kx, ky, x, z, 0);
                        z += xCell;
                    }
                    x += yCell;
                }
            }

            // second plane
            if (nDepthZ > 1 && nVerticalX > 1)
            {
                MeshSurfaceSeries masterSurface = (MeshSurfaceSeries)setup_Chart.Series.Add(
                    Xceed.Chart.Core.SeriesType.MeshSurface);
                masterSurface.Name = "back wall";
                masterSurface.FillStyle = SurfaceFillStyle.Palette;
                masterSurface.FrameStyle = SurfaceFrameStyle.None;
                masterSurface.PaletteFrame = true;
                masterSurface.AutomaticPalette = true;
                masterSurface.Data.SetGridSize(nVerticalX, nLayerY);

                // make it transparent
                masterSurface.FillEffect.SetTransparencyPercent(30.0f);

                x = 0;
                for (int ky = 0; ky < nLayerY; ky++)
                {
                    z = 0;
                    for (int kx = 0; kx < nVerticalX; kx++)
                    {
                        // When the loops above finish, y holds nDepthZ * zCell, so y - zCell
                        // places this wall at the last depth index. With nDepthZ = 4 it sits at 3.
                        masterSurface.Data.SetValue(kx, ky, x, z, y - zCell);
                        z += xCell;
                    }
                    x += yCell;
                }
            }

            // left wall
            if (nDepthZ > 1 && nVerticalX > 1)
            {
                MeshSurfaceSeries masterSurface = (MeshSurfaceSeries)setup_Chart.Series.Add(
                    Xceed.Chart.Core.SeriesType.MeshSurface);
                masterSurface.Name = "left wall";
                masterSurface.FillStyle = SurfaceFillStyle.Palette;
                masterSurface.FrameStyle = SurfaceFrameStyle.None;
                masterSurface.PaletteFrame = true;
                masterSurface.AutomaticPalette = true;
                masterSurface.Data.SetGridSize(nDepthZ, nLayerY);

                // make it transparent
                masterSurface.FillEffect.SetTransparencyPercent(30.0f);

                x = 0;
                for (int ky = 0; ky < nLayerY; ky++)
                {
                    y = 0;
                    for (int kx = 0; kx < nDepthZ; kx++)
                    {
                        // The second argument is fixed at 0, which places this depth-by-layer
                        // sheet on the z = 0 side.
                        masterSurface.Data.SetValue(kx, ky, x, 0, y);
                        y += zCell;
                    }
                    x += yCell;
                }
            }

            // right wall
            if (nVerticalX > 1)
            {
                MeshSurfaceSeries masterSurface = (MeshSurfaceSeries)setup_Chart.Series.Add(
                  Xceed.Chart.Core.SeriesType.MeshSurface);
                masterSurface.Name = "right wall";
                masterSurface.FillStyle = SurfaceFillStyle.Palette;
                masterSurface.FrameStyle = SurfaceFrameStyle.None;
                masterSurface.PaletteFrame = true;
                masterSurface.AutomaticPalette = true;
                masterSurface.Data.SetGridSize(nDepthZ, nLayerY);

                // make it transparent
                masterSurface.FillEffect.SetTransparencyPercent(30.0f);

                x = 0;
                for (int ky = 0; ky < nLayerY; ky++)
                {
                    y = 0;
                    for (int kx = 0; kx < nDepthZ; kx++)
                    {
                        // z ends the loops above at nVerticalX * xCell, so z - xCell puts this
                        // wall on the last vertical column. This wall needs only nVerticalX > 1.
                        masterSurface.Data.SetValue(kx, ky, x, z - xCell, y);
                        y += zCell;
                    }
                    x += yCell;
                }
            }

            // kill the legend since it's not useful
            setupChart.Legends.Clear();

            // render changes
            setupChart.Refresh();
        }

        /// <summary>
        /// Shows a wait cursor while the dialog and the file writing run on the UI thread.
        /// </summary>
        private void saveButton_Click(System.Object sender, System.EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // Returns after a cancel or an error as well, so the cursor is restored in every case.
            saveFileHandler();
            Cursor = Cursors.Default;
        }

        private void saveFileHandler()
        {
            // The name that stays is the one from the dialog; this empty value is replaced before
            // any use.
            string saveFileName = "";

            // configure the file selection dialog
            saveSetupFileDialog.Filter = TMapStrings.SetupFileDialogFilter;
            saveSetupFileDialog.Title = TMapStrings.SaveSetupFile;
            saveSetupFileDialog.FileName = setupNameTextBox.Text;

            // show the dialog and check the result
            DialogResult result = saveSetupFileDialog.ShowDialog(this);
            // A cancelled dialog leaves userChangesOccured unchanged. The closing handler relies
            // on this to keep the form open.
            if (result != DialogResult.OK)
                return;

            // try to save the file
            saveFileName = saveSetupFileDialog.FileName;
            // Any exception from writing, copying or deleting is reported in a message box, and
            // the unsaved-changes flag keeps its current value.
            try
            {
                // remember to delete one file or the other

                // save XML file
                String tmpXmlFile = Path.ChangeExtension(saveFileName, "xml");
                // The signed content goes first to a file with an .xml extension next to the
                // target. That file is then copied over the chosen name, replacing any existing
                // file, and removed.
                FileStream fileToOutput = (FileStream)File.Create(tmpXmlFile);
                WriteToFile(fileToOutput);
                fileToOutput.Flush();
                fileToOutput.Close();

                // finalize etm file
                File.Copy(tmpXmlFile, saveFileName, true);
                File.Delete(tmpXmlFile);

                MessageBox.Show(this, TMapStrings.stringFileSaved, "Dorvatec ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The flag is cleared only after the copy and delete have succeeded. FormClosing
                // checks this flag to decide whether to cancel.
                userChangesOccured = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "Dorvatec ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Puts the form's text into the setup data, serialises the DataSet, adds an enveloped
        /// XML-DSig RSA signature and writes the result to the given stream. The caller keeps
        /// ownership of the stream.
        /// </summary>
        private void WriteToFile(Stream fileToOutput)
        {
            // fill in optional values
            setupDataSet.SetupTable[0].ProcessedBy = processByTextBox.Text;
            // Both assignments go to row 0, so SetupTable must already hold at least one row.
            setupDataSet.SetupTable[0].ProcessNotes1 = processNotesTextBox.Text;

            // Load the payload file
            XmlDocument myDoc = new XmlDocument();
            // With no resolver, loading does not fetch external DTDs or entities referenced by the
            // XML.
            myDoc.XmlResolver = null;

            // BAD HACK - DataSet->Doc requires chirality open/close
            // save setup data to temporary file
            String tempPath = System.IO.Path.GetTempPath();
            // The DataSet is written without schema to a fixed name in the temp folder and read
            // back, so repeated saves reuse and overwrite the same file.
            String tmpXmlFile = tempPath + "\\tmp.xml";
            setupDataSet.WriteXml(tmpXmlFile, XmlWriteMode.IgnoreSchema);

            // load file
            myDoc.Load(tmpXmlFile);

            // The signing key comes from the CSP blob in sk, decoded from Base64.
            RSACryptoServiceProvider rsaKey = new RSACryptoServiceProvider();

            // hardcoded dorvatec signing key
            rsaKey.ImportCspBlob(Convert.FromBase64String(sk));

            // Sign the XML document with the
            // RSA signing key
            SignedXml signedXml = new SignedXml(myDoc);
            // The Reference below uses an empty Uri, which means the whole document is digested.
            signedXml.SigningKey = rsaKey;

            // Create a reference to be signed.
            Reference reference = new Reference();
            // The Id is written into the Reference element of the signature and is not part of the
            // digest.
            reference.Uri = "";
            reference.Id = "ExpressThermo Thermal Map File Signature v1";
            XmlDsigEnvelopedSignatureTransform env =
                new XmlDsigEnvelopedSignatureTransform();
            // The enveloped transform drops the Signature element when the digest is computed.
            // That lets the signature be appended to the same root afterwards without invalidating
            // it.
            reference.AddTransform(env);

            // Add the reference to the SignedXml object.
            signedXml.AddReference(reference);

            // Compute the Signature.
            signedXml.ComputeSignature();

            // Get the XML representation of the signature and save
            // it to an XmlElement object.
            XmlElement xmlDigitalSignature = signedXml.GetXml();

            // Append the element to the XML document.
            myDoc.DocumentElement.AppendChild(myDoc.ImportNode(
                xmlDigitalSignature, true));

            // Save signed XML file
            XmlWriter writer = System.Xml.XmlWriter.Create(fileToOutput);
            // WriteContentTo writes the document's children. Because XmlWriter.Create does not
            // close the stream by default, the caller can still flush and close it.
            myDoc.WriteContentTo(writer);
            writer.Flush();
            writer.Close();
        }

        // check for unsaved changes
        private void ThermalMapForm_FormClosing(
            object sender,
            FormClosingEventArgs e)
        {
            // The form stays open only when the user chose to save and the save did not complete,
            // for example when the file dialog was cancelled.
            if (userChangesOccured)
            {
                // Yes is the default button, so pressing Enter chooses to save.
                DialogResult result =
                    MessageBox.Show(this, TMapStrings.msgSaveChanges,
                        "Dorvatec ExpressThermo", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                if (result == DialogResult.Yes)
                {
                    // PerformClick raises the save button's click handler before it returns, so
                    // the next line reads the flag as that save left it.
                    saveButton.PerformClick();
                    // Cancel is true only if the flag is still set, that is when the save was
                    // cancelled or failed.
                    e.Cancel = userChangesOccured;
                }
                else
                {
                    // don't prompt again
                    userChangesOccured = false;
                }
            }
        }

        // need to redraw chart
        private void colorGradientCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The manual gradient limits are editable only while automatic scaling is off.
            gradientSettingsGroupBox.Enabled = !gradientColorAutoCheckBox.Checked;
            UpdateChart();

            // save it 
            Properties.Settings.Default.optionAutomaticScale = gradientColorAutoCheckBox.Checked;
            // Save writes the user settings straight away, so the choice survives a crash or an
            // unsaved exit. The other option handlers below do the same.
            Properties.Settings.Default.Save();
        }

        // need to redraw chart
        private void gradientMaxTemperatureEnable_CheckedChanged(object sender, EventArgs e)
        {
            // Each gradient control only triggers a full redraw; UpdateChart is expected to read
            // the current values from the controls.
            UpdateChart();
        }

        // need to redraw chart
        private void gradientMaxTemperature_ValueChanged(object sender, EventArgs e)
        {
            UpdateChart();
        }

        // need to redraw chart
        private void gradientMinTemperatureEnable_CheckedChanged(object sender, EventArgs e)
        {
            UpdateChart();
        }

        // need to redraw chart
        private void gradientMinTemperature_ValueChanged(object sender, EventArgs e)
        {
            UpdateChart();
        }

        // need to redraw chart
        private void gradientColorDivisions_ValueChanged(object sender, EventArgs e)
        {
            UpdateChart();
        }

        // need to redraw chart
        private void animationSpeedNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // realtime timer update
            animationTimer.Interval = (int)animationSpeedNumericUpDown.Value;

            // save it 
            Properties.Settings.Default.optionAnimationSpeed = (int)animationSpeedNumericUpDown.Value;
            // The same value is the timer interval in milliseconds and also sets the AVI frame
            // rate, e.g. 250 ms gives 4 frames per second.
            Properties.Settings.Default.Save();
        }

        // toggle axis labels
        private void showAxisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item's checked state is the stored flag itself, so it is toggled before
            // UpdateAxisVisibility reads it.
            showAxisToolStripMenuItem.Checked = !showAxisToolStripMenuItem.Checked;
            UpdateAxisVisibility();

            // save it 
            Properties.Settings.Default.optionAxisVisible = showAxisToolStripMenuItem.Checked;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Runs the whole export on the UI thread; the menu item stays disabled until it finishes.
        /// </summary>
        private void exportAnimationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportAnimationHandler();
        }

        /// <summary>
        /// Renders mapChart once per sample step and writes each render as an AVI frame, while a
        /// background worker keeps a progress window open.
        /// </summary>
        private void ExportAnimationHandler()
        {
            // configure the file selection dialog
            saveAVIFileDialog.Filter = TMapStrings.AVIExportDialogFilter;
            saveAVIFileDialog.Title = TMapStrings.AVIExportSaveFile;

            // show the dialog and check the result
            DialogResult result = saveAVIFileDialog.ShowDialog(this);
            if (result != DialogResult.OK)
                return;

            // disable button
            exportAnimationToolStripMenuItem.Enabled = false;

            // The worker opens the progress window while the loop below runs. currentFrame and
            // maxFrames are set just after this call.
            AVIExportBW.RunWorkerAsync();

            // reset status counter
            currentFrame = 0;
            // The cast applies to TotalSeconds before dividing. A 3600-second log with sampleRate
            // 60 gives 60 frames.
            maxFrames = (int)(lastTimeStamp - firstTimeStamp).TotalSeconds / sampleRate;
            // Milliseconds per frame converted to frames per second: 1 / 500 * 1000 = 2.
            frameRate = 1.0 / (double)animationSpeedNumericUpDown.Value * 1000.0;

            // build animation file
            this.Refresh();
            // Layout stays suspended for the whole export so that resizing does not disturb the
            // rendered chart size between frames.
            this.SuspendLayout();

            // create the avi object
            AviManager aviMan = new AviManager(saveAVIFileDialog.FileName, false);

            // movingFrame is the timestamp shown in the labels; nextFrame, one step ahead, is what
            // UpdateChart loads.
            DateTime movingFrame = firstTimeStamp;

            // add a timestamp to each frame
            ChartLabel frameStamp = mapChart.Labels.AddFooter("Generated by Dorvatec ExpressThermo™");
            frameStamp.TextProps.Backplane.Visible = false;
            frameStamp.TextProps.FillEffect.Color = Color.White;
            frameStamp.TextProps.Font = new Font("Tahoma", 7);
            frameStamp.TextProps.HorzAlign = Xceed.Chart.GraphicsCore.HorzAlign.Right;
            frameStamp.TextProps.VertAlign = Xceed.Chart.GraphicsCore.VertAlign.Center;
            frameStamp.TextProps.TextType = Xceed.Chart.GraphicsCore.TextType.Viewport;
            // The footer is appended after the two existing labels, so it becomes Labels[2], the
            // index removed in the finally block.
            frameStamp.HorizontalMargin = 27;
            frameStamp.VerticalMargin = 96;
            // An exception stops the export at the current frame, and the frames written so far
            // are kept when the file is closed.
            try
            {
                DateTime startFrame = movingFrame;
                DateTime nextFrame = movingFrame.AddSeconds(sampleRate);
                // Labels 0 and 1 are the elapsed-time and date labels. They are made white only
                // for the export and set back to transparent afterwards.
                mapChart.Labels[0].Text = TMapStrings.AVIElapsedLabel + TimeSpan.Zero.ToString();
                mapChart.Labels[1].Text = TMapStrings.AVITotalTimeLabel +
                    startFrame.ToShortDateString() + " " +
                    startFrame.ToShortTimeString();
                mapChart.Labels[0].TextProps.FillEffect.Color = Color.White;
                mapChart.Labels[1].TextProps.FillEffect.Color = Color.White;

                // scratch bitmap for saving render
                bitmapCopy = new Bitmap(
                    mapChart.Width,
                    mapChart.Height,
                    System.Drawing.Imaging.PixelFormat.Format24bppRgb);

                // load the graph + render to image
                UpdateChart(nextFrame);
                // Each frame uses a new 24-bit bitmap at the chart's current size. This one also
                // sets the video stream's format through AddVideoStream.
                mapChart.ImageExport.RenderToBitmap(bitmapCopy);

                // load up the first frame
                VideoStream aviVStream = aviMan.AddVideoStream(true, frameRate, bitmapCopy);
                // The bitmap is disposed as soon as it has been added to the stream; the next
                // frame allocates a new one.
                bitmapCopy.Dispose();

                // update progress
                Interlocked.Increment(ref currentFrame);

                // add frames
                while (true)
                {
                    // The loop ends once one more step would pass lastTimeStamp. With sampleRate
                    // 60 and a 180-second span it adds frames at 60, 120 and 180 seconds.
                    nextFrame = movingFrame.AddSeconds(sampleRate);
                    if (nextFrame > lastTimeStamp)
                        break;

                    movingFrame = movingFrame.AddSeconds(sampleRate);
                    mapChart.Labels[0].Text = TMapStrings.AVIElapsedLabel +
                        movingFrame.Subtract(firstTimeStamp).ToString();
                    mapChart.Labels[1].Text = TMapStrings.AVITotalTimeLabel +
                        movingFrame.ToShortDateString() + " " +
                        movingFrame.ToShortTimeString();

                    // slow slow process
                    bitmapCopy = new Bitmap(
                        mapChart.Width,
                        mapChart.Height,
                        System.Drawing.Imaging.PixelFormat.Format24bppRgb);

                    // load the graph + render to image
                    UpdateChart(nextFrame);
                    mapChart.ImageExport.RenderToBitmap(bitmapCopy);

                    // next frame + cleanup
                    aviVStream.AddFrame(bitmapCopy);
                    // The increment uses Interlocked because the counter is shared with the
                    // progress window run by the worker thread.
                    bitmapCopy.Dispose();

                    // update progress
                    Interlocked.Increment(ref currentFrame);
                }
            }
            catch (Exception ex)
            {
                // report to the user
                MessageBox.Show(this, ex.Message, "Dorvatec ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // remove the artificial footer timestamp
                mapChart.Labels.RemoveAt(2);

                // close out file on error + restore normal timestamp
                aviMan.Close();
            }

            // The normal view hides the timestamp labels again. This and the re-enable below also
            // run after an export error has been reported.
            mapChart.Labels[0].TextProps.FillEffect.Color = Color.Transparent;
            // Afterwards the picker is reset to the first timestamp, which returns the view to the
            // start of the log.
            mapChart.Labels[1].TextProps.FillEffect.Color = Color.Transparent;
            currentTimeDateTimePicker.Value = this.firstTimeStamp;

            // enable menu button
            exportAnimationToolStripMenuItem.Enabled = true;
            // Re-enabling the menu item allows the next export; the layout suspended before
            // rendering resumes here.
            this.ResumeLayout();
        }

        // this guy controls the UI Form since some updates error if on the main thread
        // see: http://msdn2.microsoft.com/en-us/library/aa645740(VS.71).aspx
        private void AVIExportBW_DoWork(object sender, DoWorkEventArgs e)
        {
            // The dialog gets this form as parentForm, which gives it access to the frame
            // counters.
            AVIExportProgress progressForm = new AVIExportProgress();
            progressForm.parentForm = this;

            // ShowDialog blocks the worker thread until the progress window closes, then the
            // window is disposed.
            progressForm.ShowDialog();
            progressForm.Dispose();
        }

        /// <summary>
        /// The body is empty, so progress reports from the worker have no effect here.
        /// </summary>
        private void AVIExportBW_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// The body is empty, so the worker's completion triggers nothing further here.
        /// </summary>
        private void AVIExportBW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        /// <summary>
        /// Redraws the map and, only while the graph tab is visible, rebuilds the log graph and
        /// resets its zoom to the full data range.
        /// </summary>
        private void layoutShowTempRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            UpdateChart();

            // time to update the graphs?
            if (graphTabPage.Visible)
            {
                // The parent's layout is suspended while the graph is rebuilt and zoomed out, then
                // resumed.
                logGraphControl.Parent.SuspendLayout();
                updateGraph(logGraphControl.GraphPane);
                logGraphControl.ZoomOutAll(logGraphControl.GraphPane);
                logGraphControl.Parent.ResumeLayout();
            }
        }

        /// <summary>
        /// Same steps as the temperature handler, for the humidity choice.
        /// </summary>
        private void layoutShowHumRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            UpdateChart();

            // time to update the graphs?
            if (graphTabPage.Visible)
            {
                logGraphControl.Parent.SuspendLayout();
                updateGraph(logGraphControl.GraphPane);
                logGraphControl.ZoomOutAll(logGraphControl.GraphPane);
                logGraphControl.Parent.ResumeLayout();
            }
        }

        /// <summary>
        /// A change in resolution is applied only by a full redraw.
        /// </summary>
        private void resolutionNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            UpdateChart();
        }

        #region Dispose
        /// <summary>
        /// Standard designer dispose pattern: components holds the designer-created components and
        /// is released only on explicit disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // During finalisation (disposing is false) only the base class cleanup runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
