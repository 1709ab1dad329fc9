/*
 * Reads and writes the program's data files, and defines the plain data classes stored in them.
 * Binary loads run BinaryFormatter with a KXBinder that looks up each type name in the file
 * against a fixed list, so every class held in a binary file must be on that list. XML saves
 * serialize into a MemoryStream first and touch the file only after that succeeds. Failed
 * deserialization comes back as null, an empty list or a bare object rather than an exception,
 * though some readers let an error while opening the file reach the caller. The data classes use
 * public fields, [Serializable] and parameterless constructors, and many value constructors take
 * arguments in reverse field order.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Diagnostics;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace DrareRel
{
    /// <summary>
    /// Static helpers with no shared state. Each call opens and disposes its own stream, so they
    /// can be called in any order.
    /// </summary>
    public class BaseFunctions
    {
        /// <summary>
        /// Loads one object graph from a binary file, using KXBinder to decide which type names the
        /// file may contain. It returns null both when the file is absent and when Deserialize
        /// throws, including the SerializationException for a refused type. A null result therefore
        /// cannot tell those cases apart.
        /// </summary>
        public static object xBinDeSerializeKXSettings1(string xFileNameWithPath)
        {
            if (!File.Exists(xFileNameWithPath))
                return null;
            // The stream is opened outside the try. If the open throws, there is no stream for the
            // finally to dispose, and the exception reaches the caller.
            FileStream MyFileStream = new FileStream(xFileNameWithPath, FileMode.Open, FileAccess.Read);
            try
            {
                // A new binder is made on each call. Its constructor rebuilds the allowed-name
                // table from the fixed list, with no extra types.
                return (new BinaryFormatter { Binder = new KXBinder() }).Deserialize(MyFileStream);
            }
            catch (Exception e)
            {
                return null;
            }
            finally
            {
                // This runs on both return paths, so the file handle is released even when
                // Deserialize throws.
                MyFileStream.Flush();
                MyFileStream.Dispose();
            }
        }
        /// <summary>
        /// Writes any object as XML, replacing an existing file. Serialization goes into a
        /// MemoryStream first. If XmlSerializer rejects the type or a value, the rethrown exception
        /// leaves before the old file is deleted, so the previous content survives. A null xObject
        /// fails at GetType, and that exception also reaches the caller.
        /// </summary>
        public static void xXmlSerialize(object xObject, string xFileNameWithPath)
        {
            try
            {
                XmlSerializer myFormatter = new XmlSerializer(xObject.GetType());
                MemoryStream xBuffer = new MemoryStream();
                myFormatter.Serialize(xBuffer, xObject);
                // The delete is needed because CreateNew below throws IOException if the path
                // exists. If something recreates the file between the two steps, that exception is
                // rethrown to the caller.
                if (File.Exists(xFileNameWithPath))
                    File.Delete(xFileNameWithPath);
                FileStream MyFileStream = new FileStream(xFileNameWithPath, FileMode.CreateNew, FileAccess.Write);
                // WriteTo copies the whole buffer whatever its current Position, which is at the
                // end after Serialize, so no rewind is needed.
                xBuffer.WriteTo(MyFileStream);
                MyFileStream.Close();
            }
            catch (Exception e)
            {
                throw;
            }
        }
        public static void xDeserializeAllData1(KXSettings xSettingsImpExp)
        {
        }
        /// <summary>
        /// Like xBinDeSerializeKXSettings1, but it never returns null and also catches failures
        /// while opening. A missing file gives an empty List&lt;double&gt;. A failed open or
        /// deserialization gives a bare new object(). Anything else is the deserialized graph.
        /// Callers must test the result's type before casting, because a plain object will not cast
        /// to a list.
        /// </summary>
        public static object BinDeserialise(string xFileNameWithPath)
        {
            try
            {

                // A missing file counts as no data rather than as an error.
                if (!File.Exists(xFileNameWithPath))
                    return new List<double>();
                FileStream MyFileStream = new FileStream(xFileNameWithPath, FileMode.Open, FileAccess.Read);
                try
                {
                    return (new BinaryFormatter { Binder = new KXBinder() }).Deserialize(MyFileStream);
                }
                catch (Exception e)
                {
                    // The file opened but could not be deserialized, for example because the
                    // binder refused a type. The finally still disposes the stream before this
                    // value is returned.
                    return new object();
                }
                finally
                {
                    MyFileStream.Flush();
                    MyFileStream.Dispose();
                }
            }
            catch
            {
                // Reached when the FileStream constructor throws, for example on an invalid path,
                // denied access or a file held exclusively elsewhere.
                return new object();
            }
        }
        /// <summary>
        /// Hands the file to the operating system shell to open. A missing file, and any exception
        /// from Process.Start, are ignored, so the caller gets no sign of whether anything opened.
        /// </summary>
        public static void OpenFile(string xFileNameWithPath)
        {
            try
            {
                if (!File.Exists(xFileNameWithPath))
                    return;

                // Setting process invocation properties
                ProcessStartInfo ps = new ProcessStartInfo(xFileNameWithPath);

                // With UseShellExecute the shell picks the program registered for the file's
                // extension, so documents open in their viewer. With false, Process.Start would
                // try to run the file itself as a program.
                ps.UseShellExecute = true;
                Process.Start(ps);
            }
            catch (Exception e)
            {

            }
        }
        /// <summary>
        /// Saves a list as XML, overwriting the file in place. The stream is opened first, so a
        /// path or access error throws before any serialization. Serialization into a MemoryStream
        /// then finishes before the file is truncated. A serializer exception therefore leaves
        /// existing content unchanged, or leaves a new empty file if none existed. Exceptions reach
        /// the caller after the finally disposes the stream. xXMLDeSerialize&lt;T&gt; with the same
        /// T reads the result back.
        /// </summary>
        public static void xXMLSerialize<T>(List<T> xLst, string xFileName)
        {
            FileStream MyFileStream = new FileStream(xFileName, FileMode.OpenOrCreate, FileAccess.ReadWrite);
            try
            {
                XmlSerializer myFormatter = new XmlSerializer(xLst.GetType());
                MemoryStream xBuffer = new MemoryStream();
                myFormatter.Serialize(xBuffer, xLst);
                // OpenOrCreate keeps the old bytes. Without truncating, a new XML shorter than the
                // old file would leave the old tail after the closing tag. For example, 300 new
                // bytes written over a 500-byte file leave 200 stray bytes, and the file no longer
                // parses.
                MyFileStream.SetLength(0);
                xBuffer.WriteTo(MyFileStream);
                return;
            }
            catch (Exception e)
            {
                throw;
            }
            finally
            {
                MyFileStream.Flush();
                MyFileStream.Dispose();
            }
        }
        /// <summary>
        /// Reads a list written by xXMLSerialize&lt;T&gt;. A missing file gives an empty list. A
        /// file that opens but does not parse as List&lt;T&gt; also gives the empty list created on
        /// the first line, because the assignment from Deserialize never runs. So an empty result
        /// does not show whether the file was missing, broken or genuinely empty. Errors while
        /// opening the stream are not caught.
        /// </summary>
        public static List<T> xXMLDeSerialize<T>(string xFileName)
        {
            List<T> xLst = new List<T>();
            if (!File.Exists(xFileName))
            {
                xLst = new List<T>();
                return xLst;
            }
            // FileShare.ReadWrite lets this open succeed while another handle has the file open
            // for writing, as long as that handle allows reading.
            FileStream MyFileStream = new FileStream(xFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            try
            {
                // The serializer is built from the same List<T> runtime type that xXMLSerialize<T>
                // uses, so the root element names match on both sides.
                XmlSerializer myFormatter = new XmlSerializer(xLst.GetType());
                xLst = (List<T>)myFormatter.Deserialize(MyFileStream);
                return xLst;
            }
            catch (Exception e)
            {
                return xLst;
            }
            finally
            {
                MyFileStream.Flush();
                MyFileStream.Dispose();
            }
        }
    }
    /// <summary>
    /// Binder of the BinaryFormatter loads of the older .CQB and .CQD files: a file may name only the
    /// data classes those files hold, each alone, in a List or in an array (as a List keeps it), plus
    /// the types the caller adds. Any other type is refused with a SerializationException before it is
    /// built. Assembly names and versions are left out of the match, so files of earlier builds still read.
    /// </summary>
    public class KXBinder : SerializationBinder
    {
        /// <summary>
        /// Shared by every binder. The constructor turns each entry into three allowed names. A
        /// data class that is not added here cannot be loaded from a binary file unless a caller
        /// passes it as an extra type; Deserialize fails with a SerializationException instead.
        /// </summary>
        private static readonly Type[] mDataTypes = { typeof(double), typeof(KXSettings), typeof(KXLevel), typeof(KXBuildDef),
            typeof(KXParameter), typeof(KXParamChValue), typeof(KXANParameter), typeof(KXANParamRangeValue), typeof(KXType),
            typeof(KXTypeAssign), typeof(KXTypeCondition), typeof(KXCondition1), typeof(KXDwgDetails), typeof(KXDwgDetails1),
            typeof(KXAreaDefn), typeof(KXLenDef), typeof(KXGrpArea), typeof(KXRLChart), typeof(KXCustomRep), typeof(KXScript),
            typeof(KXLookUpDef), typeof(KXLookUpData), typeof(gFont), typeof(gEntity), typeof(LSDwgDef), typeof(LSDesDef),
            typeof(gPointsPlan), typeof(KXEntity), typeof(KXPoint), typeof(KXMiscLines), typeof(KXMiscPLines), typeof(KXCircle),
            typeof(KXDwgBlocks) };
        /// <summary>
        /// Keys are type names after xTypeName strips them, and values are the Types to construct.
        /// Each binder has its own table, filled only in the constructor.
        /// </summary>
        private readonly Dictionary<string, Type> mTypes = new Dictionary<string, Type>();
        /// <summary>
        /// Goes through the fixed list and then xMoreTypes, registering the names of T, T[] and
        /// List&lt;T&gt; for each type T. The indexer assignment overwrites, so an extra type
        /// already on the fixed list adds nothing and raises no duplicate-key error. For KXLevel
        /// the keys are "DrareRel.KXLevel", "DrareRel.KXLevel[]" and the stripped List`1 name.
        /// </summary>
        public KXBinder(params Type[] xMoreTypes)
        {
            foreach (Type[] xTypes in new[] { mDataTypes, xMoreTypes })
                foreach (Type xType in xTypes)
                    foreach (Type xAllowed in new[] { xType, xType.MakeArrayType(), typeof(List<>).MakeGenericType(xType) })
                        mTypes[xTypeName(xAllowed.FullName)] = xAllowed;
        }
        /// <summary>
        /// BinaryFormatter calls this for every type named in the stream, before it makes an
        /// instance. assemblyName is ignored, so a type is found by its stripped full name alone,
        /// whatever assembly name or version the file recorded.
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName)
        {
            Type xType;
            if (mTypes.TryGetValue(xTypeName(typeName), out xType))
                return xType;
            // Throwing here aborts the whole Deserialize call. The binary readers in BaseFunctions
            // catch it and return null or a bare object.
            throw new SerializationException("The file names a type it may not hold: " + typeName);
        }
        // The type name without the assembly names of its generic arguments,
        // e.g. "System.Collections.Generic.List`1[[DrareRel.KXLevel]]".
        private static string xTypeName(string xName)
        {
            // The pattern matches from a comma to the next closing bracket, with no bracket in
            // between, and keeps the bracket. This removes the assembly, version, culture and key
            // tail of each generic argument. For example,
            // "System.Collections.Generic.List`1[[System.Double, mscorlib, …]]" becomes
            // "System.Collections.Generic.List`1[[System.Double]]". "DrareRel.KXLevel[]" has no
            // comma and passes through unchanged.
            return Regex.Replace(xName, @",[^\[\]]*\]", "]");
        }
    }
    /// <summary>
    /// Listed in KXBinder. Public fields and a parameterless constructor let both BinaryFormatter
    /// and XmlSerializer store it. The seven-argument constructor only copies its arguments into
    /// the matching fields.
    /// </summary>
    [Serializable]
    public class KXMiscLines
    {
        public double OS1;
        public double RL1;
        public double OS2;
        public double RL2;
        public int LineType;
        public string Color;
        public double CH;
        public KXMiscLines(double os1, double rl1, double os2, double rl2
         , int linetype, string color, double ch)
        {
            OS1 = os1;
            RL1 = rl1;
            OS2 = os2;
            RL2 = rl2;
            LineType = linetype;
            Color = color;
            CH = ch;
        }
        public KXMiscLines()
        {
        }

    }
    /// <summary>
    /// Listed in KXBinder. The first constructor argument, named xEntKey, is stored in LvNo; this
    /// class has no EntKey field.
    /// </summary>
    [Serializable]
    public class KXMiscPLines
    {
        public int LvNo;
        public int TypeNo;
        public int SeqNo;
        public string PtNo;
        public double OS;
        public double Z;
        public double R;
        public KXMiscPLines(int xEntKey,int xTypeNo, int xSeqNo, string xPtNo, double xOS, double xZ, double xR)
        {
            LvNo = xEntKey;
            TypeNo = xTypeNo;
            SeqNo = xSeqNo;
            PtNo = xPtNo;
            OS = xOS;
            Z = xZ;
            R = xR;
        }
        public KXMiscPLines()
        {
        }
    }
    /// <summary>
    /// Listed in KXBinder. The constructor stores radious, startang and endang unchanged, with no
    /// range check. A default instance has every number at 0 and Color null.
    /// </summary>
    [Serializable]
    public class KXCircle
    {
        public double OS1;
        public double RL1;
        public double Radious;
        public double StartAng;
        public double EndAng;
        public int LineType;
        public string Color;
        public double CH;
        public KXCircle(double os1, double rl1, double radious
         , double startang, double endang, int linetype, string color, double ch)
        {
            OS1 = os1;
            RL1 = rl1;
            Radious = radious;
            StartAng = startang;
            EndAng = endang;
            LineType = linetype;
            Color = color;
            CH = ch;
        }
        public KXCircle()
        {
        }

    }
    /// <summary>
    /// Listed in KXBinder. Two constructors set the same 18 fields with opposite parameter orders.
    /// The overload is chosen by where the two ints stand. With the ints first, V1 to V14 fill in
    /// reading order; with the strings first, the first string lands in V14. Switching overloads
    /// without reordering the strings reverses every V field.
    /// </summary>
    [Serializable]
    public class KXDwgDetails
    {
        public int xType;
        public int EntKey;
        public string xID;
        public string xItem;
        public string V1;
        public string V2;
        public string V3;
        public string V4;
        public string V5;
        public string V6;
        public string V7;
        public string V8;
        public string V9;
        public string V10;
        public string V11;
        public string V12;
        public string V13;
        public string V14;
        public KXDwgDetails(string v14, string v13, string v12, string v11, string v10, string v9, string v8, string v7, string v6, string v5, string v4, string v3, string v2, string v1, string xitem, string xid, int entkey, int xtype)
        {
            this.V14 = v14;
            this.V13 = v13;
            this.V12 = v12;
            this.V11 = v11;
            this.V10 = v10;
            this.V9 = v9;
            this.V8 = v8;
            this.V7 = v7;
            this.V6 = v6;
            this.V5 = v5;
            this.V4 = v4;
            this.V3 = v3;
            this.V2 = v2;
            this.V1 = v1;
            this.xItem = xitem;
            this.xID = xid;
            this.EntKey = entkey;
            this.xType = xtype;
        }
        public KXDwgDetails(int xtype, int entkey, string xid, string xitem, string v1, string v2, string v3, string v4, string v5, string v6, string v7, string v8, string v9, string v10, string v11, string v12, string v13, string v14)
        {
            this.V14 = v14;
            this.V13 = v13;
            this.V12 = v12;
            this.V11 = v11;
            this.V10 = v10;
            this.V9 = v9;
            this.V8 = v8;
            this.V7 = v7;
            this.V6 = v6;
            this.V5 = v5;
            this.V4 = v4;
            this.V3 = v3;
            this.V2 = v2;
            this.V1 = v1;
            this.xItem = xitem;
            this.xID = xid;
            this.EntKey = entkey;
            this.xType = xtype;
        }
        public KXDwgDetails()
        {
        }


    }
    /// <summary>
    /// Not in KXBinder's list, so a binary file naming this class is refused unless a caller passes
    /// it as an extra type; XML is unaffected. The value constructor takes arguments in reverse
    /// field order, from v12 down to xtype last.
    /// </summary>
    [Serializable]
    public class KXMiscDwgDef
    {
        public string xType;
        public string xName;
        public string V1;
        public string V2;
        public string V3;
        public string V4;
        public string V5;
        public string V6;
        public string V7;
        public string V8;
        public string V9;
        public string V10;
        public string V11;
        public string V12;
        public KXMiscDwgDef(string v12, string v11, string v10, string v9, string v8, string v7, string v6, string v5, string v4, string v3, string v2, string v1, string xname, string xtype)
        {
            this.V12 = v12;
            this.V11 = v11;
            this.V10 = v10;
            this.V9 = v9;
            this.V8 = v8;
            this.V7 = v7;
            this.V6 = v6;
            this.V5 = v5;
            this.V4 = v4;
            this.V3 = v3;
            this.V2 = v2;
            this.V1 = v1;
            this.xName = xname;
            this.xType = xtype;
        }
        public KXMiscDwgDef()
        {
        }


    }
    /// <summary>
    /// Listed in KXBinder. Uses the same two-order pattern as KXDwgDetails with eight fields. The
    /// int-first overload fills V1 to V6 in reading order, while the string-first one takes v6
    /// first and xtype last.
    /// </summary>
    [Serializable]
    public class KXDwgDetails1
    {
        public int xType;

        public string xItem;
        public string V1;
        public string V2;
        public string V3;
        public string V4;
        public string V5;
        public string V6;
        public KXDwgDetails1(int xtype, string xitem, string v1, string v2, string v3, string v4, string v5, string v6)
        {

            this.V6 = v6;
            this.V5 = v5;
            this.V4 = v4;
            this.V3 = v3;
            this.V2 = v2;
            this.V1 = v1;
            this.xItem = xitem;
            this.xType = xtype;
        }
        public KXDwgDetails1(string v6, string v5, string v4, string v3, string v2, string v1, string xitem, int xtype)
        {
            this.V6 = v6;
            this.V5 = v5;
            this.V4 = v4;
            this.V3 = v3;
            this.V2 = v2;
            this.V1 = v1;
            this.xItem = xitem;
            this.xType = xtype;
        }
        public KXDwgDetails1()
        {
        }


    }
    /// <summary>
    /// Not in KXBinder. Holds two ints and two strings. Nothing here checks the ranges of the
    /// numbers or rejects duplicate keys.
    /// </summary>
    [Serializable]
    public class KX3ColTable
    {
        public int ColNo;
        public int RowNo;
        public string Key;
        public string Value;
        public KX3ColTable(int _ColNo, int _RowNo, string _Key, string _Value)
        {
            ColNo = _ColNo;
            RowNo = _RowNo;
            Key = _Key;
            Value = _Value;
        }
        public KX3ColTable()
        {
        }
    }
    /// <summary>
    /// Listed in KXBinder. xInsPoint is a string while the other values are doubles or an int. The
    /// constructor stores all nine arguments as passed.
    /// </summary>
    [Serializable]
    public class KXDwgBlocks
    {
        public string xName;
        public string xInsPoint;
        public double xScale;
        public double yScale;
        public double xRotationAng;
        public double dX;
        public double dY;
        public double CH;
        public int xTypeNo;
        public KXDwgBlocks(string xname
         , string xinspoint, double xscale, double yscale, double xrotationang, double dx, double dy, double ch, int xtypeno)
        {
            xName = xname;
            xInsPoint = xinspoint;
            xScale = xscale;
            yScale = yscale;
            xRotationAng = xrotationang;
            dX = dx;
            dY = dy;
            CH = ch;
            xTypeNo = xtypeno;

        }
        public KXDwgBlocks()
        {

        }
    }
    /// <summary>
    /// Listed in KXBinder. Field initializers set PtNo and Code to "-" before any constructor body
    /// runs, so constructors that do not assign them leave "-". A null passed to the full
    /// constructor replaces it. PktFlag is set to 1 only by the full constructor; the copy
    /// constructor copies the source's value, and every other constructor leaves it at 0.
    /// </summary>
    [Serializable]
    public class KXPoint
    {
        public int LvNo;
        public int PktFlag;
        public int TypeNo;
        public bool Status;
        public int SeqNo;
        public double OS;
        public double CH;
        public double Z;
        public double Y;
        public double X;
        public string PtNo = "-";
        public string Code = "-";
        public KXPoint(int xLvNo, int xTypeNo, bool xStatus, int xSeqNo, string xPtNo, string xCode, double xOS, double xCH, double xZ, double xY, double xX)
        {

            LvNo = xLvNo;
            PktFlag = 1;
            TypeNo = xTypeNo;
            Status = xStatus;
            SeqNo = xSeqNo;
            PtNo = xPtNo;
            Code = xCode;
            OS = xOS;
            CH = xCH;
            Z = xZ;
            Y = xY;
            X = xX;
        }
        /// <summary>
        /// Arguments run CH, OS, Z. A call with three doubles lands here and sets OS, leaving X and
        /// Y at 0. A call with four doubles uses the overload further down, which sets X and Y and
        /// leaves OS at 0.
        /// </summary>
        public KXPoint(double xCh, double xOs, double xZ)
        {
            OS = xOs;
            CH = xCh;
            Z = xZ;
        }

        /// <summary>
        /// Sets Status to true and leaves TypeNo and PktFlag at 0. The int level number comes first
        /// and the int sequence number last, which keeps this overload apart from the all-double
        /// ones.
        /// </summary>
        public KXPoint(int xLvNo, double xCh, double xOS, double xZ, int xSeqNo)
        {
            LvNo = xLvNo;
            CH = xCh;
            OS = xOS;
            Z = xZ;
            SeqNo = xSeqNo;
            Status = true;
        }
        public KXPoint()
        {

        }
        /// <summary>
        /// Copies all twelve fields. Each is a value type or a string, so the copy shares no
        /// mutable state with xT. A null xT throws NullReferenceException.
        /// </summary>
        public KXPoint(KXPoint xT)
        {

            LvNo = xT.LvNo;
            PktFlag = xT.PktFlag;
            TypeNo = xT.TypeNo;
            Status = xT.Status;
            SeqNo = xT.SeqNo;
            PtNo = xT.PtNo;
            Code = xT.Code;
            OS = xT.OS;
            CH = xT.CH;
            Z = xT.Z;
            Y = xT.Y;
            X = xT.X;
        }
        public KXPoint(double xCh, double xX, double xY, double xZ)
        {
            CH = xCh;
            X = xX;
            Y = xY;
            Z = xZ;

        }
        /// <summary>
        /// Sets only Status. The numbers stay 0, and PtNo and Code keep "-".
        /// </summary>
        public KXPoint(bool xStatus)
        {
            Status = xStatus;
        }
    }
    /// <summary>
    /// Not in KXBinder. The two-argument constructor leaves z at 0. These fields are lowercase,
    /// unlike the capitalized X, Y, Z of KXPoint.
    /// </summary>
    [Serializable]
    public class KXPoint1
    {
        public double z;
        public double y;
        public double x;
        public KXPoint1()
        { }
        public KXPoint1(double xx, double xy, double xz)
        {
            x = xx;
            y = xy;
            z = xz;
        }
        public KXPoint1(double xx, double xy)
        {
            x = xx;
            y = xy;
        }

    }
    /// <summary>
    /// Not in KXBinder. P1 and P2 start as fresh default KXPoint objects, so they are non-null
    /// unless a caller passes null. IsValid is true only from the constructors that take a point.
    /// The points passed in are stored by reference, so later changes to the caller's KXPoint show
    /// through here.
    /// </summary>
    [Serializable]
    public class KX2Points
    {
        public int SeqNo;
        public bool IsValid;
        public KXPoint P1 = new KXPoint();
        public KXPoint P2 = new KXPoint();
        public string V = "";
        public KX2Points()
        {

        }
        public KX2Points(int xSeqNo)
        {
            SeqNo = xSeqNo;
        }
        /// <summary>
        /// P2 keeps its fresh default point, with Status false and every number at 0.
        /// </summary>
        public KX2Points(int xSeqNo, KXPoint xP1)
        {
            SeqNo = xSeqNo;
            IsValid = true;
            P1 = xP1;
        }
        public KX2Points(int xSeqNo, string xV, KXPoint xP1)
        {
            SeqNo = xSeqNo;
            IsValid = true;
            P1 = xP1;
            V = xV;
        }
        public KX2Points(int xSeqNo, KXPoint xP1, KXPoint xP2)
        {
            SeqNo = xSeqNo;
            IsValid = true;
            P1 = xP1;
            P2 = xP2;
        }
    }
    /// <summary>
    /// Not in KXBinder. The full constructor's arguments run Code, OS, CH, X, Y, Z. The
    /// three-double overload fills X, Y, Z, sets Code to "-" and sets OS and CH to 0. The
    /// parameterless constructor leaves Code null.
    /// </summary>
    [Serializable]
    public class KX3DPoint
    {
        public string Code;
        public double OS;
        public double CH;
        public double Z;
        public double Y;
        public double X;
        public KX3DPoint(string xCode, double xOS, double xCH, double xX, double xY, double xZ)
        {
            Code = xCode;
            OS = xOS;
            CH = xCH;
            Z = xZ;
            Y = xY;
            X = xX;
        }
        public KX3DPoint(double xX, double xY, double xZ)
        {
            Code = "-";
            OS = 0;
            CH = 0;
            Z = xZ;
            Y = xY;
            X = xX;
        }
        public KX3DPoint()
        {

        }
    }
    /// <summary>
    /// Listed in KXBinder. The constructor takes its arguments in field order. The copy constructor
    /// copies all five fields, which are values or strings, so the copy is independent of T.
    /// </summary>
    [Serializable]
    public class KXParameter
    {
        public int GroupNo;
        public int SeqNo;
        public string ParaName;
        public double ParaDefaultValue;
        public bool IsVariable;
        public KXParameter(int groupno, int seqno, string paraname, double paradefaultvalue, bool isvariable)
        {
            IsVariable = isvariable;
            ParaDefaultValue = paradefaultvalue;
            ParaName = paraname;
            SeqNo = seqno;
            GroupNo = groupno;
        }
        public KXParameter()
        {
        }
        public KXParameter(KXParameter T)
        {
            IsVariable = T.IsVariable;
            ParaDefaultValue = T.ParaDefaultValue;
            ParaName = T.ParaName;
            SeqNo = T.SeqNo;
            GroupNo = T.GroupNo;
        }
    }
    /// <summary>
    /// Not in KXBinder. The constructor takes arguments in reverse field order, valto first and
    /// paramname last, whereas KXANParamRangeValue takes its name first. Moving a call from one
    /// class to the other means reordering the arguments.
    /// </summary>
    [Serializable]
    public class KXParamRangeValue
    {
        public string ParamName;
        public double ChFrom;
        public double ChTo;
        public double ValFrom;
        public double ValTo;

        public KXParamRangeValue(double valto, double valfrom, double chto, double chfrom, string paramname)
        {
            ValTo = valto;
            ValFrom = valfrom;
            ChTo = chto;
            ChFrom = chfrom;
            ParamName = paramname;
        }
        public KXParamRangeValue()
        {
        }
    }
    /// <summary>
    /// Listed in KXBinder. Arguments run value, name, CH, the reverse of field order. The
    /// three-argument constructor leaves IsCalc false; the four-argument one sets it from its last
    /// argument.
    /// </summary>
    [Serializable]
    public class KXParamChValue
    {
        public double CH;
        public string ParamName;
        public double ParamValue;
        public bool IsCalc;
        public KXParamChValue(double paramvalue, string paramname, double ch)
        {
            ParamValue = paramvalue;
            ParamName = paramname;
            CH = ch;
        }
        public KXParamChValue(double paramvalue, string paramname, double ch, bool xIsCalc)
        {
            ParamValue = paramvalue;
            ParamName = paramname;
            CH = ch;
            IsCalc = xIsCalc;
        }
        public KXParamChValue()
        {
        }
    }
    /// <summary>
    /// Listed in KXBinder. The copy constructor copies all three fields.
    /// </summary>
    [Serializable]
    public class KXANParameter
    {
        public int SeqNo;
        public string xName;
        public string xValue;
        public KXANParameter(int seqno, string xxName, string xxValue)
        {
            xName = xxName;
            SeqNo = seqno;
            xValue = xxValue;
        }
        public KXANParameter()
        {
        }
        public KXANParameter(KXANParameter T)
        {

            xName = T.xName;
            SeqNo = T.SeqNo;
            xValue = T.xValue;
        }
    }
    /// <summary>
    /// Listed in KXBinder. Arguments run name, from, to, value, matching field order. ChFrom and
    /// ChTo are stored without checking that from lies below to.
    /// </summary>
    [Serializable]
    public class KXANParamRangeValue
    {
        public string ParamName;
        public double ChFrom;
        public double ChTo;
        public string xVal;

        public KXANParamRangeValue(string xName, double xCHFrom, double xCHTo, string xxVal)
        {
            xVal = xxVal;
            ChTo = xCHTo;
            ChFrom = xCHFrom;
            ParamName = xName;
        }
        public KXANParamRangeValue()
        {
        }
    }
    /// <summary>
    /// Listed in KXBinder. xSeqNo is a string, so ordering by it compares text: "10" sorts before
    /// "9". The parameters share the field names, so each assignment needs this.; without it, each
    /// parameter would be assigned to itself and the fields would stay null.
    /// </summary>
    [Serializable]
    public class KXLookUpDef
    {
        public string xID;
        public string xSeqNo;
        public string xName;

        public KXLookUpDef(string xID, string xSeqNo, string xName)
        {
            this.xID = xID;
            this.xName = xName;
            this.xSeqNo = xSeqNo;
        }
        public KXLookUpDef()
        {
        }
        public KXLookUpDef(KXLookUpDef T)
        {
            xID = T.xID;
            xName = T.xName;
            xSeqNo = T.xSeqNo;
        }
    }
    /// <summary>
    /// Listed in KXBinder. RowNo is a double. Constructor arguments run in reverse field order,
    /// varivalue first and tbname last. The copy constructor copies all four fields.
    /// </summary>
    [Serializable]
    public class KXLookUpData
    {
        public string TBName;
        public double RowNo;
        public string VariName;
        public double VariValue;
        public KXLookUpData(double varivalue, string variname, double rowno, string tbname)
        {
            VariValue = varivalue;
            VariName = variname;
            RowNo = rowno;
            TBName = tbname;
        }
        public KXLookUpData()
        {
        }
        public KXLookUpData(KXLookUpData T)
        {

            VariValue = T.VariValue;
            VariName = T.VariName;
            RowNo = T.RowNo;
            TBName = T.TBName;
        }
    }
    /// <summary>
    /// Listed in KXBinder. No is a short, so an int argument needs a cast. The parameterless
    /// constructor leaves Show false and Name null.
    /// </summary>
    [Serializable]
    public class KXType
    {
        public bool Show;
        public short No;
        public string Name;
        public KXType(String name, short no, bool show)
        {
            Name = name;
            No = no;
            Show = show;

        }
        public KXType()
        {

        }
    }
    /// <summary>
    /// Listed in KXBinder. Constructor arguments run seqno, typeno, ch, the reverse of field order.
    /// </summary>
    [Serializable]
    public class KXTypeAssign
    {
        public double CH;
        public int TypeNo;
        public int SeqNo;
        public KXTypeAssign(int seqno, int typeno, double ch)
        {
            SeqNo = seqno;
            TypeNo = typeno;
            CH = ch;
        }
        public KXTypeAssign()
        {
        }
    }
    /// <summary>
    /// Not in KXBinder. LstTypeNos is created by its initializer, so it is empty rather than null
    /// after either constructor. It holds shorts, the same type as KXType.No. From and To are
    /// stored unchecked.
    /// </summary>
    [Serializable]
    public class KXTypeAssignRanges1
    {

        public double From;
        public double To;
        public List<short> LstTypeNos = new List<short>();
        public KXTypeAssignRanges1()
        {

        }
        public KXTypeAssignRanges1(double xFrom, double xTo)
        {
            From = xFrom;
            To = xTo;
        }
    }
    /// <summary>
    /// Listed in KXBinder. SeqNo and TypeNo are doubles here. The three-argument constructor sets
    /// xResult to true, the four-argument one uses the value given, and the parameterless one
    /// leaves it false.
    /// </summary>
    [Serializable]
    public class KXTypeCondition
    {
        public double SeqNo;
        public string ConditionName;
        public double TypeNo;
        public bool xResult;
        public KXTypeCondition(double typeno, string conditionname, double seqno)
        {
            xResult = true;
            TypeNo = typeno;
            ConditionName = conditionname;
            SeqNo = seqno;
        }
        public KXTypeCondition(double typeno, string conditionname, double seqno, bool xresult)
        {
            xResult = xresult;
            TypeNo = typeno;
            ConditionName = conditionname;
            SeqNo = seqno;
        }
        public KXTypeCondition()
        {
        }
    }
    /// <summary>
    /// Listed in KXBinder. The value constructor takes its 13 arguments in reverse field order and
    /// always sets all three final statuses to true. The parameterless constructor leaves them
    /// false.
    /// </summary>
    [Serializable]
    public class KXCondition1
    {
        public double SeqNo;
        public string CondName;
        public string xStyle1;
        public string xVar1;
        public bool xStatus1;
        public string xStyle2;
        public string xVar2;
        public bool xStatus2;
        public string xOperator;
        public bool xFinalStatus;
        public bool xFinalStatus1;
        public bool xFinalStatus2;
        public string xV11;
        public string xV12;
        public string xV21;
        public string xV22;
        public KXCondition1(string xv22, string xv21, string xv12, string xv11, string xoperator, bool xstatus2, string xvar2, string xstyle2, bool xstatus1, string xvar1, string xstyle1, string condname, double seqno)
        {
            xV22 = xv22;
            xV21 = xv21;
            xV12 = xv12;
            xV11 = xv11;
            this.xOperator = xoperator;
            this.xStatus2 = xstatus2;
            this.xVar2 = xvar2;
            this.xStyle2 = xstyle2;
            this.xStatus1 = xstatus1;
            this.xVar1 = xvar1;
            this.xStyle1 = xstyle1;
            this.CondName = condname;
            this.SeqNo = seqno;
            this.xFinalStatus = true;
            this.xFinalStatus1 = true;
            this.xFinalStatus2 = true;
        }
        public KXCondition1()
        { }

        /// <summary>
        /// Copies all sixteen fields. Each is a value or a string, so the copy is independent of T.
        /// </summary>
        public KXCondition1(KXCondition1 T)
        {
            this.xV22 = T.xV22;
            this.xV21 = T.xV21;
            this.xV12 = T.xV12;
            this.xV11 = T.xV11;
            this.xOperator = T.xOperator;
            this.xStatus2 = T.xStatus2;
            this.xVar2 = T.xVar2;
            this.xStyle2 = T.xStyle2;
            this.xStatus1 = T.xStatus1;
            this.xVar1 = T.xVar1;
            this.xStyle1 = T.xStyle1;
            this.CondName = T.CondName;
            this.SeqNo = T.SeqNo;
            this.xFinalStatus = T.xFinalStatus;
            this.xFinalStatus1 = T.xFinalStatus1;
            this.xFinalStatus2 = T.xFinalStatus2;
        }
    }
    /// <summary>
    /// Listed in KXBinder. xCondName starts as "-", but the value constructor overwrites it with
    /// whatever CondName is passed, null included. Only the parameterless constructor keeps "-".
    /// Parameters named like fields (xType, Tb1, Tb2, xID) need this. to reach the fields.
    /// </summary>
    [Serializable]
    public class KXAreaDefn
    {
        public string xID;
        public int xSeqNo;
        public string Tb1;
        public string Tb2;
        public double AddSub1;
        public int xType;
        public string xCondName = "-";
        public KXAreaDefn(int xType, double AddSub, string Tb2, string Tb1, string xID, int SeqNo, string CondName)
        {
            this.xType = xType;
            this.AddSub1 = AddSub;
            this.Tb2 = Tb2;
            this.Tb1 = Tb1;
            this.xID = xID;
            this.xSeqNo = SeqNo;
            this.xCondName = CondName;
        }
        public KXAreaDefn()
        {
        }
        public KXAreaDefn(KXAreaDefn T)
        {
            xType = T.xType;
            AddSub1 = T.AddSub1;
            Tb2 = T.Tb2;
            Tb1 = T.Tb1;
            xID = T.xID;
            xSeqNo = T.xSeqNo;
            xCondName = T.xCondName;
        }
    }
    /// <summary>
    /// Not in KXBinder. The value constructor takes its 14 arguments in reverse field order, v2
    /// first and xtype last. Keep this in mind with the four Lv/Pt string pairs, which are easy to
    /// swap.
    /// </summary>
    [Serializable]
    public class KXItemLength1
    {
        public int xType;
        public string xName;
        public string xStyle;
        public string Lv11, Pt11, Lv12, Pt12;
        public double PlusMinus;
        public string Lv21, Pt21, Lv22, Pt22;
        public string V1;
        public string V2;
        public KXItemLength1(string v2, string v1, string pt22, string lv22, string pt21, string lv21, double plusminus, string pt12, string lv12, string pt11, string lv11, string xstyle, string xname, int xtype)
        {
            this.V2 = v2;
            this.V1 = v1;
            this.Pt22 = pt22;
            this.Lv22 = lv22;
            this.Pt21 = pt21;
            this.Lv21 = lv21;
            this.PlusMinus = plusminus;
            this.Pt12 = pt12;
            this.Lv12 = lv12;
            this.Pt11 = pt11;
            this.Lv11 = lv11;
            this.xStyle = xstyle;
            this.xName = xname;
            this.xType = xtype;
        }
        public KXItemLength1()
        {
        }
    }
    /// <summary>
    /// Listed in KXBinder. The value constructor takes its arguments in reverse field order, v10
    /// first and xname last. The copy constructor copies all eleven fields.
    /// </summary>
    [Serializable]
    public class KXRLChart
    {
        public string xName;
        public string V1;
        public string V2;
        public string V3;
        public string V4;
        public string V5;
        public string V6;
        public string V7;
        public string V8;
        public string V9;
        public string V10;
        public KXRLChart(string v10, string v9, string v8, string v7, string v6, string v5, string v4, string v3, string v2, string v1, string xname)
        {
            this.V10 = v10;
            this.V9 = v9;
            this.V8 = v8;
            this.V7 = v7;
            this.V6 = v6;
            this.V5 = v5;
            this.V4 = v4;
            this.V3 = v3;
            this.V2 = v2;
            this.V1 = v1;
            this.xName = xname;
        }
        public KXRLChart()
        {
        }
        public KXRLChart(KXRLChart T)
        {
            V10 = T.V10;
            V9 = T.V9;
            V8 = T.V8;
            V7 = T.V7;
            V6 = T.V6;
            V5 = T.V5;
            V4 = T.V4;
            V3 = T.V3;
            V2 = T.V2;
            V1 = T.V1;
            xName = T.xName;

        }
    }
    /// <summary>
    /// Listed in KXBinder. The constructor parameter xID is stored in the field ID. Arguments run
    /// in reverse field order, from v2 down to seqno.
    /// </summary>
    [Serializable]
    public class KXCustomRep
    {
        public int SeqNo;
        public string ID;
        public string xName;
        public string xCommand;
        public string xCommandData;
        public string V1;
        public string V2;
        public KXCustomRep(string v2, string v1, string xcommanddata, string xcommand, string xname, string xID, int seqno)
        {
            this.V2 = v2;
            this.V1 = v1;
            this.xCommandData = xcommanddata;
            this.xCommand = xcommand;
            this.xName = xname;
            this.ID = xID;
            this.SeqNo = seqno;
        }
        public KXCustomRep()
        {
        }
        public KXCustomRep(KXCustomRep T)
        {
            V2 = T.V2;
            V1 = T.V1;
            xCommandData = T.xCommandData;
            xCommand = T.xCommand;
            xName = T.xName;
            ID = T.ID;
            SeqNo = T.SeqNo;
        }
    }
    /// <summary>
    /// Not in KXBinder. Same shape as KXCustomRep plus xColName, which the constructor takes third.
    /// </summary>
    [Serializable]
    public class KXMergeRep
    {
        public int SeqNo;
        public string ID;
        public string xName;
        public string xCommand;
        public string xCommandData;
        public string xColName;
        public string V1;
        public string V2;
        public KXMergeRep(string v2, string v1, string xcolname, string xcommanddata, string xcommand, string xname, string xID, int seqno)
        {
            this.V2 = v2;
            this.V1 = v1;
            this.xColName = xcolname;
            this.xCommandData = xcommanddata;
            this.xCommand = xcommand;
            this.xName = xname;
            this.ID = xID;
            this.SeqNo = seqno;
        }
        public KXMergeRep()
        {
        }
    }
    /// <summary>
    /// Not in KXBinder. It only stores the nine values passed, in reverse field order with CH
    /// first. Nothing here derives the totals, volumes or averages from the areas, so callers must
    /// keep them consistent.
    /// </summary>
    [Serializable]
    public class KXVolumeReport
    {
        public double TotFill;
        public double TotCut;
        public double FillVol;
        public double CutVol;
        public double AvgFill;
        public double AvgCut;
        public double FillArea;
        public double CutArea;
        public double CH;
        public KXVolumeReport(double xCH, double xCutArea, double xFillArea, double xAvgCut, double xAvgFill, double xCutVol, double xFillVol, double xTotCut, double xTotFill)
        {
            this.CH = xCH;
            this.CutArea = xCutArea;
            this.FillArea = xFillArea;
            this.AvgCut = xAvgCut;
            this.AvgFill = xAvgFill;
            this.CutVol = xCutVol;
            this.FillVol = xFillVol;
            this.TotCut = xTotCut;
            this.TotFill = xTotFill;
        }
        public KXVolumeReport()
        {
        }
    }
    /// <summary>
    /// Listed in KXBinder. Same fields and constructor order as KXAreaDefn. The value constructor
    /// overwrites the "-" default of xCondName with the value passed, null included.
    /// </summary>
    [Serializable]
    public class KXLenDef
    {
        public int xSeqNo;
        public string xID;
        public string Tb1;
        public string Tb2;
        public double AddSub1;
        public int xType;
        public string xCondName = "-";
        public KXLenDef(int xtype, double addsub1, string tb2, string tb1, string xId, int SeqNo, string xCondName)
        {
            this.xType = xtype;
            this.AddSub1 = addsub1;
            this.Tb2 = tb2;
            this.Tb1 = tb1;
            this.xID = xId;
            this.xSeqNo = SeqNo;
            // The this. is required because the parameter has the field's name. A bare xCondName =
            // xCondName would assign the parameter to itself and leave the field at "-".
            this.xCondName = xCondName;

        }
        public KXLenDef()
        {

        }
        public KXLenDef(KXLenDef T)
        {
            this.xType = T.xType;
            this.AddSub1 = T.AddSub1;
            this.Tb2 = T.Tb2;
            this.Tb1 = T.Tb1;
            this.xID = T.xID;
            this.xSeqNo = T.xSeqNo;
            this.xCondName = T.xCondName;
        }
    }
    /// <summary>
    /// Listed in KXBinder. The copy constructor copies all three fields.
    /// </summary>
    [Serializable]
    public class KXGrpArea
    {
        public int xSeqNo;
        public string xID;
        public string xItemId;
        public KXGrpArea(int xSeqNo, string xId, string xItemId)
        {
            this.xSeqNo = xSeqNo;
            this.xID = xId;
            this.xItemId = xItemId;
        }
        public KXGrpArea()
        {
        }
        public KXGrpArea(KXGrpArea T)
        {
            this.xSeqNo = T.xSeqNo;
            this.xID = T.xID;
            this.xItemId = T.xItemId;
        }

    }
    /// <summary>
    /// Not in KXBinder. All three fields are doubles, xLineNo included.
    /// </summary>
    [Serializable]
    public class MPLineArea
    {
        public double xLineNo;
        public double xCH;
        public double xValue;
        public MPLineArea()
        {
        }
        public MPLineArea(double xxLineNo, double xxCH, double xxValue)
        {
            xLineNo = xxLineNo;
            xCH = xxCH;
            xValue = xxValue;
        }
    }
    /// <summary>
    /// Listed in KXBinder. The xColor initializer survives only when the parameterless constructor
    /// is used, because both value constructors and the copy constructor assign xColor.
    /// </summary>
    [Serializable]
    public class KXLevel
    {
        public string xLineWeight;
        public string xName;
        public string xLineType;
        public int xNo;
        public int SeqNo;
        public bool xShow;
        public bool xLock;
        public int xColor = -16777216;
        /// <summary>
        /// Sets xLineWeight to "LW_BYLAYER" and xShow to true; xLock defaults to false. A call
        /// whose second argument is a string resolves to the next overload instead, which treats
        /// its first argument as the line weight.
        /// </summary>
        public KXLevel(string gentitylinetype, int xcolor
         , string xentityname, int xno, int seqno, bool xxLock = false)
        {
            xName = xentityname;
            xColor = xcolor;
            xLineType = gentitylinetype;
            xLineWeight = "LW_BYLAYER";
            xNo = xno;
            SeqNo = seqno;
            xShow = true;
            xLock = xxLock;
        }
        /// <summary>
        /// Both flags are optional. If omitted, xLock is false and xShow is true, the same as the
        /// shorter overload gives.
        /// </summary>
        public KXLevel(string xlineweight, string xlinetype, int xcolor, string xentityname, int xxno, int xxseqno, bool xxLock = false, bool xxShow = true)
        {
            xName = xentityname;
            xColor = xcolor;
            xLineType = xlinetype;
            xLineWeight = xlineweight;
            xNo = xxno;
            SeqNo = xxseqno;
            xShow = xxShow;
            xLock = xxLock;
        }
        /// <summary>
        /// Copies all eight fields. Each is a value or a string, so the copy is independent of T.
        /// </summary>
        public KXLevel(KXLevel T)
        {
            xName = T.xName;
            xColor = T.xColor;
            xLineType = T.xLineType;
            xLineWeight = T.xLineWeight;
            xNo = T.xNo;
            SeqNo = T.SeqNo;
            xShow = T.xShow;
            xLock = T.xLock;
        }
        public KXLevel()
        {
        }

    }
}
