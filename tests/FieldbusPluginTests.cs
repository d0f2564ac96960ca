using System;
using System.Collections.Generic;
using System.ComponentModel;
using AdamEthernetModule;
using LORVARA.LordaRia.IO;
using LORVARA.LordaRia.IO.Advantech;
using LORVARA.LordaRia.Shared;
using Xunit;

namespace AdamNET.Tests
{
    // LORVARA.LordaRia.IO.Advantech as its host uses it: the fieldbus finds the coupler's slots, then polls and sets outputs.
    public class FieldbusPluginTests
    {
        private class Errors : IExceptionHandler
        {
            public readonly List<Exception> Caught = new List<Exception>();
            public void Handle(Exception e) { Caught.Add(e); }
        }

        private class Constants : IFieldbusConstants
        {
            public event PropertyChangedEventHandler PropertyChanged;
            public string[] DINames => new string[0];
            public string[] DONames => new string[0];
            public string[] AINames => new string[0];
            public string[] AIEngUnits => new string[0];
            public string[] AONames => new string[0];
            public string[] AOEngUnits => new string[0];
            public Func<int, double, double> ConvertAIToEng => null;
            public Func<int, double, double> ConvertAOToEng => null;
            public Func<int, double, double> ConvertAOToPhys => null;
        }

        [Fact]
        public void FieldbusReadsAndWritesTheOutputsOfASlot()
        {
            // an APAX-5070 coupler with a 24-channel DO module (5046) in slot 2: slot mask 20001-20002,
            // the slot's configuration block from register 3601 (name 0x5046, 24 channels); its outputs
            // are the coils from 00033 (slot x 16 + 1)
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", "127.0.0.2", "--type", "5070",
                "--reg", "20002=4", "--reg", "3608=20550", "--reg", "3609=24", "--reg", "3646=24", "--coil", "33=1" });
            module.Start();
            Errors errors = new Errors();
            AdvantechFieldbus fieldbus = new AdvantechFieldbus(errors, new Constants());
            try
            {
                Assert.True(fieldbus.Connect("127.0.0.2"));
                Assert.Equal("5046", fieldbus.ModulesTypes[2]);
                Assert.Equal(24, fieldbus.TotalDOChannels);
                Assert.True(fieldbus.SendReceive());
                Assert.True(fieldbus.DO[0]);
                Assert.False(fieldbus.DO[1]);

                Assert.True(fieldbus.SetDOs(new[] { 1 }, new[] { true }));
                Assert.True(fieldbus.SendReceive());
                Assert.True(module.Coils[33]);
                Assert.True(fieldbus.DO[1]);
                Assert.Empty(errors.Caught);
            }
            finally
            {
                fieldbus.Disconnect();
                fieldbus.Dispose();
                module.Stop();
            }
        }

        [Fact]
        public void FieldbusWritesTheOutputsOfA5028CardWithMoreRangesThanChannels()
        {
            // an 8-channel AO card (5028) in slot 2 that offers 11 ranges: its configuration block
            // from register 3601 (name 0x5028, 8 channels, channel 0 at 0~10 V, the ranges from
            // register 3651); its outputs are the registers from 40065 (slot x 32 + 1)
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", "127.0.16.4", "--type", "5070",
                "--reg", "20002=4", "--reg", "3608=20520", "--reg", "3609=8", "--reg", "3646=8",
                "--reg", "3611=18432", "--reg", "3612=1", "--reg", "3651=320", "--reg", "3652=321",
                "--reg", "3653=322", "--reg", "3654=323", "--reg", "3655=325", "--reg", "3656=326",
                "--reg", "3657=327", "--reg", "3658=328", "--reg", "3659=384", "--reg", "3660=385", "--reg", "3661=386" });
            module.Start();
            Errors errors = new Errors();
            AdvantechFieldbus fieldbus = new AdvantechFieldbus(errors, new Constants());
            try
            {
                Assert.True(fieldbus.Connect("127.0.16.4"));
                Assert.Equal("5028", fieldbus.ModulesTypes[2]);
                Assert.True(fieldbus.SetAOs(new[] { 0 }, new[] { 5.0 }));
                Assert.True(fieldbus.SendReceive());
                Assert.Equal(32768, module.Registers[64]);
                Assert.True(fieldbus.SendReceive());
                Assert.Equal(5.0, fieldbus.AO[0]);
                Assert.Empty(errors.Caught);
            }
            finally
            {
                fieldbus.Disconnect();
                fieldbus.Dispose();
                module.Stop();
            }
        }

        [Fact]
        public void FieldbusReadsTheInputsOfA5040CardInSlot0()
        {
            // a 24-channel DI card (5040) in slot 0: its configuration block from register 1 (name
            // 0x5040, 24 channels, the digital filter as function 1 with a 100 width), its inputs
            // the coils from 00001; input 3 is on
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", "127.0.16.3", "--type", "5070",
                "--reg", "20002=1", "--reg", "8=20544", "--reg", "9=24", "--reg", "46=24",
                "--reg", "212=1", "--reg", "214=25600", "--coil", "4=1" });
            module.Start();
            Errors errors = new Errors();
            AdvantechFieldbus fieldbus = new AdvantechFieldbus(errors, new Constants());
            try
            {
                Assert.True(fieldbus.Connect("127.0.16.3"));
                Assert.Equal("5040", fieldbus.ModulesTypes[0]);
                Assert.True(fieldbus.SendReceive());
                Assert.True(fieldbus.DI[3]);
                Assert.False(fieldbus.DI[2]);
                Assert.Empty(errors.Caught);
            }
            finally
            {
                fieldbus.Disconnect();
                fieldbus.Dispose();
                module.Stop();
            }
        }

        [Fact]
        public void FieldbusPollsAgainAfterADisconnectThatFailedAndAReconnect()
        {
            // the 24-channel DI card (5040) in slot 0 with input 3 on; a second Disconnect, on a
            // fieldbus already disconnected, fails, and the fieldbus is then connected again
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", "127.0.16.31", "--type", "5070",
                "--reg", "20002=1", "--reg", "8=20544", "--reg", "9=24", "--reg", "46=24",
                "--reg", "212=1", "--reg", "214=25600", "--coil", "4=1" });
            module.Start();
            Errors errors = new Errors();
            AdvantechFieldbus fieldbus = new AdvantechFieldbus(errors, new Constants());
            try
            {
                Assert.True(fieldbus.Connect("127.0.16.31"));
                Assert.True(fieldbus.SendReceive());
                Assert.True(fieldbus.Disconnect());
                Assert.False(fieldbus.Disconnect());

                Assert.True(fieldbus.Connect("127.0.16.31"));
                Assert.True(fieldbus.SendReceive());
                Assert.True(fieldbus.DI[3]);
            }
            finally
            {
                fieldbus.Disconnect();
                fieldbus.Dispose();
                module.Stop();
            }
        }
    }
}
