/*
 * Creates a dialog object for a requested type, preferring a class with the same simple name from
 * a separately located resources assembly and falling back to the requested type's own
 * parameterless constructor. Any resulting Form gets its start position from shared static
 * settings.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

using MiviTro.Serialize;
using MiviTro.Professional.Dialogs;

namespace vdRay
{
    internal static class ResourceManager
    {
        internal static object getDialogRes(Type dialogType)
        {
            object _form = null;
            if (dialogType != null)
            {
                var file = MiviTro.Serialize.Activator.FindFile(vdRayGlobals.ResourcesDllName);
                Assembly resAssembly = null;
                if (file != null)
                {
                    try
                    {
                        // Load errors are swallowed, so a missing or unloadable resources DLL just
                        // leads to the fallback below.
                        resAssembly = Assembly.Load(AssemblyName.GetAssemblyName(file));
                    }
                    catch
                    {
                    }
                }

                if (resAssembly != null)
                {
                    // Only the simple name is matched, so a type Foo.OptionsDlg is looked up as
                    // vdRayResources.OptionsDlg.
                    var typeF = resAssembly.GetType("vdRayResources." + dialogType.Name);
                    if (typeF != null)
                    {
                        var constr = typeF.GetConstructor(MiviTro.Serialize.Activator.EmptyTypes);
                        if (constr != null)
                            _form = constr.Invoke(null);
                    }
                }
                // Also reached when the resources type exists but lacks a parameterless
                // constructor.
                if (_form == null)
                {
                    var constrO = dialogType.GetConstructor(MiviTro.Serialize.Activator.EmptyTypes);
                    if (constrO != null)
                        _form = constrO.Invoke(null);
                }
            }
            if (_form == null)
                throw new Exception("Can not create dialog of type \n" + dialogType.FullName);

            var form = _form as Form;
            if (form != null)
            {
                // Each Form created here takes the shared static position values current at
                // creation time.
                form.StartPosition = VdrawDialogs.staticStartPosition;
                form.Location = new System.Drawing.Point(VdrawDialogs.staticLocation.X, VdrawDialogs.staticLocation.Y);
            }
            return _form;
        }
        
        internal static DialogResult ShowDialog(Form dlg, IWin32Window owner)
        {
            return dlg.ShowDialog(owner);
        }
    }
}
