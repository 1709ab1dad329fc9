/*
 * Keeps a two-way map between objects and Guids, so that each object has one Guid and each Guid
 * one object. SetObjectGuid adds or confirms an object's Guid. On a conflict or an empty Guid it
 * raises ErrorResolve with one shared event-args instance, whose Resolve flag and ObjectGuid the
 * handler may change to pick the outcome. InternalReplaceGuid, RemoveObjectGuid and ClearGuids
 * change both maps together, while each lookup reads one side only.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using MiviTro.Serialize;

namespace MiviTro.Serialize
{
	public abstract class vdGuidTable
	{
		/// <summary>
		/// Guid-to-object side, which must stay the exact inverse of mHandleTableGuid_Value.
		/// </summary>
		internal Dictionary<Guid,Object> mHandleTableGuid_Key=new Dictionary<Guid,Object>();
		internal Dictionary<Object,Guid> mHandleTableGuid_Value=new Dictionary<Object,Guid>();
		public sealed class vdGuidTableException : Exception
		{
			public vdGuidTableException(string Message) : 
				base (Message)
			{
					
			} 
		}

		/// <summary>
		/// One args instance is reused for every event, so its values are overwritten by the next
		/// event.
		/// </summary>
		private vdGuidTableEventArgs m_args;
		public vdGuidTable()
		{
			m_args=new vdGuidTableEventArgs(this);			
		}
		public delegate void vdGuidTableEventHandler(vdGuidTableEventArgs args);
		public event vdGuidTableEventHandler ErrorResolve;
		public class vdGuidTableEventArgs
		{
			public enum ErrorTypeFlag
			{
				SameObjectsWithDifferentGuid,
				SameGuidInDifferentObjects,
				EmptyGuid
			}

			public enum ResolveFlag
			{
				Auto,
				ThrowException,
				OwnFixed,//you regenerate (new Guid) or define a new valid guid
				None
			}
			
			/// <summary>
			/// Handlers call this to choose the outcome; each raise resets the flag to Auto first.
			/// </summary>
			public void SetResolveFlag(ResolveFlag flag)
			{
				m_resolveflag = flag;
			}
			internal ResolveFlag Resolve{get{return m_resolveflag;}set{m_resolveflag=value;}}
			internal void SetErrorType(ErrorTypeFlag flag)
			{
				m_errortype= flag;
			}
			ResolveFlag m_resolveflag ; 
			vdGuidTable m_Sender;

			object m_ObjectReference;
			Guid m_ObjectGuid=Guid.Empty;

			ErrorTypeFlag m_errortype;
			public vdGuidTable Sender{get{return m_Sender;}}
			public object ObjectReference{get{return m_ObjectReference;}}
			/// <summary>
			/// Set to the requested Guid before each raise; a handler may replace it with a Guid of
			/// its own.
			/// </summary>
			public Guid ObjectGuid{get{return m_ObjectGuid;}set{m_ObjectGuid=value;}}
			public ErrorTypeFlag ErrorType{get{return m_errortype;}}
			internal void SetObjectReference(object _ObjectReference)
			{
				m_ObjectReference= _ObjectReference;
			}

			internal vdGuidTableEventArgs(vdGuidTable _Sender )
			{
				m_Sender=_Sender;
			}
		}

		/// <summary>
		/// Assigns a new random Guid. obj must not already be in the table, because Dictionary.Add
		/// throws on a duplicate key.
		/// </summary>
		Guid SimpleAddObject(object obj )
		{	
			Guid guid = System.Guid.NewGuid();
			mHandleTableGuid_Value.Add(obj,guid);
			mHandleTableGuid_Key.Add(guid,obj);
			return guid;
		}
		/// <summary>
		/// Returns the Guid the object ends up with, or Guid.Empty when a handler chooses None and
		/// nothing is changed.
		/// </summary>
		public Guid SetObjectGuid(object obj, Guid guid )
		{
			if (this.mHandleTableGuid_Value.ContainsKey(obj))
			{
				Guid ex_id=(Guid)this.mHandleTableGuid_Value[obj];
				// An object already in the table keeps its Guid when the requested Guid is empty
				// or equal to it.
				if(!guid.Equals(Guid.Empty))
				{
					if(!ex_id.Equals(guid))
					{
						if(ErrorResolve!=null)
						{
							m_args.Resolve=vdGuidTableEventArgs.ResolveFlag.Auto;
							m_args.SetObjectReference(obj);
							m_args.ObjectGuid=guid;
							m_args.SetErrorType(vdGuidTableEventArgs.ErrorTypeFlag.SameObjectsWithDifferentGuid);
							ErrorResolve(m_args);
							// With no handler, or when the handler leaves the flag at Auto, the
							// existing Guid wins.
							switch(m_args.Resolve)
							{
								case vdGuidTableEventArgs.ResolveFlag.None:
									return Guid.Empty;	
								case vdGuidTableEventArgs.ResolveFlag.Auto:
									{
										return ex_id;
									}
								case vdGuidTableEventArgs.ResolveFlag.ThrowException:
								{
									throw new vdGuidTableException("Object with guid "+guid.ToString()+ "already exist in Guid Handle Table with guid "+ ex_id.ToString());
								}
								default:
								{
									// OwnFixed: a handler-supplied Guid replaces the stored one
									// when no other object already holds it.
									Guid own=m_args.ObjectGuid;
									if(!own.Equals(guid) && !own.Equals(Guid.Empty) && !mHandleTableGuid_Key.ContainsKey(own))
									{
										this.InternalReplaceGuid(obj, own);
										return own;
									}
									else return ex_id;
								}
							}
						}
						else return ex_id;
					}
					else
						return ex_id;
				}
				else return ex_id;
			}
			else
				if(!guid.Equals(Guid.Empty))
			{
				// A free Guid is recorded in both maps; for example, an object not yet in the
				// table with an unused Guid G gets G back.
				if(!mHandleTableGuid_Key.ContainsKey(guid))
				{
					mHandleTableGuid_Value.Add(obj,guid);
					mHandleTableGuid_Key.Add(guid,obj);	
					return guid;
				}
				else
				{
					// The Guid already belongs to another object, so with no handler, or with
					// Auto, the object gets a fresh Guid instead.
					Object ex_id=mHandleTableGuid_Key[guid];
					if(ErrorResolve!=null)
					{
						m_args.Resolve=vdGuidTableEventArgs.ResolveFlag.Auto;
						m_args.SetObjectReference(obj);
						m_args.ObjectGuid=guid;
						m_args.SetErrorType(vdGuidTableEventArgs.ErrorTypeFlag.SameGuidInDifferentObjects);
						ErrorResolve(m_args);
						switch(m_args.Resolve)
						{
							case vdGuidTableEventArgs.ResolveFlag.None:
								return Guid.Empty;	
							case vdGuidTableEventArgs.ResolveFlag.Auto:
							{
								return SimpleAddObject(obj);
							}
							case vdGuidTableEventArgs.ResolveFlag.ThrowException:
							{
								throw new vdGuidTableException("Passed guid "+guid.ToString()+ "already exist in different object "+ ex_id.ToString());
							}
							default:
							{
								if(!m_args.ObjectGuid.Equals(guid))
								{
									// The handler's own Guid goes through SetObjectGuid again, so
									// the event may be raised a second time if that Guid is also
									// taken or empty.
									return this.SetObjectGuid(obj, m_args.ObjectGuid);
								}
								else
								return SimpleAddObject(obj);
							}
						}
					}
					else
						return SimpleAddObject(obj);
				}
			}
			else
			{
				// An empty Guid was passed for a new object; with no handler, a fresh Guid is
				// assigned.
				if(ErrorResolve!=null)
				{
					m_args.Resolve=vdGuidTableEventArgs.ResolveFlag.Auto;
					m_args.SetObjectReference(obj);
					m_args.ObjectGuid=guid;
					m_args.SetErrorType(vdGuidTableEventArgs.ErrorTypeFlag.EmptyGuid);
					ErrorResolve(m_args);
					if(m_args.Resolve==vdGuidTableEventArgs.ResolveFlag.None)
						return Guid.Empty;
					// A non-empty handler Guid is used under any flag other than None, and Auto
					// with no Guid gets a new one; both cases go back through SetObjectGuid.
					if(!m_args.ObjectGuid.Equals(Guid.Empty) || m_args.Resolve==vdGuidTableEventArgs.ResolveFlag.Auto)
					{
						if(m_args.ObjectGuid.Equals(Guid.Empty))
							m_args.ObjectGuid=Guid.NewGuid();
						return SetObjectGuid(obj, m_args.ObjectGuid);
					}

					if(m_args.Resolve== vdGuidTableEventArgs.ResolveFlag.OwnFixed)
					{
						if(!m_args.ObjectGuid.Equals(Guid.Empty))
						{
							return SetObjectGuid(obj, m_args.ObjectGuid);
						}
					}

					

					// Reached only with an empty handler Guid and a flag of ThrowException or
					// OwnFixed; OwnFixed then gets a fresh Guid.
					if(m_args.Resolve==vdGuidTableEventArgs.ResolveFlag.ThrowException)
						throw new vdGuidTableException("Passed Guid is Empty");
					else
					return SimpleAddObject(obj);

				}
				else
					return SimpleAddObject(obj);
			}
		}
		/// <summary>
		/// Returns false only when the object already has newguid. newguid must not be held by
		/// another object, or adding it to the key map throws; an empty newguid is stored as it is.
		/// </summary>
		public bool InternalReplaceGuid(object obj , Guid newguid)
		{
			if (this.mHandleTableGuid_Value.ContainsKey(obj))
			{
				Guid ex_id=(Guid)this.mHandleTableGuid_Value[obj];
				if(!newguid.Equals(Guid.Empty))
				{
					if(!ex_id.Equals(newguid))
					{
						this.mHandleTableGuid_Value[obj]=newguid;
						this.mHandleTableGuid_Key.Remove(ex_id);
						this.mHandleTableGuid_Key.Add(newguid,obj);							
					}
					else return false;
				}
				else
				{
					this.mHandleTableGuid_Value[obj]=newguid;
					this.mHandleTableGuid_Key.Remove(ex_id);
					this.mHandleTableGuid_Key.Add(newguid,obj);					
				}
			}
			else
			{
				mHandleTableGuid_Value.Add(obj,newguid);
				mHandleTableGuid_Key.Add(newguid,obj);
			}		
			return true;
		}
		public Object GetGuidObject(Guid guid)
		{
			if(mHandleTableGuid_Key.ContainsKey(guid))
			{
				return (Object)mHandleTableGuid_Key[guid];
			}
			else return null;
		}
		public Guid GetObjectGuid(Object obj)
		{
			if (mHandleTableGuid_Value.ContainsKey(obj))
			{
				return (Guid)mHandleTableGuid_Value[obj];
			}
			else
				return System.Guid.Empty;
		}
		public void ClearGuids()
		{
			mHandleTableGuid_Key.Clear();
			mHandleTableGuid_Value.Clear();			
		}
		public void RemoveObjectGuid(Object obj)
		{
			if (this.mHandleTableGuid_Value.ContainsKey(obj))
			{
				Guid id=(Guid)this.mHandleTableGuid_Value[obj];
				mHandleTableGuid_Key.Remove(id);
				mHandleTableGuid_Value.Remove(obj);
			}
		}
		public int Count
		{
			get
			{
				return mHandleTableGuid_Key.Count;
			}
		}
		/// <summary>
		/// A copy of the current Guids, in the key map's enumeration order; later changes to the
		/// table don't affect it.
		/// </summary>
		public Guid[] Guids()
		{
			Guid[] gs=new Guid[this.Count];
			this.mHandleTableGuid_Key.Keys.CopyTo(gs,0);
			return gs;
		}
	}
}
