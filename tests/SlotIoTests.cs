using System;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.AdamForm;
using AdamEthernetModule;
using Xunit;

namespace AdamNET.Tests
{
    /// <summary>A slot's I/O over Ethernet against the Ethernet module stand-in: an ADAM-6124 EI/PN's outputs and an ADAM-5000/TCP DIO slot's page.</summary>
    public class SlotIoTests
    {
        private const string DeviceIP = "127.0.0.75";

        [Fact]
        public void Adam6124WritesTwelveBitOutputsAndReadsItsBurnOutFlags()
        {
            // slot 0: output 1 is register 2; the burn-out flags are register 1027, the third status word (output 2 burnt out)
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", DeviceIP, "--type", "6124", "--reg", "1027=4" });
            module.Start();
            AdamSocket adamSocket = new AdamSocket();
            try
            {
                adamSocket.SetTimeout(1000, 1000, 1000);
                Assert.True(adamSocket.Connect(DeviceIP, ProtocolType.Tcp, 502));
                // 8 mA of 4~20 mA (0x0180) at 12 bits: a quarter of 4095
                Assert.True(adamSocket.AnalogOutput().SetCurrentValueWithResolution(0, 1, 0x0180, 8f, 12));
                Assert.Equal(1024, module.Registers[1]);
                int[] iBurn;
                Assert.True(adamSocket.AnalogOutput().GetAOBurnStatus(0, 4, out iBurn));
                Assert.Equal(new[] { 4 }, iBurn);
            }
            finally
            {
                adamSocket.Disconnect();
                module.Stop();
            }
        }

        [Fact]
        public void Adam5000TcpDioPageLightsTheSlotsInputs()
        {
            // slot 1 of an ADAM-5000/TCP whose firmware has no flexible Modbus addresses: coils 17-32
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", DeviceIP, "--type", "5000", "--firmware", "A1.30",
                "--coil", "17=1", "--coil", "19=1", "--coil", "2=1", "--slots", ",5051" });
            module.Start();
            AdamSocket adamUDP = new AdamSocket(), adamModbus = new AdamSocket();
            StatusStrip status = new StatusStrip();
            status.Items.Add(""); status.Items.Add(""); status.Items.Add("");
            try
            {
                adamUDP.SetTimeout(1000, 1000, 1000);
                adamModbus.SetTimeout(1000, 1000, 1000);
                Assert.True(adamUDP.Connect(AdamType.Adam5000TCP, DeviceIP, ProtocolType.Udp));
                Assert.True(adamModbus.Connect(DeviceIP, ProtocolType.Tcp, 502));
                using (FormAdam50XXDIO form = new FormAdam50XXDIO(ref status, ref adamUDP, ref adamModbus, 1, Adam5000Type.ADAM_5051, new[] { 1000, 1000, 1000, 60000 }))
                {
                    form.Show();
                    typeof(FormAdam50XXDIO).GetMethod("timer1_Tick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(form, new object[] { null, EventArgs.Empty });
                    Func<int, bool> light = i => ((Advantech.Graph.AdamLight)form.Controls.Find("adamLight" + i, true)[0]).Value;
                    Assert.True(light(0) && !light(1) && light(2));
                    // its invert mask and digital filter read on opening
                    Assert.Equal("", status.Items[2].Text);
                }
            }
            finally
            {
                adamUDP.Disconnect();
                adamModbus.Disconnect();
                module.Stop();
            }
        }
    }
}
