using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MiviTro.WinMessages;
using MiviTro.Professional.Utilities;
using MiviTro.Serialize;

namespace MiviTro.Professional.Exceptions
{
    /// <summary>
    /// Exception class due to user cancels operation.
    /// </summary>
    public sealed class UserCancelException : Exception
    {
        /// <summary>
        /// Call this method within loop procedures. 
        /// </summary>
        /// <param name="Progress">Pass the progress metter.</param>
        /// <param name="CancelActionKey">Pass the Escape.</param>
        /// <exception cref="MiviTro.Professional.Exceptions.UserCancelException">If user cancels the actions raise exception.</exception>
        public static void TestThrowUserCancel(ProgressMeter Progress, Keys CancelActionKey)
        {
            // With no progress meter there is nothing to report, so no key check is done and no
            // exception is thrown.
            if (Progress == null) return;
            if (MessageManager.IsKeyPressed(System.IntPtr.Zero,CancelActionKey))
            {
                // The meter is stopped before throwing so it does not stay visible after the loop
                // exits.
                Progress.stop();
                // The job description becomes the message, looked up in the globalized dictionary.
                throw new MiviTro.Professional.Exceptions.UserCancelException(Progress.JobDescription);  
            }
        }
        /// <summary>
        /// Creates a new MiviTro.Professional.Exceptions.UserCancelException with the string. 
        /// </summary>
        /// <param name="Message"></param>
        public UserCancelException(string Message) : base(GlobalizedDictionary.Dictionary[Message]){}
    }
    /// <summary>
    /// Invoked when an invalid argument has been passed in a method.
    /// </summary>
    public sealed class vdArgumentException : Exception
    {
        /// <summary>
        /// Creates a new MiviTro.Professional.Exceptions.vdArgumentException with the string. 
        /// </summary>
        /// <param name="Message"></param>
        public vdArgumentException(string Message) : base(GlobalizedDictionary.Dictionary[Message]){}
    }
    /// <summary>
    /// Invoked when an invalid table name has been requested.
    /// </summary>
    public sealed  class InvalidTableNameException : Exception
    {
        /// <summary>
        /// Check whether the Table name is valid or not.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool IsTableNameValid(string name)
        {
            // A name made only of white space counts as invalid; a null name throws here rather
            // than returning false.
            return (name.Trim().Length > 0);
        }

        /// <summary>
        /// Creates a new MiviTro.Professional.Exceptions.InvalidTableNameException. 
        /// </summary>
        public InvalidTableNameException() : base(GlobalizedDictionary.Dictionary["Invalid Table name"]) { }
    }
    /// <summary>
    /// Invoked when an invalid property has been requested.
    /// </summary>
    public sealed class InvalidPropertyValueException : Exception
    {
        /// <summary>
        /// This is raised when property has invalid value.
        /// </summary>
        /// <param name="currentmethod">Pass the current method.</param>
        public InvalidPropertyValueException(string currentmethod) : 
            base( GlobalizedDictionary.Dictionary["Invalid property value in "] 
            + GlobalizedDictionary.Dictionary[currentmethod] + " " + 
            GlobalizedDictionary.Dictionary["property"]){}

    }
}
