using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Security.Permissions;
using MiviTro.Professional.vdObjects;

namespace MiviTro.Professional.Components
{
    /// <summary>
    /// The component that contains a vdDocument object.
    /// </summary>
    [PermissionSet(SecurityAction.Assert, Name = "FullTrust")]
	[ToolboxBitmapAttribute(typeof(MiviTro.Professional.Resources.toolboximage), "vdDocumentComponent")]
	public sealed class vdDocumentComponent : System.ComponentModel.Component
	{
        private System.ComponentModel.License license = null;

		private vdDocument mDocument;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initializes a new instance of vdDocumentComponent-class.
        /// </summary>
        public vdDocumentComponent()
        {
            // A license key longer than 32 characters has its remainder, from index 32 on, stored
            // globally.
            license = LicManager.Validate(typeof(vdDocumentComponent), this, Assembly.GetCallingAssembly()) as License;
            if (license != null && license.LicenseKey.Length > 32)
                vdFileProperties._glcse = license.LicenseKey.Substring(32);
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
			// The document is created after licensing, so it exists only once validation has run.
			mDocument=new vdDocument(true);
        }

        /// <summary>
        /// Initializes a new instance of vdDocumentComponent-class.
        /// </summary>
        public vdDocumentComponent(System.ComponentModel.IContainer container)
        {
            // Required for Windows.Forms Class Composition Designer support
            if (container != null)
                container.Add(this);

            license = LicManager.Validate(typeof(vdDocumentComponent), this, Assembly.GetCallingAssembly()) as License;
            if (license != null && license.LicenseKey.Length > 32)
                vdFileProperties._glcse = license.LicenseKey.Substring(32);
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
			mDocument=new vdDocument(true);
        }

        /// <summary>
        /// The document held by this component.
        /// </summary>
		public vdDocument Document{get{return mDocument;}}

        /// <summary>
        /// Detach the document and return it.
        /// </summary>
        public vdDocument detach()
        {
            // After detaching, the caller owns the document and Dispose no longer releases it;
            // Document then returns null.
            vdDocument doc=Document;
            mDocument = null;
            return doc;     
        }

		/// <summary>
		/// Cleanup any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{   
            // On finalizer calls only the base is disposed; managed members are left alone.
            if (!disposing)
            {
                base.Dispose(disposing); 
                return;
            }
            if (mDocument != null)
                mDocument.Dispose();
            mDocument = null;

            // The license is disposed only on explicit disposal and cleared so a second Dispose
            // does nothing more.
            if (license != null)
            {
                license.Dispose();
                license = null;
            }

            if (components != null)
            {
                ((System.IDisposable)components).Dispose();
                components = null;
            }
			
            base.Dispose(disposing);
		}
		
		#region Component Designer generated code
		
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
		}
		#endregion

    
    }
}
