/*
 * Polls an Elmo drive's "PX" value on a background thread and publishes the latest reading.
 * Connect opens the serial session and starts the loop; RunOnThread hands one action to that
 * thread, which runs it with the shared session before the next read; Disconnect sets a flag and
 * waits for the loop to exit and close the session.
 */
using System;
using System.Threading;
using PWLib.Hardware.Elmo;

namespace AlraDex.RenriVia {
    class ElmoEncoderMonitorThread {
        public int LastEncoderValue { get; private set; }
        public Exception LastException { get; private set; } = null;
        public bool IsConnected { get; private set; } = false;

        /// <summary>
        /// If the port fails to open, the session is torn down and the exception rethrown, so no
        /// thread is started.
        /// </summary>
        public void Connect(string comPort) {
            _disconnectRequested = false;
            IsConnected = false;
            try {
                _elmo = new ElmoCommSession(null);
                _elmo.ConnectSerial(comPort, true);
                IsConnected = true;
            } catch {
                _elmo?.Disconnect();
                _elmo = null;
                throw;
            }
            _elmoThread = new Thread(this.MainLoopCatch);
            _elmoThread.IsBackground = true;
            _elmoThread.Start();
        }

        public void Disconnect() {
            // Returns at once if the loop has already stopped, for example after an error.
            if (!IsConnected) return;
            _disconnectRequested = true;
            _elmoThread?.Join();
        }

        private bool _disconnectRequested = false;
        
        private ElmoCommSession _elmo;
        private Thread _elmoThread;

        private Action<ElmoCommSession> _runOnThread = null;

        public void RunOnThread(Action<ElmoCommSession> action) {
            // Replaces any action the loop has not yet taken, so only the latest one runs.
            _runOnThread = action;
        }

        private void MainLoopCatch() { 
            try {
                MainLoop();
            }
            catch(Exception ex) {
                LastException = ex;
            }
            finally {
                // Also after an error, so the port is closed and callers see the monitor stopped.
                _elmo.Disconnect();
                _elmo = null;
                IsConnected = false;
            }
        }

        private void MainLoop() {
            while(!_disconnectRequested) {
                // Taken before it runs, so an action queued meanwhile waits for the next pass; if it
                // throws, the loop ends and the exception lands in LastException.
                var action = Interlocked.Exchange(ref _runOnThread, null);
                if(action != null) {
                    action(_elmo);
                }
                LastEncoderValue = _elmo.GetInt("PX");
            }
        }
    }
}
