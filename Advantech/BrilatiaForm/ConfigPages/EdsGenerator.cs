/*
 * Turns the parameter list of an EdsInfo into assemblies and connections, then has that EdsInfo
 * write itself to a file. WriteToFile totals DataSize per parameter type, passes each total to
 * AddAssembly, then builds three connections that use those totals and the title abbreviations.
 * Both helpers append to lists held by the shared EdsInfo, so calling WriteToFile again on one
 * generator adds the entries a second time.
 */
using System;

namespace Advantech.BrilatiaForm.ConfigPages
{
  class EdsGenerator
  {
    private EdsInfo m_edsInfo;
    public EdsGenerator(EdsInfo edsInfo)
    {
      m_edsInfo = edsInfo;
    }

    public bool WriteToFile(string fileName)
    {
      // Parameters whose type is not one of these three are ignored. For example, Input parameters
      // of sizes 4 and 2 give eipInputSize 6.
      int eipInputSize = 0, eipOutputSize = 0, eipConfigSize = 0;
      foreach (EdsInfo.Param param in m_edsInfo.paramList)
      {
        switch (param.Type)
        {
          case EdsInfo.ParamType.Input:
            eipInputSize += param.DataSize;
            break;
          case EdsInfo.ParamType.Output:
            eipOutputSize += param.DataSize;
            break;
          case EdsInfo.ParamType.Config:
            eipConfigSize += param.DataSize;
            break;
        }
      }

      // Assemblies are added before connections, and a type whose total is zero gets no assembly.
      AddAssembly(eipInputSize, EdsInfo.InputTitleAbbr, EdsInfo.ParamType.Input, m_edsInfo);
      AddAssembly(eipOutputSize, EdsInfo.OutputTitleAbbr, EdsInfo.ParamType.Output, m_edsInfo);
      AddAssembly(eipConfigSize, EdsInfo.ConfigTitleAbbr, EdsInfo.ParamType.Config, m_edsInfo);

      // Output data goes in the O-to-T slot, input in T-to-O, and config in the Config2 slot.
      // Config1 stays empty.
      AddConnection(EdsInfo.ExclusiveOwner, EdsInfo.ExclusiveOwnerPath, m_edsInfo, EdsInfo.OutputTitleAbbr, eipOutputSize, EdsInfo.InputTitleAbbr, eipInputSize, "", 0, EdsInfo.ConfigTitleAbbr, eipConfigSize);
      // A zero O-to-T size means no O-to-T format is set for these two connections.
      AddConnection(EdsInfo.InputOnly, EdsInfo.InputOnlyPath, m_edsInfo, "", 0, EdsInfo.InputTitleAbbr, eipInputSize, "", 0, EdsInfo.ConfigTitleAbbr, eipConfigSize);
      AddConnection(EdsInfo.ListenOnly, EdsInfo.ListenOnlyPath, m_edsInfo, "", 0, EdsInfo.InputTitleAbbr, eipInputSize, "", 0, EdsInfo.ConfigTitleAbbr, eipConfigSize);

      return m_edsInfo.WriteToFile(fileName);
    }

    private void AddConnection(string connectionName, string path, EdsInfo edsInfo, string OtoTFormat, int OtoTSize, string TtoOFormat, int TtoOSize, string Config1Format, int Config1Size, string Config2Format, int Config2Size)
    {
      EdsInfo.Connection connection = new EdsInfo.Connection(connectionName);
      connection.Path = path;

      connection.OtoTSize = OtoTSize;
      // A format name is set only when its size is nonzero, which matches AddAssembly skipping
      // empty types.
      if (OtoTSize != 0)
        connection.OtoT = OtoTFormat;

      connection.TtoOSize = TtoOSize;
      if (TtoOSize != 0)
        connection.TtoO = TtoOFormat;

      connection.Config1Size = Config1Size;
      if (Config1Size != 0)
        connection.Config1 = Config1Format;

      connection.Config2Size = Config2Size;
      if (Config2Size != 0)
        connection.Config2 = Config2Format;

      edsInfo.connectionManager.connection.Add(connection);

    }

    private void AddAssembly(int size, string title, EdsInfo.ParamType paraType, EdsInfo edsInfo)
    {
      // A zero or negative size adds nothing.
      if (size > 0)
      {
        string desc = "";
        switch (paraType)
        {
          case EdsInfo.ParamType.Input:
            desc = EdsInfo.InputDesc;
            break;
          case EdsInfo.ParamType.Output:
            desc = EdsInfo.OutputDesc;
            break;
          case EdsInfo.ParamType.Config:
            desc = EdsInfo.ConfigDesc;
            break;
        }

        EdsInfo.Assembly data = new EdsInfo.Assembly(title, desc);
        data.TotalDataSize = size;

        // Parameters are added in paramList order.
        foreach (EdsInfo.Param param in edsInfo.paramList)
        {
          if (param.Type == paraType)
          {
            data.AssemblyParams.Add(param);
          }
        }

        edsInfo.assemblyList.Add(data);
      }
    }
  }
}
