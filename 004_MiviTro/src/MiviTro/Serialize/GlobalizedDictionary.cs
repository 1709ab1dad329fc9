/*
 * Loads a key-to-text table from "key^value" lines and uses it to translate display names, pick
 * cursor files and hide grid properties. The lines come from a file or, failing that, from an
 * embedded resource with the same file name. The static Dictionary, built from vdres.txt in the
 * resources directory, is the instance that every lookup here and in GetProperties goes through;
 * vdResourceManager replaces it when the resource assembly changes. GetProperties builds a list of
 * grid property descriptors for each type once and caches it until UpdateGridPropertyDescriptors
 * empties the cache.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;

namespace MiviTro.Serialize
{
	public sealed class GlobalizedDictionary : BaseObject
	{
		/// <summary>
		/// Load problems are only written to the console and are never thrown.
		/// </summary>
		internal static void ShowMessage(string message)
		{
			Console.WriteLine(message);
		}
		private string mfilepathname = "";
		public string FilePathName
		{
			get { return mfilepathname; }
		} 

		/// <summary>
		/// Only properties marked browsable are taken from TypeDescriptor.
		/// </summary>
		private Attribute[] attributes = new Attribute[] {
				new BrowsableAttribute(true)
			};

		/// <summary>
		/// Cache of built descriptor lists per component type. The visibility and read-only filters
		/// run only when a type is first built, so a change to a handler takes effect only after
		/// UpdateGridPropertyDescriptors.
		/// </summary>
		private Dictionary<Type, PropertyDescriptorCollection> pcoll = new Dictionary<Type, PropertyDescriptorCollection>();
		public void UpdateGridPropertyDescriptors()
		{
			pcoll = new Dictionary<Type,PropertyDescriptorCollection>();
		}
		internal PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context,Type t)
		{
			
				PropertyDescriptorCollection properties = new PropertyDescriptorCollection(null);
				if (!pcoll.ContainsKey(t))
				{
					VisibleInheritedProperties b = null;
					object[] attrs = t.GetCustomAttributes(typeof(VisibleInheritedProperties), true);
					if ((attrs != null) && (attrs.Length > 0))
					{
						b = attrs[0] as VisibleInheritedProperties;
					}
					foreach (PropertyDescriptor prop in TypeDescriptor.GetProperties(t, attributes))
					{
						if ((b == null || b.IsPropertyVisible(prop, t)))
						{
							// A property whose display name maps to "-" in the table is hidden;
							// for example, an entry "Layer^-" hides every property displayed as
							// Layer.
							bool show = (Dictionary[prop.DisplayName] != "-");
							// While FreezeGridEvents is set, the visibility and read-only handlers
							// are skipped and the defaults stand.
							if (!FreezeGridEvents)
							{
								show = PropertyDescriptorEvents.GlobalPropertyDescriptorEvents.IsVisible(prop.ComponentType.Name, prop.Name, show);
							}
							if (show)
							{
								CustomizePropertyDescriptor p = new CustomizePropertyDescriptor(prop, attributes, false);
								properties.Add(p);
							}
						}
					}
					// Handlers may add properties before the list is cached. The loops below cast
					// every entry to CustomizePropertyDescriptor, so added entries must be of that
					// type.
					PropertyDescriptorEvents.GlobalPropertyDescriptorEvents.FireOnAddExtraProperties(t, properties);
					pcoll.Add(t, properties);
					foreach (CustomizePropertyDescriptor p in properties)
					{
						if (!FreezeGridEvents)
						{
							p.IsGridReadOnly = PropertyDescriptorEvents.GlobalPropertyDescriptorEvents.IsReadOnly(p.ComponentType.Name, p.Name, p.IsGridReadOnly);
						}
					}
				}
				else
				{
					properties = pcoll[t];
				}

				// Each call returns a new collection holding the cached descriptors that are
				// visible for the context's instance; a null context keeps all of them.
				PropertyDescriptorCollection props2 = new PropertyDescriptorCollection(null);
				foreach (CustomizePropertyDescriptor p in properties)
				{
					if (!p.IsGridReadOnly)
					{
						// A descriptor not marked read-only takes the converter's global
						// IsPropertiesReadOnly flag. The flag is set on the cached descriptor
						// itself, so it carries over to later calls.
						p.IsGridReadOnly = vdBaseObjectExpandableObjectConverter.IsPropertiesReadOnly;
					}
					if (context == null || p.GetContextVisibility(context.Instance))
						props2.Add(p);
				}
				return props2;

			
		}


		[ThreadStatic]
		public static bool FreezeGridEvents = true;
		/// <summary>
		/// Returns false for an empty name, for a path that FileInfo rejects, and for a file that
		/// doesn't exist.
		/// </summary>
		private bool IsFileExist(string FullFilePathName)
		{
			if (FullFilePathName == "") return false;
			FileInfo file = null;
			try
			{
				file = new FileInfo(FullFilePathName);
			}
			catch
			{
			}
			if (file != null)
				if (file.Exists)
					return true;
			return false;
		}

		private Cursor mhandpan, mrot3d, mrot3d_2, murlhandopen, murlhand, mrot3d_v;
		private Dictionary<string, string> dict = new Dictionary<string, string>();
		public static GlobalizedDictionary Dictionary = new GlobalizedDictionary(Activator.GetResourcesDirectory()+"vdres.txt");
		/// <summary>
		/// An empty name gives an empty table, so the indexer returns every key unchanged. A file
		/// on disk is preferred; otherwise the embedded resource with the same file name is tried,
		/// matched ignoring case. If neither opens, the table stays empty.
		/// </summary>
		public GlobalizedDictionary(string fileName)
		{
			mfilepathname = fileName;
			if (fileName == "") return;
			StreamReader stream = null;
			if (IsFileExist(fileName))
			{
				try
				{
					stream = File.OpenText(fileName);
				}
				catch
				{
				}
			}
			if (stream == null)
			{
				//try resource stream
				Stream resstream = vdResourceManager.GetResourceStream(null, Path.GetFileName(fileName), "", null,true);
				if (resstream != null)
				{
					stream = new StreamReader(resstream);
				}
			}
			if (stream != null)
			{
				LoadResFromStream(stream);
			}
		}
		public GlobalizedDictionary(StreamReader stream)
		{
			LoadResFromStream(stream);
		}
		/// <summary>
		/// Reads to the end and then closes the stream. Each line is trimmed, and blank lines and
		/// lines starting with "//" are skipped. A line must split on '^' into exactly two parts:
		/// "Open^Open file" maps Open to "Open file", while "a^b^c" or "a" is reported and skipped.
		/// A repeated key is reported and its first value is kept.
		/// </summary>
		void LoadResFromStream(StreamReader stream)
		{
			while (!stream.EndOfStream)
			{
				string line = stream.ReadLine().Trim();
				if (line == "") continue;
				if (line.StartsWith("//")) continue;
				string[] temp = line.Split(new char[] { '^' });
				if (temp == null)
				{
					ShowMessage("null second string"); continue;
				}
				if (temp.Length != 2)
					
				{
					ShowMessage("2 characters of second string:" + temp[0]); continue;
				}
				try
				{
					dict.Add(temp[0], temp[1]);
				}
				catch
				{
					ShowMessage("Dictionary duplicate string value:" + temp[0]); continue;
				}
			}
			stream.Close();
		}
		public Cursor handpan
		{
			get
			{
				// The cursor is cached once loaded; while no cursor file is found, null is
				// returned and the lookup repeats on the next call. The file name comes from the
				// static Dictionary, not from this instance, and must pass the ".cur" extension
				// check.
				if (mhandpan != null) return mhandpan;
				string filename = Activator.FindFile(Dictionary["handpan"]);
				if (filename != null)
					if (File.Exists(filename))
					{
						if (Activator.IsExtensionOf(filename, ".cur"))
						{
							mhandpan = new Cursor(filename);
						}
					}
				return mhandpan;
			}
		}
		public Cursor rot3d_v
		{
			get
			{
				if (mrot3d_v != null) return mrot3d_v;
				string filename = Activator.FindFile(Dictionary["rot3d_v"]);
				if (filename != null)
					if (File.Exists(filename))
					{
						if (Activator.IsExtensionOf(filename, ".cur"))
						{
							mrot3d_v = new Cursor(filename);
						}
					}
				return mrot3d_v;
			}
		}
		public Cursor rot3d_2
		{
			get
			{
				if (mrot3d_2 != null) return mrot3d_2;
				string filename = Activator.FindFile(Dictionary["rot3d_2"]);
				if (filename != null)
					if (File.Exists(filename))
					{
						if (Activator.IsExtensionOf(filename, ".cur"))
						{
							mrot3d_2 = new Cursor(filename);
						}
					}
				return mrot3d_2;
			}
		}
		public Cursor rot3d
		{
			get
			{
				if (mrot3d != null) return mrot3d;
				string filename = Activator.FindFile(Dictionary["rot3d"]);
				if (filename != null)
					if (File.Exists(filename))
					{
						if (Activator.IsExtensionOf(filename, ".cur"))
						{
							mrot3d = new Cursor(filename);
						}
					}
				return mrot3d;
			}
		}
		public Cursor urlhand
		{
			get
			{
				if (murlhand != null) return murlhand;
				string filename = Activator.FindFile(Dictionary["urlhand"]);
				if (filename != null)
					if (File.Exists(filename))
					{
						if (Activator.IsExtensionOf(filename, ".cur"))
						{
							murlhand = new Cursor(filename);
						}
					}
				return murlhand;
			}
		}
		public Cursor urlhandopen
		{
			get
			{
				if (murlhandopen != null) return murlhandopen;
				string filename = Activator.FindFile(Dictionary["urlhandopen"]);
				if (filename != null)
					if (File.Exists(filename))
					{
						if (Activator.IsExtensionOf(filename, ".cur"))
						{
							murlhandopen = new Cursor(filename);
						}
					}
				return murlhandopen;
			}
		}
		/// <summary>
		/// Returns the key itself in four cases: the table is empty, the key is null or empty,
		/// neither the key nor its trimmed form is present, or the value found is empty. For
		/// example, with "Width^Breite", both "Width" and " Width " give "Breite", while "Height"
		/// gives "Height".
		/// </summary>
		public string this[string key]
		{
			get
			{
				if (dict.Count == 0 || key == null || key=="") return key;
				
					string retVal = key;
				bool found = dict.TryGetValue(key, out retVal);
				if (!found)
					found = dict.TryGetValue(key.Trim(), out retVal);
					if (found)
					{
						if (retVal != null && retVal!="")
							return retVal;
					}
				return key;
			}
		}
		/// <summary>
		/// Works like the indexer but returns defaultvalue instead of the key, and does not retry
		/// with a trimmed key.
		/// </summary>
		public string TryGetValue(string key,string defaultvalue)
		{
			if (dict.Count == 0 || key == null || key == "") return defaultvalue;
			string retVal=defaultvalue;
			bool found=dict.TryGetValue(key,out retVal);
			if (found)
			{
				if (retVal!=null && retVal!="")
					return retVal;
			}
			return defaultvalue;
		}
		/// <summary>
		/// Looks up "TypeName:MemberName" and keeps only the text after the first colon of the
		/// result. With no entry, the indexer returns the key itself, so enum Align with member
		/// Left gives "Left"; an entry "Align:Left^Links" gives "Links".
		/// </summary>
		public string GetEnumValueName(Type enumType, string enumName)
		{
			string retVal = this[enumType.Name + ":" + enumName];
			int i = retVal.IndexOf(':');
			if (i >= 0)
			{
				retVal = retVal.Substring(i + 1);
			}
			return retVal;
		}
	}
}
