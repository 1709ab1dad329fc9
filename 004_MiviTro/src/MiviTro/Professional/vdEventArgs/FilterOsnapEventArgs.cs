/*
 * Event data that carries an OsnapPoint given at construction and a read-write Cancel flag that
 * starts false. COM clients see it only through IFilterOsnapEventArgs, since no class interface is
 * generated.
 */
using System;
using System.Runtime.InteropServices;
using MiviTro.Geometry;
namespace MiviTro.Professional.vdEventArgs
{
    [ComVisible(true)]
    [Guid("197D6AF4-D3F8-479f-9E37-C36C82358452")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IFilterOsnapEventArgs))]
    public class FilterOsnapEventArgs : EventArgs, IFilterOsnapEventArgs
    {
        private OsnapPoint mOsnapPoint;
        private bool mCancel = false;
        /// <summary>
        /// The reference is stored as given, with no null check, and ObjectSnap has no setter, so
        /// it cannot be replaced after construction.
        /// </summary>
        public FilterOsnapEventArgs(OsnapPoint OsnapObject)
        {
            this.mOsnapPoint = OsnapObject;
        }
        public OsnapPoint ObjectSnap
        {
            get
            {
                return this.mOsnapPoint;
            }
        }
        public bool Cancel
        {
            get
            {
                return this.mCancel;
            }
            set
            {
                this.mCancel = value;
            }
        }
    }
}
