/*
 * Reads saved data back from binary files with BinaryFormatter, each call opening its own
 * read-only stream and disposing of it in a finally block. One method loads a gcKXCS holding lists
 * of points, lines, circles, blocks and conditions plus an mCH value, and the other loads a list
 * of KXANParamRangeValue. A missing file gives an empty result rather than an error.
 */
using DrareRel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace DaldaDex
{
    public static class CQ_KX_DLL
    {
        /// <summary>
        /// There are three outcomes: a missing file gives a new empty gcKXCS, a failed read gives
        /// null, and an error opening the stream reaches the outer catch and gives an empty gcKXCS.
        /// Callers must therefore check for null.
        /// </summary>
        public static gcKXCS DeserialiseCS(double xCh, string CSFileName)
        {
            try
            {
                var xKXCS = new gcKXCS();
                if (!File.Exists(CSFileName)) { return xKXCS; }
                var xFile = new FileStream(CSFileName, FileMode.Open, FileAccess.Read);
                try
                {
                    IFormatter xFormatter = new BinaryFormatter { Binder = new KXBinder(typeof(gcKXCS)) };
                    // If the stream holds some other type, the cast throws, and the inner catch
                    // turns that into null.
                    xKXCS = (gcKXCS)xFormatter.Deserialize(xFile);
                }
                // A file that cannot be read gives no section, as the XML loader does, so it is
                // not saved over with an empty one.
                catch (Exception) { return null; }
                // Always close the file.
                finally
                {
                    xFile.Flush();
                    xFile.Dispose();
                }
                return xKXCS;
            }
            catch { return new gcKXCS(); }
        }

        /// <summary>
        /// A missing file and an unreadable one both give an empty list, so a caller cannot tell
        /// them apart.
        /// </summary>
        public static List<KXANParamRangeValue> xBinDeSerParamRange(string xFileNameWithPath)
        {
            if (!File.Exists(xFileNameWithPath)) { return new List<KXANParamRangeValue>(); }
            var xFile = new FileStream(xFileNameWithPath, FileMode.Open, FileAccess.Read);
            try
            {
                return (List<KXANParamRangeValue>)new BinaryFormatter { Binder = new KXBinder() }.Deserialize(xFile);
            }
            catch (Exception) { return new List<KXANParamRangeValue>(); }
            // Always close the file.
            finally
            {
                xFile.Flush();
                xFile.Dispose();
            }
        }
    }

    [Serializable()]
    public class gcKXCS
    {

        // Solutions
        public List<KXPoint> mPoints;
        public List<KXMiscLines> mMiscLines;
        public List<KXMiscPLines> mMiscPLines;
        public List<KXCircle> mCircles;
        public List<KXDwgBlocks> mDwgBlocks;
        public List<KXCondition1> mConditions;

        public double mCH;

        /// <summary>
        /// Every list starts empty and mCH starts at zero, so the empty result for a missing file
        /// has no null lists.
        /// </summary>
        public gcKXCS()
        {
            mCH = 0d;

            mPoints = new List<KXPoint>();
            mMiscPLines = new List<KXMiscPLines>();
            mMiscLines = new List<KXMiscLines>();
            mCircles = new List<KXCircle>();
            mDwgBlocks = new List<KXDwgBlocks>();
            mConditions = new List<KXCondition1>();
        }
    }
}
