using System;
using System.Xml.Serialization;
using System.Threading;
using System.ComponentModel;
using System.Runtime.InteropServices;
using MiviTro.Serialize;

namespace MiviTro.Serialize
{
	/// <summary>
	/// Keep this COM Guid fixed; COM clients bind to the class through it.
	/// </summary>
	[Guid("7B95F2A3-088C-495C-9C93-32F5816E65F9")]
	[ComDefaultInterface(typeof(IBaseObject))]
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	[XmlTypeAttribute(TypeName = "BaseObject_Serialize")]
	/// <summary>
	/// Represents a base object
	/// </summary>
	public abstract class BaseObject : IDisposable, IBaseObject
	{
		
		private static int mobjectcount;
		private int mid;
		/// <summary>
		/// Initializes a new instance of the BaseObject class
		/// </summary>
		public BaseObject()
		{
			// Interlocked keeps ids unique across threads; the counter is process-wide and wraps
			// after int.MaxValue instances.
			mid = Interlocked.Increment(ref mobjectcount);
		}
		/// <summary>
		/// Gets the id of this object
		/// </summary>
		[Browsable(false)]
		public int Id
		{
			get { return mid; }
		} 
		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <returns>A hash code for the current Object.</returns>
		public override int GetHashCode()
		{
			return Id;
		}
		/// <summary>
		/// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
		/// </summary>
		public virtual void Dispose()
		{

		}
	}
}
