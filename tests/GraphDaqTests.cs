/*
 * Runs an AdamModbusDaq acquisition loop on a background thread against a module served on
 * 127.0.0.2. It checks that a coil read from the module reaches a lamp control, and that a switch
 * control's value reaches a coil. Each test builds a coil segment, binds controls to it through
 * DataTag entries in a pool, and gives the daq its socket, pool and segments before it starts
 * DaqProc. StopDaq and then a bounded Join end the loop before the module is stopped.
 */
using System;
using System.Diagnostics;
using System.Threading;
using Advantech.Graph;
using Advantech.Protocol;
using AdamEthernetModule;
using Xunit;

namespace AdamNET.Tests
{
    public class GraphDaqTests
    {
        /// <summary>
        /// Polls the condition every 20 ms until it holds or the given milliseconds pass, then asks
        /// once more. A condition that turns true during the last sleep still counts, so false
        /// means a real timeout.
        /// </summary>
        private static bool Within(int i_iMs, Func<bool> i_done)
        {
            var watch = Stopwatch.StartNew();
            while (!i_done() && watch.ElapsedMilliseconds < i_iMs)
                Thread.Sleep(20);
            return i_done();
        }

        // A Modbus DAQ task on the Ethernet link: a lamp follows a coil of the module, and the
        // operator's switch is written to another coil.
        [Fact]
        public void ModbusDaqReadsAndWritesTheModuleCoils()
        {
            // The module's coil at address 2 starts set, which the lamp below must show.
            var module = EthernetModule.FromArgs(new[] { "--ip", "127.0.0.2", "--type", "6050", "--coil", "2=1" });
            module.Start();
            var daq = new AdamModbusDaq();
            var thread = new Thread(daq.DaqProc) { IsBackground = true };
            try
            {
                var seg = new ModbusDataSeg { ModbusDataType = ModbusDataType.CoilStatus, StartAddress = 1, TotalPoint = 4, SlaveAddress = 1 };
                var light = new AdamLight();
                var sw = new AdamSwitch();
                var pool = new AdamDataTagPool();
                // StartIndex counts from 1 inside the segment: start address 1 and index 2 give
                // coil address 2, which the module keeps in Coils[1]. The switch's index 4 gives
                // address 4, which is Coils[3].
                pool.DataTags.Add(new DataTag { DataSegment = seg, WinControl = light, StartIndex = 2 });
                pool.DataTags.Add(new DataTag { DataSegment = seg, WinControl = sw, StartIndex = 4, DataMode = DataMode.DataWrite });
                daq.AdamCommunication = new AdamSocketComponent { IPAddress = "127.0.0.2" };
                daq.DataTagPool = pool;
                daq.ModbusDataSegs.Add(seg);
                thread.Start();

                Assert.True(Within(3000, () => light.Value));
                // Clearing the coil on the module side must turn the lamp off again within the
                // next polls.
                module.Coils[1] = false;
                Assert.True(Within(3000, () => !light.Value));
                // A DataWrite tag carries the value the other way, from the switch to coil address
                // 4.
                sw.Value = true;
                Assert.True(Within(3000, () => module.Coils[3]));
            }
            finally
            {
                // The join waits up to three seconds for DaqProc to return, and the module is
                // stopped only after that.
                daq.StopDaq();
                thread.Join(3000);
                module.Stop();
            }
            // This is checked after the finally block, so it shows the daq's state after StopDaq
            // and the join.
            Assert.False(daq.IsRunning);
        }

        // The task stopped, a lamp on a coil of a second range added, and the task started again:
        // the second run reads that range too.
        [Fact]
        public void ModbusDaqStartedAgainReadsASegmentAddedAfterItsFirstRun()
        {
            // Coils at addresses 2 and 6 start set, one for each segment's lamp.
            var module = EthernetModule.FromArgs(new[] { "--ip", "127.0.0.2", "--type", "6050", "--coil", "2=1", "--coil", "6=1" });
            module.Start();
            var daq = new AdamModbusDaq();
            var thread = new Thread(daq.DaqProc) { IsBackground = true };
            try
            {
                var seg = new ModbusDataSeg { ModbusDataType = ModbusDataType.CoilStatus, StartAddress = 1, TotalPoint = 4, SlaveAddress = 1 };
                var light = new AdamLight();
                var pool = new AdamDataTagPool();
                pool.DataTags.Add(new DataTag { DataSegment = seg, WinControl = light, StartIndex = 2 });
                daq.AdamCommunication = new AdamSocketComponent { IPAddress = "127.0.0.2" };
                daq.DataTagPool = pool;
                daq.ModbusDataSegs.Add(seg);
                thread.Start();
                Assert.True(Within(3000, () => light.Value));
                daq.StopDaq();
                // The first run must have ended before the segment list changes.
                Assert.True(thread.Join(3000));

                // Start address 5 with index 2 gives coil address 6, the second coil set above.
                var seg2 = new ModbusDataSeg { ModbusDataType = ModbusDataType.CoilStatus, StartAddress = 5, TotalPoint = 4, SlaveAddress = 1 };
                var light2 = new AdamLight();
                pool.DataTags.Add(new DataTag { DataSegment = seg2, WinControl = light2, StartIndex = 2 });
                daq.ModbusDataSegs.Add(seg2);
                // A Thread object cannot be started twice, so the second run of DaqProc gets a new
                // one. The finally block joins whichever thread is current.
                thread = new Thread(daq.DaqProc) { IsBackground = true };
                thread.Start();
                Assert.True(Within(3000, () => light2.Value));
            }
            finally
            {
                daq.StopDaq();
                thread.Join(3000);
                module.Stop();
            }
        }
    }
}
