/*
 * Finds embedded resources by dotted name and returns them as a stream, text, bytes, bitmap,
 * cursor or icon. Each getter gives null when the resource is missing or can't be read. With no
 * type given, names are resolved in the assembly set through ResourceAssemblyName when it exposes
 * vdFormsRes.ResourcesEx, and otherwise in this library's own assembly. Setting a different
 * resource assembly rebuilds GlobalizedDictionary.Dictionary, so translations are read from the
 * new source.
 */
using System;
using System.Collections.Generic;

using System.Reflection;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

namespace MiviTro.Serialize
{
	public static class vdResourceManager
	{

		private static Assembly mResourceAsm=null;
		/// <summary>
		/// Gets the resource assembly
		/// </summary>
		public static Assembly ResourceAssembly
		{
			get{return mResourceAsm;}
		}

		/// <summary>
		/// Gets or sets the resource assembly name
		/// </summary>
		public static string ResourceAssemblyName
		{
			get{
				return mResourceAsm == null ? "" : mResourceAsm.Location;
			}
			set{
				// The result of the type lookup below isn't used; only an exception from it
				// discards the loaded assembly.
				var a  = Activator.LoadAssembly(value);
				if(a!=null)
				{
					try
					{
						var t = a.GetType("vdFormsRes.ResourcesEx",false,true);
					}
					catch
					{
						a = null;
					}
				}

				// The dictionary is rebuilt only when the assembly actually changes. A failed load
				// sets the assembly to null, and lookups then fall back to the built-in resources.
				if(a!=mResourceAsm)
				{
					mResourceAsm = a;
					GlobalizedDictionary.Dictionary= new GlobalizedDictionary(Activator.GetResourcesDirectory()+"vdres.txt");
				}
			}
		}

		const string defaultprefix = "vdrawcore6.MiviTro.Serialize.Resources.";

		/// <summary>
		/// With a null type, the caller's prefix is replaced by the prefix of the chosen assembly.
		/// The full name is the prefix, the trimmed path, a dot and resourceName, with the dot
		/// dropped for an empty path: prefix "A.", path "Cursors" and name "pan.cur" give
		/// "A.Cursors.pan.cur". Any exception, including one from a null path, yields null.
		/// </summary>
		public static Stream GetResourceStream(Type type, string resourceName, string path, string prefix = "", bool ignorecase = false)
		{
			if (type == null)
			{
				if (mResourceAsm != null)
				{
					type = mResourceAsm.GetType("vdFormsRes.ResourcesEx", false, true);
					prefix = "vdFormsRes.Resources.";
				}
				if(type == null)
				{
					type = typeof(vdResourceManager);
					prefix = defaultprefix;
				}
			}

			try
			{
				path= path.Trim();
				resourceName =prefix + path + (path!="" ? "." : "") + resourceName;

				// Replaces the built name with the first manifest name that equals it ignoring
				// case; with no match, the built name is looked up as it is.
				if (ignorecase)
				{
					//find it with casesensitive ignore
					var names = type.Assembly.GetManifestResourceNames();
					foreach (var name in names)
					{
						if(string.Compare(name, resourceName, StringComparison.OrdinalIgnoreCase)==0)
						{
							resourceName = name;
							break;
						}
					}
				}
				return type.Assembly.GetManifestResourceStream(resourceName);
			}
			catch
			{
				return null;
			}
			
		}
		public static string GetResourceText(Type type, string resourceName, string path, string prefix = "", bool ignorecase = false)
		{
			Stream instream = GetResourceStream(type,resourceName, path, prefix, ignorecase);
			if(instream==null)return null;

			try
			{
				return new StreamReader(instream).ReadToEnd();
			}
			catch
			{
				return null;
			}
			
		}

		public static byte[] GetResourceBytes(Type type, string resourceName, string path, string prefix = "", bool ignorecase = false)
		{
			Stream instream = GetResourceStream(type, resourceName, path, prefix,ignorecase);
			if (instream == null) return null;

			try
			{
				// Reads the whole stream length in one call.
				return new BinaryReader(instream).ReadBytes((int)instream.Length);
			}
			catch
			{
				return null;
			}

		}
		public static Bitmap GetResourceBitmap(Type type, string resourceName, string path, string prefix = "", bool ignorecase = false)
		{
			Stream instream = GetResourceStream(type,resourceName, path, prefix, ignorecase);
			if (instream == null) return null;
			
			try
			{
				// The decoder is chosen by the name's extension. ".ico" resources are read as
				// icons and converted to bitmaps, and anything else goes to Bitmap.FromStream; if
				// the decoded image is not a Bitmap, the as cast yields null.
				if (resourceName.EndsWith(".ico",StringComparison.OrdinalIgnoreCase))
				{
					Icon mdIcon=new Icon(instream);
					if (mdIcon!=null) return mdIcon.ToBitmap(); else return null;
				}
				else
					return Bitmap.FromStream(instream) as Bitmap;
				
			}
			catch
			{
				return null;
			}
		}
		public static Cursor GetResourceCursor(Type type, string resourceName, string path, string prefix = "", bool ignorecase = false)
		{
			Stream instream = GetResourceStream(type, resourceName, path, prefix,ignorecase);
			if (instream == null) return null;

			try
			{
				return new Cursor(instream);
			}
			catch
			{
				return null;
			}
			
		}
		public static Icon GetResourceIcon(Type type, string resourceName, string path, string prefix = "", bool ignorecase = false)
		{
			Stream instream = GetResourceStream(type,resourceName, path, prefix,ignorecase);
			if (instream == null) return null;
			try
			{
				return new Icon(instream);
			}
			catch
			{
				return null;
			}
		}
	}
}
