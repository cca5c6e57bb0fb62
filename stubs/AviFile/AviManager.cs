// Stand-in for the outside library "AviFile" (AviManager, VideoStream), used to export the thermal-map
// animation. It writes an uncompressed AVI in plain managed code: RIFF 'AVI ' with hdrl (avih, and strl
// with strh and a 24-bit BITMAPINFOHEADER strf), movi holding one '00db' bottom-up DIB chunk per frame,
// and an idx1 index. The frame and byte counts are patched in when the file is closed. One video stream
// per file; the compress flag is ignored (frames are always stored uncompressed), and every frame must
// have the first frame's size.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace AviFile
{
	public class AviManager
	{
		private readonly BinaryWriter writer;
		private VideoStream stream;

		/// <summary>Creates fileName; opening an existing AVI (open = true) is not supported.</summary>
		public AviManager(string fileName, bool open)
		{
			if (open)
				throw new NotSupportedException("Opening an existing AVI file is not supported.");
			writer = new BinaryWriter(File.Create(fileName));
		}

		public VideoStream AddVideoStream(bool compress, double frameRate, Bitmap firstFrame)
		{
			if (stream != null)
				throw new InvalidOperationException("Only one video stream can be written.");
			stream = new VideoStream(writer, frameRate, firstFrame);
			return stream;
		}

		public void Close()
		{
			stream?.Finish();
			stream = null;
			writer.Close();
		}
	}

	public class VideoStream
	{
		private readonly BinaryWriter w;
		private readonly int width, height, frameSize;
		private readonly List<long> frameOffsets = new List<long>();
		private readonly long totalFramesAt, lengthAt, moviSizeAt;

		internal VideoStream(BinaryWriter writer, double frameRate, Bitmap firstFrame)
		{
			w = writer;
			width = firstFrame.Width;
			height = firstFrame.Height;
			frameSize = (width * 3 + 3) / 4 * 4 * height;
			int rate = (int)Math.Round(frameRate * 1000);

			FourCC("RIFF"); w.Write(0); FourCC("AVI ");
			FourCC("LIST"); w.Write(192); FourCC("hdrl");
			FourCC("avih"); w.Write(56);
			w.Write((int)Math.Round(1000000 / frameRate));	// microseconds per frame
			w.Write((int)Math.Min(int.MaxValue, (long)frameSize * rate / 1000));	// max bytes per second
			w.Write(0);	// padding granularity
			w.Write(0x10);	// AVIF_HASINDEX
			totalFramesAt = w.BaseStream.Position;
			w.Write(0);	// total frames, patched
			w.Write(0);	// initial frames
			w.Write(1);	// streams
			w.Write(frameSize);	// suggested buffer size
			w.Write(width); w.Write(height);
			w.Write(new byte[16]);	// reserved

			FourCC("LIST"); w.Write(116); FourCC("strl");
			FourCC("strh"); w.Write(56);
			FourCC("vids"); FourCC("DIB ");
			w.Write(0);	// flags
			w.Write(0);	// priority and language
			w.Write(0);	// initial frames
			w.Write(1000); w.Write(rate);	// scale and rate: rate / scale = frames per second
			w.Write(0);	// start
			lengthAt = w.BaseStream.Position;
			w.Write(0);	// length in frames, patched
			w.Write(frameSize);	// suggested buffer size
			w.Write(-1);	// quality
			w.Write(0);	// sample size
			w.Write((short)0); w.Write((short)0); w.Write((short)width); w.Write((short)height);

			FourCC("strf"); w.Write(40);
			w.Write(40); w.Write(width); w.Write(height);	// BITMAPINFOHEADER; positive height = bottom-up
			w.Write((short)1); w.Write((short)24);	// planes, bits per pixel
			w.Write(0);	// BI_RGB
			w.Write(frameSize);
			w.Write(new byte[16]);	// resolution, colours used, colours important

			FourCC("LIST");
			moviSizeAt = w.BaseStream.Position;
			w.Write(0);	// patched
			FourCC("movi");
			AddFrame(firstFrame);
		}

		public void AddFrame(Bitmap frame)
		{
			if (frame.Width != width || frame.Height != height)
				throw new ArgumentException("Every frame must be " + width + "x" + height + " pixels.");
			BitmapData data = frame.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
			try
			{
				int stride = frameSize / height;
				byte[] row = new byte[stride];
				frameOffsets.Add(w.BaseStream.Position);
				FourCC("00db"); w.Write(frameSize);
				for (int y = height - 1; y >= 0; y--)
				{
					Marshal.Copy(data.Scan0 + y * data.Stride, row, 0, width * 3);
					w.Write(row);
				}
			}
			finally
			{
				frame.UnlockBits(data);
			}
		}

		// Writes idx1 (offsets count from the 'movi' tag) and fills in the counts and sizes.
		internal void Finish()
		{
			long moviEnd = w.BaseStream.Position;
			FourCC("idx1"); w.Write(frameOffsets.Count * 16);
			foreach (long offset in frameOffsets)
			{
				FourCC("00db");
				w.Write(0x10);	// AVIIF_KEYFRAME
				w.Write((int)(offset - moviSizeAt - 4));
				w.Write(frameSize);
			}
			long end = w.BaseStream.Position;
			Patch(4, end - 8);
			Patch(moviSizeAt, moviEnd - moviSizeAt - 4);
			Patch(totalFramesAt, frameOffsets.Count);
			Patch(lengthAt, frameOffsets.Count);
		}

		private void Patch(long at, long value)
		{
			w.BaseStream.Position = at;
			w.Write((int)value);
		}

		private void FourCC(string tag) { w.Write(Encoding.ASCII.GetBytes(tag)); }
	}
}
