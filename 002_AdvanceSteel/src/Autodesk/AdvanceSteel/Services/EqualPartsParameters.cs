/*
 * Wraps one 280-byte native block of equal-parts detection and numbering settings. Each setting is
 * exposed as a property whose getter and setter call a matching Module1 function on that block. A
 * block is built either by the private constructor or, in the public copy constructor, from
 * another instance's pointer. The wrapper owns the block until Dispose releases it through
 * ReleaseNative. No setting is cached in managed fields, so every read goes to the native block.
 */
#pragma warning disable 1591 // Missing XML comment for publicly visible type or member
using System;
using System.Runtime.InteropServices;

namespace Autodesk.AdvanceSteel.Services
{
    public class EqualPartsParameters : IDisposable
    {
        /// <summary>
        /// Owned native block. A constructor sets it once and ReleaseNative clears it. Every
        /// property reads it without a null check, so properties are meant for use before Dispose.
        /// </summary>
        private unsafe ASAPI.EqualPartsParameters* m_pParams;

        public unsafe EqualPartsParameters(EqualPartsParameters other)
        {
            // The 280-byte size appears in the allocation and in both deletes, so changing one
            // means changing all of them.
            ASAPI.EqualPartsParameters* ptr = (ASAPI.EqualPartsParameters*)global::Module1.@new(280uL);
            bool constructed = false;
            ASAPI.EqualPartsParameters* created;
            try
            {
                if (ptr != default(ASAPI.EqualPartsParameters*))
                {
                    // other must be non-null, because other.m_pParams is read directly. If other
                    // was already disposed, its null pointer is what gets passed to nq.
                    created = global::Module1.nq(ptr, other.m_pParams);
                }
                else
                {
                    created = default(ASAPI.EqualPartsParameters*);
                }

                constructed = true;
            }
            finally
            {
                // The finally frees the fresh block only when nq throws; the exception then leaves
                // the constructor and m_pParams is never set.
                if (!constructed)
                {
                    global::Module1.delete(ptr, 280uL);
                }
            }

            m_pParams = created;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Private, so outside code cannot call it and must use the copy constructor to create a
        /// new instance. This path calls the one-argument nq on the fresh block.
        /// </summary>
        private unsafe EqualPartsParameters()
        {
            ASAPI.EqualPartsParameters* ptr = (ASAPI.EqualPartsParameters*)global::Module1.@new(280uL);
            bool constructed = false;
            ASAPI.EqualPartsParameters* created;
            try
            {
                if (ptr != default(ASAPI.EqualPartsParameters*))
                {
                    created = global::Module1.nq(ptr);
                }
                else
                {
                    created = default(ASAPI.EqualPartsParameters*);
                }

                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    global::Module1.delete(ptr, 280uL);
                }
            }

            m_pParams = created;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Calls Module1.lm on the block before returning its 280 bytes. The field is cleared even
        /// when it is already null, so repeated Dispose calls do nothing further.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            ASAPI.EqualPartsParameters* ptr = m_pParams;
            if (ptr != default(ASAPI.EqualPartsParameters*))
            {
                global::Module1.lm(ptr);
                global::Module1.delete(ptr, 280uL);
            }

            m_pParams = default(ASAPI.EqualPartsParameters*);
        }

        /// <summary>
        /// Boolean properties marshal as a single byte (U1) in both directions, matching a one-byte
        /// native bool.
        /// </summary>
        public unsafe bool ShowWarningForTooManyObjects
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = global::Module1.nn(m_pParams);
                // Keeps this wrapper reachable until the native call has returned.
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                global::Module1.nm(m_pParams, value);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool AllowUsingPickFirstSelection
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = global::Module1.nl(m_pParams);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                global::Module1.nk(m_pParams, value);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool DetectPreliminaryParts
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = global::Module1.nj(m_pParams);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                global::Module1.ni(m_pParams, value);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool DetectSingleParts
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = global::Module1.nh(m_pParams);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                global::Module1.ng(m_pParams, value);
            }
        }

        public unsafe bool DetectMainParts
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = global::Module1.nf(m_pParams);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                global::Module1.ne(m_pParams, value);
            }
        }

        /// <summary>
        /// Integer properties pass values through unchanged, with no range or sign check on the
        /// managed side. For example, a negative SinglePartDelta reaches the native block as is.
        /// </summary>
        public unsafe int SinglePartStartValue
        {
            get
            {
                int result = global::Module1.nd(m_pParams);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                global::Module1.nc(m_pParams, value);
                GC.KeepAlive(this);
            }
        }

        public unsafe int SinglePartDelta
        {
            get
            {
                int result = global::Module1.nb(m_pParams);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                global::Module1.na(m_pParams, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Start value, delta and add-zeros exist for single and main parts, while preliminary
        /// parts have only a start value and a delta here.
        /// </summary>
        public unsafe int SinglePartAddZeros
        {
            get
            {
                int result = global::Module1.mz(m_pParams);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                global::Module1.my(m_pParams, value);
                GC.KeepAlive(this);
            }
        }

        public unsafe int PreliminaryPartStartValue
        {
            get
            {
                int result = global::Module1.mx(m_pParams);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                global::Module1.mw(m_pParams, value);
                GC.KeepAlive(this);
            }
        }

        public unsafe int PreliminaryPartDelta
        {
            get
            {
                int result = global::Module1.mv(m_pParams);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                global::Module1.mu(m_pParams, value);
                GC.KeepAlive(this);
            }
        }

        public unsafe int MainPartStartValue
        {
            get
            {
                int result = global::Module1.mt(m_pParams);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                global::Module1.ms(m_pParams, value);
                GC.KeepAlive(this);
            }
        }

        public unsafe int MainPartDelta
        {
            get
            {
                int result = global::Module1.mr(m_pParams);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                global::Module1.mq(m_pParams, value);
                GC.KeepAlive(this);
            }
        }

        public unsafe int MainPartAddZeros
        {
            get
            {
                int result = global::Module1.mp(m_pParams);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                global::Module1.mo(m_pParams, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Numbering methods are plain ints rather than an enumeration, so this class enforces no
        /// set of valid values.
        /// </summary>
        public unsafe int SinglePartNumberingMethod
        {
            get
            {
                int result = global::Module1.mn(m_pParams);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                global::Module1.mm(m_pParams, value);
                GC.KeepAlive(this);
            }
        }

        public unsafe int MainPartNumberingMethod
        {
            get
            {
                int result = global::Module1.ml(m_pParams);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                global::Module1.mk(m_pParams, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The three WithUniqueNumber flags each use their own Module1 getter and setter pair and
        /// are set independently of the Detect flags.
        /// </summary>
        public unsafe bool SinglePartsWithUniqueNumber
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = global::Module1.mj(m_pParams);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                global::Module1.mi(m_pParams, value);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool MainPartsWithUniqueNumber
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = global::Module1.mh(m_pParams);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                global::Module1.mg(m_pParams, value);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool PreliminaryPartsWithUniqueNumber
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = global::Module1.mf(m_pParams);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                global::Module1.me(m_pParams, value);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool ReuseNumbers
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = global::Module1.md(m_pParams);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                global::Module1.mc(m_pParams, value);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool OverwriteManualPrefix
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = global::Module1.mb(m_pParams);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                global::Module1.ma(m_pParams, value);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool OverwriteRulePrefix
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = global::Module1.lz(m_pParams);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                global::Module1.ly(m_pParams, value);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool ShowWarningForPreventDuplication
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = global::Module1.lx(m_pParams);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                global::Module1.lw(m_pParams, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Read and written as a raw int through lv and lu, with no checking here.
        /// </summary>
        public unsafe int PostNumberSolutionKey
        {
            get
            {
                int result = global::Module1.lv(m_pParams);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                global::Module1.lu(m_pParams, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Ignores the disposing flag and releases in either case, so a derived class calling
        /// base.Dispose(false) still frees the native block.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            ReleaseNative();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
