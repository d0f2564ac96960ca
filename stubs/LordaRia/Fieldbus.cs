// Stand-in for the outside host's fieldbus interfaces and base class (LORVARA.LordaRia.IO): what
// a fieldbus plug-in implements (IFieldbus, IModularFieldbus, Fieldbus) and the channel names,
// units and conversions the host hands it (IFieldbusConstants). The host is not here.
using System;
using System.ComponentModel;
using LORVARA.LordaRia.Shared;

namespace LORVARA.LordaRia.IO
{
    /// <summary>Names, units and conversions (channel, value) the host keeps for a fieldbus's channels.</summary>
    public interface IFieldbusConstants : INotifyPropertyChanged
    {
        string[] DINames { get; }
        string[] DONames { get; }
        string[] AINames { get; }
        string[] AIEngUnits { get; }
        string[] AONames { get; }
        string[] AOEngUnits { get; }
        Func<int, double, double> ConvertAIToEng { get; }
        Func<int, double, double> ConvertAOToEng { get; }
        Func<int, double, double> ConvertAOToPhys { get; }
    }

    /// <summary>What the host calls on a fieldbus: connect, poll, set outputs, read the channel arrays.</summary>
    public interface IFieldbus : IDisposable
    {
        bool Connected { get; }
        string Location { get; }
        string DefaultLocation { get; }
        int TotalDIChannels { get; }
        int TotalDOChannels { get; }
        int TotalAIChannels { get; }
        int TotalAOChannels { get; }
        bool[] DI { get; }
        bool[] DO { get; }
        double[] AI { get; }
        double[] AIEng { get; }
        double[] AO { get; }
        double[] AOEng { get; }
        bool Connect();
        bool Connect(string location);
        bool Disconnect();
        bool Reboot();
        bool SendReceive();
        bool SetDOs(int[] channels, bool[] values);
        bool SetAOs(int[] channels, double[] values);
        bool SetAIRanges(int[] channels, string[] values);
        bool SetAORanges(int[] channels, string[] values);
    }

    /// <summary>A fieldbus made of slot modules: each slot's module type and address.</summary>
    public interface IModularFieldbus
    {
        string[] ModulesTypes { get; }
        string[] ModulesAddresses { get; }
    }

    /// <summary>The host's base of every fieldbus: the channel arrays and their names, limits and units.</summary>
    public abstract class Fieldbus : IFieldbus
    {
        protected readonly IExceptionHandler ExceptionHandler;
        protected string _DefaultLocation;

        protected Fieldbus(IExceptionHandler exceptionHandler)
        {
            ExceptionHandler = exceptionHandler;
        }

        public bool Connected { get; protected set; }
        public string Location { get; set; }
        public string DefaultLocation => _DefaultLocation;

        public int TotalDIChannels { get; protected set; }
        public int TotalDOChannels { get; protected set; }
        public int TotalAIChannels { get; protected set; }
        public int TotalAOChannels { get; protected set; }

        public string[] DINames { get; protected set; }
        public string[] DONames { get; protected set; }
        public string[] AINames { get; protected set; }
        public string[] AIEngUnits { get; protected set; }
        public string[] AONames { get; protected set; }
        public string[] AOEngUnits { get; protected set; }
        public string[] AIAvailableRanges { get; protected set; }
        public string[] AOAvailableRanges { get; protected set; }

        public Func<int, double, double> AIConversionToEng { get; protected set; }
        public Func<int, double, double> AOConversionToEng { get; protected set; }
        public Func<int, double, double> AOConversionToPhys { get; protected set; }

        public bool[] DI { get; protected set; }
        public bool[] DO { get; protected set; }
        public double[] AI { get; protected set; }
        public double[] AIMin { get; protected set; }
        public double[] AIMax { get; protected set; }
        public double[] AIEng { get; protected set; }
        public double[] AIEngMin { get; protected set; }
        public double[] AIEngMax { get; protected set; }
        public string[] AIUnits { get; protected set; }
        public double[] AO { get; protected set; }
        public double[] AOMin { get; protected set; }
        public double[] AOMax { get; protected set; }
        public double[] AOEng { get; protected set; }
        public double[] AOEngMin { get; protected set; }
        public double[] AOEngMax { get; protected set; }
        public string[] AOUnits { get; protected set; }

        public abstract bool Connect();
        public abstract bool Connect(string location);
        public abstract bool Disconnect();
        public abstract bool Reboot();
        public abstract bool SendReceive();
        public abstract bool SetDOs(int[] channels, bool[] values);
        public abstract bool SetAOs(int[] channels, double[] values);
        public abstract bool SetAIRanges(int[] channels, string[] values);
        public abstract bool SetAORanges(int[] channels, string[] values);
        public abstract void Dispose();
    }
}
