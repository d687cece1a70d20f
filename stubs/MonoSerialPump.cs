// MonoSerialPump.cs - stand-in for the serial driver's DataReceived notification on Mono.
//
// Windows' SerialPort raises DataReceived when bytes arrive; Mono's never does, so the program's
// FrmIndex.Received handler would never run. This pump is a background thread that, while the
// port is open and bytes wait in its input buffer, calls the port's own non-public
// OnDataReceived(SerialDataReceivedEventArgs) by reflection, which invokes the handlers attached
// to DataReceived just as the Windows event thread does. It keeps running across Close/Open and
// never lets an exception out of its loop. Program.Main starts it on Mono only.
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Reflection;
using System.Threading;

namespace BMS.Stubs
{
    public static class MonoSerialPump
    {
        private static readonly List<SerialPort> Pumped = new List<SerialPort>();

        /// <summary>Starts pumping for this port (once per port; later calls do nothing).</summary>
        public static void Start(SerialPort port)
        {
            if (port == null) throw new ArgumentNullException(nameof(port));
            lock (Pumped)
            {
                if (Pumped.Contains(port)) return;
                Pumped.Add(port);
            }
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
            MethodInfo raise = typeof(SerialPort).GetMethod("OnDataReceived", flags, null,
                new[] { typeof(SerialDataReceivedEventArgs) }, null);
            ConstructorInfo ctor = typeof(SerialDataReceivedEventArgs).GetConstructor(flags, null,
                new[] { typeof(SerialData) }, null);
            // Without these members (not Mono) the port raises DataReceived by itself.
            if (raise == null || ctor == null) return;
            object args = ctor.Invoke(new object[] { SerialData.Chars });
            var thread = new Thread(() => Run(port, raise, args))
            {
                IsBackground = true,
                Name = "MonoSerialPump"
            };
            thread.Start();
        }

        private static void Run(SerialPort port, MethodInfo raise, object args)
        {
            // Bytes left unread by the last call; the event is raised again only when the count
            // changes (new bytes arrived), as Windows raises it once per arrival.
            int leftAfterRaise = 0;
            while (true)
            {
                int waiting;
                try
                {
                    waiting = port.IsOpen ? port.BytesToRead : 0;
                }
                catch (Exception)
                {
                    waiting = 0; // closed or re-opened under us
                }
                if (waiting > 0 && waiting != leftAfterRaise)
                {
                    try
                    {
                        raise.Invoke(port, new[] { args });
                    }
                    catch (Exception)
                    {
                        // A handler that throws must not stop the pump.
                    }
                    try
                    {
                        leftAfterRaise = port.IsOpen ? port.BytesToRead : 0;
                    }
                    catch (Exception)
                    {
                        leftAfterRaise = 0;
                    }
                    continue;
                }
                if (waiting == 0) leftAfterRaise = 0;
                Thread.Sleep(2);
            }
        }
    }
}
