/*
 * Keeps one shared record of the last reported activity and its time, created at type
 * initialization with a timeout of 30 and the current time.
 */
using System;

namespace Autodesk.AdvanceSteel.Utils
{
    public class LifeSign
    {
        protected LifeSign()
        {
            this.m_nTimeOut = 30;
            DateTime now = DateTime.Now;
            this.m_Time = now;
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Overwrites both time and activity; earlier marks are not kept.
        /// </summary>
        public void Mark(string currentOperation)
        {
            DateTime now = DateTime.Now;
            this.m_Time = now;
            this.m_strActivity = currentOperation;
        }
        public static LifeSign LifeSignManager()
        {
            return LifeSign.m_Instance;
        }

        private static LifeSign m_Instance = new LifeSign();
        private string m_strActivity;
        private ValueType m_Time;
        private int m_nTimeOut;
    }
}
