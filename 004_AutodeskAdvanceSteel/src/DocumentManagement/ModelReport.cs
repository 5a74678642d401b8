/*
 * Wraps a native model report pointer in a disposable managed object, exposing the raw pointer and
 * a parameterless Show. A constructor sets the pointer once, and Dispose releases the native
 * instance through ReleaseNative and Native_destroyInstance.
 */
using System;
using System.Runtime.InteropServices;
using ASObjectsAPI;
using Advance.AdvDataPanel;
using Autodesk.AdvanceSteel.CADLink.Utility;

namespace Autodesk.AdvanceSteel.DocumentManagement
{
    public partial class ModelReport : IDisposable
    {
        private unsafe ASObjectsAPI.ModelReport* m_pModelReport;

        public unsafe ModelReport(ASObjectsAPI.ModelReport* pNative)
        {
            this.m_pModelReport = pNative;
        }
        private unsafe ModelReport()
        {
            this.m_pModelReport = null;
        }
        private void ReleaseNative()
        {
            Native_destroyInstance();
        }

        #region properties
        public unsafe ASObjectsAPI.ModelReport* Native
        {
            get
            {
                return this.m_pModelReport;
            }
        }
        #endregion

        #region methods

        public int Show()
        {
            // Passes null as the panel manager, so the caller gets whatever the
            // IAdvDataPanelManager overload returns when it has no manager.
            return Show((IAdvDataPanelManager)null);
        }
        #endregion

        #region IDisposable implementation
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.ReleaseNative();
            }
            else
            {
                this.ReleaseNative();
            }
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            // Keeps the wrapper reachable until disposal has finished.
            GC.KeepAlive(this);
        }
        #endregion
    }
}
