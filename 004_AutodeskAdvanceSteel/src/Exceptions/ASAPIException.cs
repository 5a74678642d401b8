using System;
using System.Runtime.InteropServices;

namespace Autodesk.AdvanceSteel.Exceptions
{
    /// <summary>
    /// This exception carries an API result code and a message derived from it.
    /// </summary>
    public class ASAPIException : Exception, IDisposable
    {
        /// <summary>
        /// Constructor version specifying the code(an AST_RESULT) and the message.
        /// The code is the same as AST_RESULT
        /// </summary>
        /// <param name="nCode">[in] Specifies the exception code.</param>
        public ASAPIException(Int32 nCode) :  
            base(MessageFor(nCode))
        {
        }

        /// <summary>
        /// A meaningful message will be returned according to the code
        /// </summary>
        /// <param name="nCode">[in] an exception code</param>
        /// <returns> Return a meaningful message</returns>
        public string getExceptionMessage(Int32 nCode)
        {
            return MessageFor(nCode);
        }

        /// <summary>
        /// Only code 100 has a text; any other code gives an empty message.
        /// </summary>
        private static string MessageFor(Int32 nCode)
        {
            string message = "";

            //*** AST_ADD_EXCEPTIONS ***
            if (nCode == 100)
            {
                message = "Compound elements are already created.";
            }

            return message;
        }

        /// <summary>
        /// Message left at the Exception default; no result code is recorded.
        /// </summary>
        public ASAPIException() { }

        private void DisposeManaged() { }

        //Per .NET guidelines, Dispose() is overloaded and virtual
        //to prevent hiding.
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Nothing to release: DisposeManaged is empty and the false branch is absent.
            if (disposing)
            {
                //dispose managed resources
                DisposeManaged();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
