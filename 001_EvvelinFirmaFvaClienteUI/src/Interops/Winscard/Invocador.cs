/*
 * Watches one PC/SC smart-card reader on a background thread and sends insertion and removal
 * transitions to private handlers. StartCardEvents starts one polling thread per instance and
 * passes it the reader name. That thread opens its own context, then repeatedly calls
 * SCardGetStatusChange with a 250 ms timeout and sleeps 100 ms, until StopCardEvents clears the
 * shared flag. Disconnect and ReleaseContext work on separate card and context handles kept in
 * fields, disconnecting first and then releasing the context. Errors inside the detection thread
 * are shown in a message box and are not passed back to the caller.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Evvelin.Firma.Fva.Cliente.UI.Interops.Winscard
{
    public class Invocador
    {
        protected const uint INFINITE = 0xFFFFFFFF;
        /// <summary>
        /// The detection loop reads this flag at the end of each pass, so clearing it ends the
        /// thread after at most one more wait and sleep.
        /// </summary>
        protected bool m_bRunCardDetection;
        /// <summary>
        /// Becomes non-null once a thread is started and is never reset here, so StartCardEvents
        /// after StopCardEvents starts nothing.
        /// </summary>
        protected Thread m_thread;
        /// <summary>
        /// Milliseconds passed as the timeout to each SCardGetStatusChange call.
        /// </summary>
        protected const uint WAIT_TIME = 250;
        private int m_hCard;
        private int m_hContext;
        private int m_nLastError;
        private int m_nProtocol;
        public Invocador()
        {
            m_bRunCardDetection = true;
            m_thread = null;
            m_hCard = 0;
            m_hContext = 0;
            m_nLastError = 0;
            m_nProtocol = 1;
        }

        public event CardEvents.CardInsertedEventHandler OnCardInserted;
        public event CardEvents.CardRemovedEventHandler OnCardRemoved;

        /// <summary>
        /// The reader name is the thread start argument, and the null check allows at most one
        /// detection thread per instance.
        /// </summary>
        public void StartCardEvents(string Reader)
        {
            if (m_thread == null)
            {
                m_bRunCardDetection = true;
                m_thread = new Thread(RunCardDetection);
                m_thread.Start(Reader);
            }
        }


        /// <summary>
        /// Only clears the flag and does not join the thread, so the loop may still run for up to
        /// one more pass.
        /// </summary>
        public void StopCardEvents()
        {
            if (m_thread != null)
            {
                m_bRunCardDetection = false;
            }
        }

        /// <summary>
        /// m_hCard is zeroed before the result is checked, so a failed disconnect is never retried,
        /// and the exception skips ReleaseContext, which leaves the context held.
        /// </summary>
        public void Disconnect(DISCONNECT Disposition)
        {
            if (m_hCard != 0)
            {
                m_nLastError = CardNative.SCardDisconnect((uint)m_hCard, (uint)Disposition);
                m_hCard = 0;
                if (m_nLastError != ErrorCodes.SCARD_S_SUCCESS)
                {
                    throw new Exception("SCardDisconnect error: " + Conversions.ToString(m_nLastError));
                }

                ReleaseContext();
            }
        }

        private void RunCardDetection(object Reader)
        {
            try
            {
                bool bFirstCall = true;
                IntPtr hContext = (IntPtr)0;
                // The context handle comes back through a pointer-sized unmanaged buffer, which is
                // freed on both the failure and the success path.
                IntPtr phContext = Marshal.AllocHGlobal(IntPtr.Size);
                if (CardNative.SCardEstablishContext(0u, IntPtr.Zero, IntPtr.Zero, phContext) != ErrorCodes.SCARD_S_SUCCESS)
                {
                    Marshal.FreeHGlobal(phContext);
                    throw new Exception("PC/SC error");
                }

                hContext = Marshal.ReadIntPtr(phContext);
                Marshal.FreeHGlobal(phContext);

                uint nAttributesCount = 1;
                // The size expression evaluates to 1, so the array holds exactly the single
                // watched reader.
                SCard_ReaderState[] readerStates = new SCard_ReaderState[(int)(nAttributesCount - 1d + 1)];
                // UNAWARE makes the first call report the real state at once, and bFirstCall keeps
                // that report from raising events, so a card already present is not treated as
                // newly inserted.
                readerStates[0].m_dwCurrentState = (int)SCARD_STATE_ASSIGNMENTS.SCARD_STATE_UNAWARE;
                readerStates[0].m_szReader = (string)Reader;
                uint dwCurrState = (uint)readerStates[0].m_dwCurrentState;
                do
                {
                    if (CardNative.SCardGetStatusChange(hContext, (int)WAIT_TIME, readerStates, (int)nAttributesCount) == ErrorCodes.SCARD_S_SUCCESS)
                    {
                        uint dwEventState = (uint)readerStates[0].m_dwEventState;
                        // Holds the state the call was given, which is the previous event state,
                        // for the PRESENT comparison below.
                        dwCurrState = (uint)readerStates[0].m_dwCurrentState;
                        if ((dwEventState & (uint)SCARD_STATE_ASSIGNMENTS.SCARD_STATE_CHANGED) == (uint)SCARD_STATE_ASSIGNMENTS.SCARD_STATE_CHANGED && !bFirstCall)
                        {
                            if ((dwEventState & (uint)SCARD_STATE_ASSIGNMENTS.SCARD_STATE_EMPTY) == (uint)SCARD_STATE_ASSIGNMENTS.SCARD_STATE_EMPTY)
                            {
                                CardRemoved(Conversions.ToString(Reader));
                            }

                            // Insertion needs PRESENT now, PRESENT absent before, and no MUTE: for
                            // example, EMPTY followed by PRESENT counts, but PRESENT followed by
                            // PRESENT plus INUSE does not.
                            if ((dwEventState & (uint)SCARD_STATE_ASSIGNMENTS.SCARD_STATE_PRESENT) == (uint)SCARD_STATE_ASSIGNMENTS.SCARD_STATE_PRESENT
                                && ((dwEventState & (uint)SCARD_STATE_ASSIGNMENTS.SCARD_STATE_PRESENT) != (dwCurrState & (uint)SCARD_STATE_ASSIGNMENTS.SCARD_STATE_PRESENT))
                                && (dwEventState & (uint)SCARD_STATE_ASSIGNMENTS.SCARD_STATE_MUTE) != (uint)SCARD_STATE_ASSIGNMENTS.SCARD_STATE_MUTE)
                            {
                                CardInserted(Conversions.ToString(Reader));
                            }

                            if ((dwEventState & 64u) == 64u)
                            {
                                CardInserted(Conversions.ToString(Reader));
                            }

                        }

                        // Feeding the event state back as the current state makes the next call
                        // wait for changes relative to it.
                        readerStates[0].m_dwCurrentState = (int)dwEventState;
                        bFirstCall = false;
                    }

                    Thread.Sleep(100);
                }
                while (m_bRunCardDetection);

                // Reached only when the loop ends normally, so an exception skips this release.
                CardNative.SCardReleaseContext(hContext);

            }
            catch (Exception ex)
            {
                Interaction.MsgBox(ex.ToString(), MsgBoxStyle.OkOnly, null);
            }
        }

        /// <summary>
        /// On failure the exception is thrown before m_hContext is zeroed, so the handle is kept.
        /// </summary>
        private void ReleaseContext()
        {
            if (m_hContext != 0)
            {
                m_nLastError = CardNative.SCardReleaseContext((IntPtr)m_hContext);
                if (m_nLastError != ErrorCodes.SCARD_S_SUCCESS)
                {
                    throw new Exception("SCardReleaseContext error: " + Conversions.ToString(m_nLastError));
                }

                m_hContext = 0;
            }
        }

        private void CardInserted(string lector)
        {
        }

        private void CardRemoved(string lector)
        {
        }

        ~Invocador()
        {
            StopCardEvents();
        }
    }
}
