using System;
using System.Runtime.InteropServices;
using ASObjectsAPI;

namespace Autodesk.AdvanceSteel.ConstructionHelper
{
    /// <summary>
    /// This class represents a point handler interface for a window of the modeler.
    /// </summary>
    public abstract partial class WorkAreaHandler : IDisposable
    {
        /// <summary>
        /// Native intermediary that links this managed handler to the modeler window.
        /// </summary>
        unsafe private WorkAreaHandlerCPP* m_pIntermediary;

        /// <summary>
        /// Receives the 3d extents of a visible area.
        /// </summary>
        /// <param name="extents">The extents of a visible entity.</param>
        /// <remarks>
        /// <para>
        /// This method is called when our area handler was initialized.
        /// </para>
        /// </remarks>
        public abstract void Refresh(double[] extents, int nLOD);

        /// <summary>
        /// To be used to deactivate an current view handler.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This method disables the area handler and queues for the destruction.
        /// </para>
        /// </remarks>
        public abstract void Deactivate();

        #region IDisposable Members
        private void DisposeManaged()
        {
            ReleaseNative();
        }

        /// <summary>
        /// Hands out the raw intermediary pointer; the handler keeps ownership of it.
        /// </summary>
        public unsafe WorkAreaHandlerCPP* GetAreaHandlerCPP()
        {
            return m_pIntermediary;
        }

        /// <summary>
        /// Both branches end in ReleaseNative, so the intermediary is released on explicit dispose
        /// and on finalizer cleanup.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                //dispose managed resources
                DisposeManaged();
            }
            else
            {
                //dispose unmanaged resources
                ReleaseNative();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Native state is already released, so the finalizer must not run it again.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        #endregion
    }
}
