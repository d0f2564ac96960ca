/*
 * Runs a Modbus polling loop that moves values between a pool of data tags and remote devices,
 * over either a serial port or a socket. DaqProc checks the communication component and the
 * segment list, then sorts every segment as unused, read, write or mixed from the tags that point
 * at it. It then blocks in a COM or a socket loop until StopDaq clears the running flag. Each
 * connected pass writes pending values for one segment, sleeps 10 ms, and reads one segment once
 * the slept time reaches SegScanInterval, passing the result to every non-write tag of that
 * segment. Lost links are reopened inside the loop, and progress and exceptions go to an optional
 * debug window that InitDaq creates.
 */
#region Using Directives

using System;
using System.Threading;
using System.ComponentModel;
using System.Windows.Forms;
using Advantech.Protocol;
using Advantech.Adam;

#endregion

namespace Advantech.Graph
{
	/// <summary>
	/// 基于Modbus协议的数据采集部件。
	/// </summary>
	public class AdamModbusDaq : AdamDaqBase 
	{
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Segments are polled in this collection's order, and m_iSegDataMode is indexed in step
		/// with it.
		/// </summary>
		private ModbusDataSegCollection m_modbusDataSegs;	// Modbus数据段集合对象
		private AdamDataTagPool m_dataTagPool;				// AdamDataTag池对象
		private AdamCommunicationBase m_commuComp;			// 通讯部件对象基类
		private bool m_bShowDebugWin = true;				// 是否显示调试窗口
		/// <summary>
		/// Only the socket loop reads this limit, and its count covers reads and writes together.
		/// </summary>
		private int m_iFailMax = 5;							// 读取数据时连续失败次数限值，超出该值后断开重连
		private DaqDebugWin m_frmDebug;						// 调试窗口
		/// <summary>
		/// InitSegDataMode fills this with every tag whose mode is not DataRead; when there are no
		/// such tags the array is not rebuilt and keeps what it held before.
		/// </summary>
		private DataTag[] m_tagWrite;						// 专用于写操作的DataTag对象集合
		private bool m_bWithDebugWin;						// 是否启用调试窗口
		/// <summary>
		/// Has the segment count as its length at the time DaqProc starts, and is rebuilt on every
		/// DaqProc call.
		/// </summary>
		private int[] m_iSegDataMode; 						// 本次数据模式，0无效，1读，2写，3读写
		/// <summary>
		/// The loops add 10 to their slept total per pass and compare it with this value.
		/// </summary>
		private int m_iScanInterval = 50;					// 各Modbus数据段读操作间隔，ms

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					// The debug window is released together with the designer container, which the
					// constructor creates through InitializeComponent.
					if(m_frmDebug!=null)
					{
						m_frmDebug.Dispose();
					}
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		public AdamModbusDaq()
		{
			// Required for Windows.Forms Class Composition Designer support
			InitializeComponent();

			m_modbusDataSegs = new ModbusDataSegCollection();
		}

		/// <summary>
		/// 与硬件设备进行通讯的通讯部件对象
		/// </summary>
		public AdamCommunicationBase AdamCommunication
		{
			get{ return m_commuComp; }
			// A null value is ignored, so once set the property cannot be cleared. The check
			// compares exact types, so only AdamControlComponent itself is rejected, not types
			// derived from it.
			set
			{
				if(value!=null)
				{
					Type ty = value.GetType();
					if(ty==typeof(AdamControlComponent))
					{
						throw new Exception("The AdamControlComponent is not supported in this Daq!");
					}
					else
					{
						m_commuComp = value;
					}
				}
			}
		}

		/// <summary>
		/// 存储DataTag对象的集合
		/// </summary>
		public AdamDataTagPool DataTagPool
		{
			get{ return m_dataTagPool; }
			set{ m_dataTagPool = value; }
		}

		/// <summary>
		/// ModbusDataSeg对象集合
		/// </summary>
		public ModbusDataSegCollection ModbusDataSegs
		{
			get{ return m_modbusDataSegs; }
			set{ m_modbusDataSegs = value; }
		}

		/// <summary>
		/// 各数据段读操作之间的时间间隔，默认值50ms
		/// </summary>
		public int SegScanInterval
		{
			get{ return m_iScanInterval; }
			set
			{
				// The floor of 10 equals the 10 ms step the loops add per pass, so any value is in
				// effect rounded up to that step. For example, 55 triggers a read after six
				// sleeps, which is 60 ms.
				if(value>=10)
				{
					m_iScanInterval = value;
				}
				else
					throw new Exception("The SegScanInterval must be greater or equal 10!");
			}
		}

		/// <summary>
		/// 是否启用调试窗口
		/// </summary>
		public bool WithDebugWindow
		{
			// Only InitDaq reads this flag, so changing it later neither creates nor removes a
			// window.
			get{ return m_bWithDebugWin; }
			set{ m_bWithDebugWin = value; }
		}

		/// <summary>
		/// 是否显示调试窗口
		/// </summary>
		public bool ShowDebugWindow
		{
			get{ return m_bShowDebugWin; }
			set
			{
				// An existing window is shown or hidden at once; otherwise the flag only takes
				// effect when InitDaq creates the window.
				m_bShowDebugWin = value;
				if(m_frmDebug!=null)
				{
					if(m_bShowDebugWin)
					{
						m_frmDebug.Show();
					}
					else
						m_frmDebug.Hide();
				}
			}
		}

		/// <summary>
		/// 读取数据时连续失败次数限值，超出该值后断开重连
		/// </summary>
		public int MaxFailForReconnect
		{
			get{ return m_iFailMax; }
			set
			{
				// Zero and negative values are dropped without error and the old limit stays in
				// force.
				if(value>0)
				{
					m_iFailMax = value;
				}
			}
		}

		// 在调试窗口显示信息
		private void InsertDebugMessage(string szMsg)
		{
			// Without a debug window every message is dropped, including the ones DaqProc logs
			// before it returns early.
			if(m_frmDebug!=null)
			{
				m_frmDebug.SetText(szMsg);
			}
		}

		// DataTag赋值
		private void AssignData(ModbusDataSeg dataSeg,Int32[] i_iData)
		{
			if(m_dataTagPool!=null)
			{
				// Each matching tag receives the whole array read for the segment. A tag whose
				// assignment throws is logged and skipped, so the remaining tags still get their
				// data.
				foreach(DataTag tag in m_dataTagPool.DataTags)
				{
					if(tag.DataSegment.Equals(dataSeg))
					{
						if(tag.DataMode!=DataMode.DataWrite)
						{
							try
							{
								tag.AssignData(i_iData);
							}
							catch(Exception ex)
							{
								InsertDebugMessage("Exception : "+ex.Message);
							}
						}
					}
				}
			}			
		}

		// DataTag赋值
		private void AssignData(ModbusDataSeg dataSeg,bool[] i_bData)
		{
			if(m_dataTagPool!=null)
			{
				// Same matching as the integer overload; this one is used for coil status and
				// input status segments.
				foreach(DataTag tag in m_dataTagPool.DataTags)
				{
					if(tag.DataSegment.Equals(dataSeg))
					{
						if(tag.DataMode!=DataMode.DataWrite)
						{
							try
							{
								tag.AssignData(i_bData);
							}
							catch(Exception ex)
							{
								InsertDebugMessage("Exception : "+ex.Message);
							}
						}
					}
				}
			}	
		}

		//  初始化ModbusDataSeg本次数据模式，用以提高数据处理速度
		//  0：该数据段不被引用
		//	1：该数据段中的数据要读取
		//	2：该数据段中的数据要写入
		//	3：该数据段中部分数据要读取部分数据要写入
		private void InitSegDataMode()
		{
			// The modes and the write-tag list are built when DaqProc starts. DaqProc clears
			// m_iSegDataMode first, so tags or segments added before a new run are picked up.
			if(m_iSegDataMode==null)
			{
				// The length is fixed to the segment count at this moment, so segments added while
				// the loop runs have no mode entry.
				m_iSegDataMode = new Int32[m_modbusDataSegs.Count];

				// 统计要写入的标签总数
				int iCount = 0;
				if(m_dataTagPool!=null)
				{
					foreach(DataTag tag in m_dataTagPool.DataTags)
					{
						// Tags of any mode other than DataRead count as writers.
						if(tag.DataMode!=DataMode.DataRead)
						{
							iCount++;					
						}					
					}
				}

				// 如果标签总数大于0，则新建数组存储所有写标签
				if(iCount>0)
				{
					m_tagWrite = new DataTag[iCount];
					int iIndex=0;
					// 依次存储所有要写入的标签
					foreach(DataTag tag in m_dataTagPool.DataTags)
					{
						if(tag.DataMode!=DataMode.DataRead)
						{
							m_tagWrite[iIndex++]=tag;
						}					
					}
				}
				
				// A segment starts at 0. Read tags alone give 1 and write tags alone give 2. The
				// first tag that conflicts with the mode so far, or a tag of any other mode, sets
				// 3 and ends the scan. For example, tags read, read, write on one segment give 1,
				// 1, then 3.
				for(int i=0;i<m_modbusDataSegs.Count;i++)
				{
					m_iSegDataMode[i]=0;

					if(m_dataTagPool!=null)
					{
						// 标签
						foreach(DataTag tag in m_dataTagPool.DataTags)
						{
							// Membership is decided by Equals on the segment object; a tag bound
							// to no listed segment affects no mode.
							if(tag.DataSegment.Equals(m_modbusDataSegs[i]))
							{
								// 读标签
								if(tag.DataMode==DataMode.DataRead)
								{
									if(m_iSegDataMode[i]==0 || m_iSegDataMode[i]==1)
									{
										m_iSegDataMode[i]=1;
									}
									else
									{
										m_iSegDataMode[i]=3;
										break;
									}
								}
								else if(tag.DataMode==DataMode.DataWrite)
								{
									if(m_iSegDataMode[i]==0 || m_iSegDataMode[i]==2)
									{
										m_iSegDataMode[i]=2;
									}
									else
									{
										m_iSegDataMode[i]=3;
										break;
									}
								}
								else
								{
									m_iSegDataMode[i]=3;
									break;
								}
							}
						}
					}
				}
			}
		}

		// 以下部分为DAQ线程主体

		/// <summary>
		/// COM通讯时的数据采集
		/// </summary>
		private void ComDaqProc()
		{
			// 为数据存取准备的相关变量
			int iSegIndex=0;		// 读操作数据段索引
			// The write cursor and the read cursor advance on their own. The write cursor moves on
			// every connected pass; the read cursor moves only when its segment is read or
			// skipped.
			int iSegInterval=0;		// 写操作数据段索引
			// Milliseconds slept since the last read, compared against m_iScanInterval.
			int iSleepInterval=0;

			// 调试窗口标题
			if(m_frmDebug!=null)
			{
				// This method casts m_commuComp to AdamComComponent throughout; DaqProc calls it
				// only when the component is exactly that type.
				m_frmDebug.SetTitle("DebugDAQ-COM"+((AdamComComponent)m_commuComp).Port);				
			}

			// Exceptions inside a pass are logged and the loop carries on, so only a cleared
			// m_bRunning ends it.
			while(true)
			{
				try
				{
					// 判定线程停止条件
					if(m_bRunning==false)
					{
						// 关闭COM
						if(((AdamComComponent)m_commuComp).IsOpen)
						{
							((AdamComComponent)m_commuComp).CloseComPort();
							// Debug Info
							InsertDebugMessage(string.Format("COM {0} closed!",((AdamComComponent)m_commuComp).Port));
						}
						// Leaving here returns control to DaqProc, which logs the stop and clears
						// the running flag.
						break;
					}

					// 通讯结构变量
					bool bState=false;

					// 如果COM已打开
					if(((AdamComComponent)m_commuComp).IsOpen)
					{
						// 如果当前数据段需要修改数据
						if(m_iSegDataMode[iSegInterval]>=2)
						{
							// 当前数据段
							ModbusDataSeg seg = m_modbusDataSegs[iSegInterval];

							// 标签
							foreach(DataTag tag in m_tagWrite)
							{
								// 当前数据段是此标签的数据段						
								if(tag.DataSegment.Equals(seg))
								{
									// Bool类型
									if(seg.ModbusDataType==ModbusDataType.CoilStatus)
									{								
										// FetchData decides whether a value is pending; when it
										// returns false, no request is sent for this tag.
										bool bData;
										// 写入数据
										if(tag.FetchData(out bData))
										{
											// StartIndex counts from 1 within the segment:
											// StartAddress 100 with StartIndex 3 writes address
											// 102.
											int iAddr = seg.StartAddress+tag.StartIndex-1;
											bState=((AdamComComponent)m_commuComp).Modbus(seg.SlaveAddress).ForceSingleCoil(iAddr,bData);
											// Debug Info
											InsertDebugMessage(string.Format(
												"{0}[{1},{2}] write = {3}",seg.ModbusDataType,iAddr,bData,bState));
										}
									}
									// Int类型
									else if(seg.ModbusDataType==ModbusDataType.HoldingRegister)
									{
										// Coils and holding registers are the only types written;
										// tags on input status or input register segments send
										// nothing here.
										int iData;
										// 如果取得数据
										if(tag.FetchData(out iData))
										{
											int iAddr = seg.StartAddress+tag.StartIndex-1;
											// 写入数据
											bState=
												((AdamComComponent)m_commuComp).Modbus(seg.SlaveAddress).PresetSingleReg(iAddr,iData);
											// Debug Info
											InsertDebugMessage(string.Format(
												"{0}[{1},{2}] write = {3}",seg.ModbusDataType,iAddr,iData,bState));
										}
									}
								}
							}
						}

						// 写操作数据段索引递增，当达到数据集合成员个数时恢复为0
						if(iSegInterval==(m_modbusDataSegs.Count-1))
						{
							iSegInterval = 0;
						}
						else
							iSegInterval++;

						// This 10 ms sleep is the only pacing while the port is open. With four
						// segments, each one is offered for writing every fourth pass, about every
						// 40 ms plus request time.
						Thread.Sleep(10);

						// 累计休眠间隔
						iSleepInterval+=10;

						// 如果当前数据段需要读出数据
						if(m_iSegDataMode[iSegIndex]==1 || m_iSegDataMode[iSegIndex]==3)
						{
							// 当前间隔大于扫描间隔
							if(iSleepInterval>=m_iScanInterval)
							{
								// 间隔清为0
								iSleepInterval=0;

								// 当前数据段
								ModbusDataSeg seg = m_modbusDataSegs[iSegIndex];

								// 设备数据类型对应的数据
								bool[] bValues=null;
								// Any segment type other than coil status, input status or input
								// register falls through to the holding register read below.
								int[] iValues=null;

								// 检查数据类型
								if(seg.ModbusDataType==ModbusDataType.CoilStatus)
								{
									// 读出数据
									bState = 
										((AdamComComponent)m_commuComp).Modbus(seg.SlaveAddress).ReadCoilStatus(
										seg.StartAddress,seg.TotalPoint,out bValues);
								}
								else if(seg.ModbusDataType==ModbusDataType.InputStatus)
								{
									// 读出数据
									bState = 
										((AdamComComponent)m_commuComp).Modbus(seg.SlaveAddress).ReadInputStatus(
										seg.StartAddress,seg.TotalPoint,out bValues);
								}
								else if(seg.ModbusDataType==ModbusDataType.InputRegister)
								{
									// 读出数据
									bState = 
										((AdamComComponent)m_commuComp).Modbus(seg.SlaveAddress).ReadInputRegs(
										seg.StartAddress,seg.TotalPoint,out iValues);
								}
								else
								{
									// 读出数据
									bState = 
										((AdamComComponent)m_commuComp).Modbus(seg.SlaveAddress).ReadHoldingRegs(
										seg.StartAddress,seg.TotalPoint,out iValues);
								}

								// Debug Info
								InsertDebugMessage(
									string.Format(
									"{0}[{1},{2}] read = {3}",
									seg.ModbusDataType,seg.StartAddress,seg.TotalPoint,bState));

								// 如果同讯成功则Tag赋值
								if(bState==true)
								{
									// 检查数据类型
									if(seg.ModbusDataType==ModbusDataType.CoilStatus || 
										seg.ModbusDataType==ModbusDataType.InputStatus)
									{
										// 数据赋值
										AssignData(seg,bValues);
									}
									else
									{
										// 数据赋值
										AssignData(seg,iValues);
									}
								}

								// 数据段索引递增，当达到数据集合成员个数时恢复为0
								if(iSegIndex==(m_modbusDataSegs.Count-1))
								{
									// The read cursor advances after every read attempt, whether
									// it succeeded or failed, so a failed COM read simply moves on
									// to the next segment.
									iSegIndex = 0;
								}
								else
									iSegIndex++;
							}
						}
						else
						{
							// 数据段索引递增，当达到数据集合成员个数时恢复为0
							if(iSegIndex==(m_modbusDataSegs.Count-1))
							{
								// Segments without readers are passed over at once without
								// resetting the slept total, so the next readable segment is read
								// as soon as that total allows.
								iSegIndex = 0;
							}
							else
								iSegIndex++;
						}
					}
						// 如果COM未打开
					else
					{
						// 打开COM
						if(((AdamComComponent)m_commuComp).OpenComPort()==false)
						{
							// After a failed open the port is closed again and the loop waits 1 s
							// before retrying; a successful open leads straight into polling on
							// the next pass.
							InsertDebugMessage(string.Format("Open COM {0} failed!",((AdamComComponent)m_commuComp).Port));
							((AdamComComponent)m_commuComp).CloseComPort();
							// 暂停1s 防止死循环
							Thread.Sleep(1000);
						}
							// 打开成功					
						else
						{
							// Debug Info
							InsertDebugMessage(string.Format("Open COM {0} OK!",((AdamComComponent)m_commuComp).Port));	
						}						
					}
				}
				catch(Exception ex)
				{
					// Debug Info
					InsertDebugMessage("Exception : "+ex.Message);	
				}				
			}
		}

		/// <summary>
		/// Socket通讯时的数据采集
		/// </summary>
		private void SocketDaqProc()
		{

			// 为数据存取准备的相关变量
			int iSegIndex=0;		// 读操作数据段索引
			// Advances once per connected pass, as in the COM loop.
			int iSegInterval=0;		// 写操作数据段索引
			int iSleepInterval=0;
			// Counts consecutive failed requests, reads and writes alike. Any success or a new
			// connection resets it; a disconnect does not. With a limit of 5, four failed reads
			// followed by one failed write force a disconnect.
			int iFailCount=0;
			
			// 调试窗口标题
			if(m_frmDebug!=null)
			{
				// This method casts m_commuComp to AdamSocketComponent throughout; DaqProc sends
				// every component that is not exactly AdamComComponent here.
				m_frmDebug.SetTitle("DebugDAQ-"+((AdamSocketComponent)m_commuComp).IPAddress);				
			}

			// 所有代码写入连续的try-catch快中，保证线程即使异常退出时也能恢复
			while(true)
			{
				// Reset on every pass so a result from an earlier pass is never reused.
				bool bState=false;

				try
				{
					// 判定线程停止条件
					if(m_bRunning==false)
					{
						// 断开连接
						if(((AdamSocketComponent)m_commuComp).Connected)
						{
							((AdamSocketComponent)m_commuComp).Disconnect();
							// Debug Info
							InsertDebugMessage(string.Format("Disconnect from {0}!",((AdamSocketComponent)m_commuComp).IPAddress));
						}
						break;
					}

					// 如果已连接
					if(((AdamSocketComponent)m_commuComp).Connected)
					{
						// 如果当前数据段需要修改数据
						if(m_iSegDataMode[iSegInterval]>=2)
						{
							// 当前数据段
							ModbusDataSeg seg = m_modbusDataSegs[iSegInterval];
							
							// 标签
							foreach(DataTag tag in m_tagWrite)
							{
								// 当前数据段是此标签的数据段						
								if(tag.DataSegment.Equals(seg))
								{
									// Bool类型
									if(seg.ModbusDataType==ModbusDataType.CoilStatus)
									{								
										bool bData;
										// 写入数据
										if(tag.FetchData(out bData))
										{
											int iAddr = seg.StartAddress+tag.StartIndex-1;
											bState=((AdamSocketComponent)m_commuComp).Modbus(seg.SlaveAddress).ForceSingleCoil(iAddr,bData);
											// Debug Info
											InsertDebugMessage(string.Format(
												"{0}[{1},{2}] write = {3}",seg.ModbusDataType,iAddr,bData,bState));
											// 通讯成功，清零
											if(bState==true)
											{
												iFailCount = 0;
											}
											else
												iFailCount++;
										}
									}

										// Int类型
									else if(seg.ModbusDataType==ModbusDataType.HoldingRegister)
									{
										int iData;
										// 如果取得数据
										if(tag.FetchData(out iData))
										{
											int iAddr = seg.StartAddress+tag.StartIndex-1;
											bState=
												((AdamSocketComponent)m_commuComp).Modbus(seg.SlaveAddress).PresetSingleReg(iAddr,iData);
											// Debug Info
											InsertDebugMessage(string.Format(
												"{0}[{1},{2}] write = {3}",seg.ModbusDataType,iAddr,iData,bState));
											// 通讯成功，清零
											if(bState==true)
											{
												iFailCount = 0;
											}
											else
												iFailCount++;
										}
									}

									// 判断是否超过最大失败计数
									if(iFailCount>=m_iFailMax)
									{
										// Stops sending the segment's remaining tags once the
										// limit is reached, so the disconnect below follows at
										// once.
										break;
									}
								}
							}

							// 判断是否超过最大失败计数，超过则断开重连
							if(iFailCount>=m_iFailMax)
							{
								((AdamSocketComponent)m_commuComp).Disconnect();
								InsertDebugMessage(string.Format("Failed more than {0} time(s), disconnect from {1}!",
									iFailCount,((AdamSocketComponent)m_commuComp).IPAddress));
								// continue skips the cursor advance and the sleep. The next pass
								// finds the socket disconnected and reconnects, and the same write
								// segment is tried again.
								continue;
							}							
						}

						// 写操作数据段索引递增，当达到数据集合成员个数时恢复为0
						if(iSegInterval==(m_modbusDataSegs.Count-1))
						{
							iSegInterval = 0;
						}
						else
							iSegInterval++;

						Thread.Sleep(10);

						// 累计休眠间隔
						iSleepInterval+=10;

						// 如果当前数据段需要读出数据
						if(m_iSegDataMode[iSegIndex]==1 || m_iSegDataMode[iSegIndex]==3)
						{
							// 当前间隔大于扫描间隔
							if(iSleepInterval>=m_iScanInterval)
							{
								// 间隔清为0
								iSleepInterval=0;
								
								// 当前数据段
								ModbusDataSeg seg = m_modbusDataSegs[iSegIndex];
								
								// 设备数据类型对应的数据
								bool[] bValues=null;
								int[] iValues=null;
								
								// 检查数据类型
								if(seg.ModbusDataType==ModbusDataType.CoilStatus)
								{
									// 读出数据
									bState = 
										((AdamSocketComponent)m_commuComp).Modbus(seg.SlaveAddress).ReadCoilStatus(
										seg.StartAddress,seg.TotalPoint,out bValues);
								}
								else if(seg.ModbusDataType==ModbusDataType.InputStatus)
								{
									// 读出数据
									bState = 
										((AdamSocketComponent)m_commuComp).Modbus(seg.SlaveAddress).ReadInputStatus(
										seg.StartAddress,seg.TotalPoint,out bValues);
								}
								else if(seg.ModbusDataType==ModbusDataType.InputRegister)
								{
									// 读出数据
									bState = 
										((AdamSocketComponent)m_commuComp).Modbus(seg.SlaveAddress).ReadInputRegs(
										seg.StartAddress,seg.TotalPoint,out iValues);
								}
								else
								{
									// 读出数据
									bState = 
										((AdamSocketComponent)m_commuComp).Modbus(seg.SlaveAddress).ReadHoldingRegs(
										seg.StartAddress,seg.TotalPoint,out iValues);
								}
								
								// Debug Info
								InsertDebugMessage(
									string.Format(
									"{0}[{1},{2}] read = {3}",
									seg.ModbusDataType,seg.StartAddress,seg.TotalPoint,bState));
								
								// 如果同讯成功则Tag赋值
								if(bState==true)
								{
									// 检查数据类型
									if(seg.ModbusDataType==ModbusDataType.CoilStatus || 
										seg.ModbusDataType==ModbusDataType.InputStatus)
									{
										// 数据赋值
										AssignData(seg,bValues);
									}
									else
									{
										// 数据赋值
										AssignData(seg,iValues);
									}		
									
									// 通讯成功，计数清零
									iFailCount=0;
								}
								else
								{
									// The read cursor stays on this segment only when the failure
									// forces a disconnect; otherwise it moves on below.
									iFailCount++;
									// 判断是否超过最大失败计数，超过则断开重连
									if(iFailCount>=m_iFailMax)
									{
										((AdamSocketComponent)m_commuComp).Disconnect();
										InsertDebugMessage(string.Format("Failed more than {0} time(s), disconnect from {1}!",
											iFailCount,((AdamSocketComponent)m_commuComp).IPAddress));
										// The slept total was already reset to 0 above, so after
										// reconnecting this same segment waits a full interval
										// before it is read again.
										continue;
									}
								}

								// 数据段索引递增，当达到数据集合成员个数时恢复为0
								if(iSegIndex==(m_modbusDataSegs.Count-1))
								{
									iSegIndex = 0;
								}
								else
									iSegIndex++;
							}
						}
						else
						{
							// 数据段索引递增，当达到数据集合成员个数时恢复为0
							if(iSegIndex==(m_modbusDataSegs.Count-1))
							{
								iSegIndex = 0;
							}
							else
								iSegIndex++;
						}
					}
						// 如果未连接
					else
					{
						// 连接
						if(((AdamSocketComponent)m_commuComp).Connect()==false)
						{
							// A failed connect is only logged; unlike the COM loop, no pause
							// follows before the next attempt.
							InsertDebugMessage(string.Format("Connect to {0} failed!",((AdamSocketComponent)m_commuComp).IPAddress));
						}
							// 连接成功					
						else
						{
							// Debug Info
							InsertDebugMessage(string.Format("Connect to {0} OK!",((AdamSocketComponent)m_commuComp).IPAddress));

							// Fail Count Reset
							iFailCount=0;
						}						
					}
				}
				catch(Exception ex)
				{
					// Debug Info
					InsertDebugMessage("Exception : "+ex.Message);	
				}				
			}
		}

		
		/// <summary>
		/// 采集初始化
		/// </summary>
		public override void InitDaq()
		{
			// 如果启用调试窗口
			if(m_bWithDebugWin)
			{
				// 如果调试窗口未实例化，则将其初始化
				if(m_frmDebug==null)
				{
					// The window is created once and reused across later runs.
					m_frmDebug = new DaqDebugWin();
				}
				// 显示调试窗口
				if(m_bShowDebugWin)
				{
					m_frmDebug.Show();
				}
			}
		}

		/// <summary>
		/// 停止数据采集
		/// </summary>
		public override void StopDaq()
		{
			// Only clears the flag. The running loop sees it at the start of its next pass, closes
			// the port or socket, and returns from DaqProc. Calling this before DaqProc has no
			// lasting effect, because DaqProc sets the flag to true.
			m_bRunning = false;
		}

		/// <summary>
		/// 数据采集线程主体
		/// </summary>
		public override void DaqProc()
		{
			// 判定通讯部件
			if(m_commuComp==null)
			{			
				// Dubug Info
				InsertDebugMessage("The communication component is null, DAQ stopped!");

				// Returning here leaves m_bRunning untouched; the message shows only if a debug
				// window already exists.
				return;
			}

			// 判定数据段
			if(m_modbusDataSegs.Count==0)
			{
				// Debug Info
				InsertDebugMessage("The ModbusDataSegs has no member, DAQ stopped!");

				return;
			}

			// 初始化ModbusDataSeg本次数据模式
			m_iSegDataMode = null;
			// Must run before the loops, which index m_iSegDataMode and read m_tagWrite without
			// further checks.
			InitSegDataMode();

			// 启动DAQ
			m_bRunning = true;

			// Debug Info
			InsertDebugMessage("DAQ started!");

			// 依据不同通讯方式执行不同程序
			Type ty = m_commuComp.GetType();
			// Exact type comparison: only AdamComComponent itself takes the COM loop, and every
			// other component type runs the socket loop.
			if(ty==typeof(AdamComComponent))
			{
				// COM通讯时的数据采集
				ComDaqProc();
			}
			else
			{
				// Socket通讯时的数据采集
				SocketDaqProc();
			}

			// Debug Info
			InsertDebugMessage("DAQ stopped!");

			// 退出DAQ
			m_bRunning = false;
		}
	}
}
