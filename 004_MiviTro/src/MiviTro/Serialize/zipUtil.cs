using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;
using ICSharpCode.SharpZipLib.Zip.Compression;

namespace MiviTro.Serialize
{
    public static class zipUtil
	{
		/// <param name="fileName">File name as it should appear in the archive</param>
		/// <param name="zipFileName">Output archive filename</param>
		public static StreamWriter getZipFileWriter(string fileName, string zipFileName)
		{

			ZipOutputStream LOSC = new ZipOutputStream(System.IO.File.Create(zipFileName));
			ZipEntry LENT = new ZipEntry(fileName);
			LOSC.PutNextEntry(LENT);
			StreamWriter LSR = new StreamWriter(LOSC, Encoding.GetEncoding(28591));
			return LSR;
		}
		/// <summary>
		/// No zip need to dispose at end
		/// </summary>
		/// <param name="fileName"></param>
		/// <returns></returns>
		public static StreamReader getZipFileReader(string fileName)
		{
			ZipInputStream ZIS = new ZipInputStream(System.IO.File.OpenRead(fileName));
			ZipEntry entry = ZIS.GetNextEntry();
			if ((entry == null) || (!entry.IsFile))
			{
				return null;
			}
			return new StreamReader(ZIS, Encoding.GetEncoding(28591));
		}

		/// <summary>
		/// Compress a stream and writes to another stream.Only for PDF format
		/// </summary>
		/// <param name="instream"></param>
		/// <returns></returns>
		public static byte[] PDFCompressStream(MemoryStream instream)
		{
			try
			{
				//Reset input stream
				instream.Seek(0, SeekOrigin.Begin);

				MemoryStream outStream = new MemoryStream();

				outStream.WriteByte(72);
				outStream.WriteByte(137);

				//Write contents
				DeflaterOutputStream deflateOut = new DeflaterOutputStream(outStream, new Deflater(Deflater.DEFAULT_COMPRESSION, true), 4096);

				int count = 0;
				byte[] data = new byte[4096];
				do
				{
					count = instream.Read(data, 0, 4096);
					if (count == 0)
					{
						break;
					}
					deflateOut.Write(data, 0, count);
				} while (count > 0);
				deflateOut.Flush();
				deflateOut.Finish();

				//Reset output stream
				outStream.Seek(0, SeekOrigin.Begin);

				var ret = outStream.ToArray();

				//Close input streams
				deflateOut.Close();
				return ret;


			}
			catch
			{
				return null;
			}
		}

	}
}
