/*
 * Writes and reads a simple video container. The file holds a 16-byte header of four Int32 values
 * (width, height, frame rate, frame count), then the JPEG frames back to back, then, when written
 * by the overload that takes primitives, a length-prefixed primitives block, and last a table with
 * one Int32 size per frame. Writers call Initialize, SaveHeader, AddFrame once per frame and then
 * Finalize. Readers use Open, which reads the size table from the end of the stream, and getFrame,
 * which seeks to a frame by summing the sizes before it.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;
using MiviTro.Geometry;
using MiviTro.Serialize;
using MiviTro.Render;
using vdBusinessLogic;
using vdBaseWrap;
using MiviTro.Professional.ActionCollection;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.Actions;
using MiviTro.Professional.Components;
using System.Drawing.Imaging;
using MiviTro.Actions;

namespace vdRay
{
    /// <summary>
    /// ClassInterfaceType.None means COM clients reach the object only through the IVdVideo
    /// members.
    /// </summary>
    [Guid("111EF3F1-CEC2-47C9-AE98-7FA1E5A76E74")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IVdVideo))]
    public class VdVideo : IDisposable, IVdVideo
    {
        int framerate;
        /// <summary>
        /// Stream that getFrame reads; disposeOpenStream is set only by Open(string), so a stream
        /// the caller passed in is never closed here.
        /// </summary>
        Stream mstream; bool disposeOpenStream;

        int width;
        int height;
        int frameNum;
        /// <summary>
        /// Next slot in frameSizes, reset to zero by SaveHeader.
        /// </summary>
        int currentFrameIndex;
        int[] frameSizes;

        // for writing

        internal VdVideo()
        {
        }

        internal void Initialize(int _width, int _height, int _frameNum, int _framerate)
        {
           
            framerate = _framerate;
            width = _width;
            height = _height;
            frameNum = _frameNum;
        }

        /// <summary>
        /// Writes an Int32 length followed by the bytes.
        /// </summary>
        private void SavePrimitives(byte[] byteArray, Stream stream)
        {
            BinaryWriter bw = new BinaryWriter(stream);
          
            bw.Write(byteArray.Length);
            bw.Write(byteArray);
        }
        /// <summary>
        /// The size table must come last, because Open finds it by seeking back from the end.
        /// SaveHeader must have run first, or frameSizes is null.
        /// </summary>
        internal void Finalize(Stream stream)
        {
            if (stream == null)
                return;

            BinaryWriter bw = new BinaryWriter(stream);
            foreach (int size in frameSizes)
            {
                bw.Write(size);
                bw.Flush();
            }
        }

        internal void Finalize(Stream stream, RenderFormats.PrimitiveRender3d.PrimitivesRender rendPrims)
        {
            if (stream == null)
                return;

            // The primitives block goes between the frames and the size table, so frame offsets
            // and the table position are unaffected.
            SavePrimitives(rendPrims.ToByteArray(true, 8), stream);

            BinaryWriter bw = new BinaryWriter(stream);
            foreach (int size in frameSizes)
            {
                bw.Write(size);
                bw.Flush();
            }
        }

       

        internal void SaveHeader(Stream stream)
        {
            // Allocates one size slot per declared frame. A null bitmap in AddFrame leaves its
            // slot at zero.
            frameSizes = new int[frameNum];

            currentFrameIndex = 0;

            BinaryWriter bw = new BinaryWriter(stream);
            bw.Write(width);
            bw.Write(height);
            bw.Write(framerate);
            bw.Write(frameNum);
            bw.Flush();
        }

        /// <summary>
        /// Calling this more than frameNum times overruns frameSizes and throws.
        /// </summary>
        internal void AddFrame(Bitmap bitmap, Stream stream )
        {
            if (bitmap == null)
                return;

            MemoryStream ms = new MemoryStream();
            bitmap.Save(ms, ImageFormat.Jpeg);
            byte[] buffer = ms.GetBuffer();
            frameSizes[currentFrameIndex] = buffer.Length;
            stream.Write(buffer, 0, buffer.Length);
            ms.Dispose();

            stream.Flush();

            currentFrameIndex++;
        }

        #region Static+Open For Read

        /// <summary>
        /// The stream must be seekable, since Length and Seek are used.
        /// </summary>
        internal static VdVideo Open(Stream stream)
        {
            VdVideo video = new VdVideo();
            video.mstream = stream;

            BinaryReader reader = new BinaryReader(stream);
            video.width = reader.ReadInt32();
            video.height = reader.ReadInt32();
            video.framerate = reader.ReadInt32();
            video.frameNum = reader.ReadInt32();

            // The product is computed in long so a large count cannot overflow. For example, 3
            // frames give 12 bytes, and in a 1000-byte stream dataLength is 1000 - 16 - 12 = 972.
            long tableSize = (long)video.frameNum * 4;
            if (video.frameNum < 0 || tableSize > stream.Length - 16)
                throw new InvalidDataException("Invalid frame count.");

            stream.Seek(-tableSize, SeekOrigin.End);
            video.frameSizes = new int[video.frameNum];
            long dataLength = stream.Length - 16 - tableSize;
            long total = 0;
            for (int i = 0; i < video.frameNum; i++)
            {
                int size = reader.ReadInt32();
                // Each size must fit in the data still unclaimed, so the running total of frame
                // sizes never passes dataLength.
                if (size < 0 || size > dataLength - total)
                    throw new InvalidDataException("Invalid frame size.");
                total += size;
                video.frameSizes[i] = size;
            }
            return video;
        }

       
        private void GetBlindPart(Stream stream, VdVideo video)
        {
            if (stream == null)
                return;

            // Sums every frame size after the 16-byte header, which places the stream just past
            // the frame data, where a primitives block begins.
            int blindIndex = 16;
            for (int i = 0; i < video.frameNum; i++)
            {
                blindIndex += frameSizes[i];
            }

            stream.Seek(blindIndex, SeekOrigin.Begin);
            BinaryReader reader = new BinaryReader(stream);

        }

        #endregion

        #region IVdVideo Members

        public int Width
        {
            get { return width; }
        }

        public int Height
        {
            get { return height; }
        }

        public int FrameNum
        {
            get { return frameNum; }
        }

        public int FrameRate
        {
            get { return framerate; }
        }

        public static VdVideo Open(string videoFileName)
        { 
            Stream S;
            try
            {
                // Any failure to open the file returns null instead of throwing.
                S = File.Open(videoFileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            }
            catch (Exception)
            {
                return null;
            }

            VdVideo vi=VdVideo.Open(S);
            vi.disposeOpenStream = true;
            return vi;
        }
        public object getFrame(int position)
        {
            if (mstream == null)
                return null;
            if (frameSizes == null || position < 0 || position >= frameSizes.Length)
                return null;

                // The frame offset is 16 plus the sizes of all earlier frames. With sizes [100,
                // 200, 300], position 2 starts at 316 and reads 300 bytes.
                int blindIndex = 16;
                for (int i = 0; i < position; i++)
                {
                    blindIndex += frameSizes[i];
                }

                mstream.Seek(blindIndex, SeekOrigin.Begin);
                int size = frameSizes[position];
                // The reader is left undisposed so that mstream stays open for later calls.
                BinaryReader reader = new BinaryReader(mstream);
                try
                {
                    return (System.Drawing.Bitmap)new Bitmap(new MemoryStream(reader.ReadBytes(size)));
                }
                catch (Exception)
                {
                    return null;
                }
           
        }
        public void Dispose()
        {
            if (mstream!=null && disposeOpenStream)
            {
                mstream.Dispose();
            }
            // Clearing the field makes getFrame return null after disposal.
            mstream = null;
        }

       
        #endregion

      
    }

  
}
