/*
 * Sends commands to ASI master modules through a monitor handler, and maps each ASI data kind to a
 * PLC operand address for either of two masters. SendAsiCommand builds a five-word command block
 * and writes it to the command operand that GetAsiOperandString looks up. It then polls the report
 * operand every 100 ms until the low nibble reads 4 or a timeout runs out. GetAsiOperandString
 * scans one of the two static tables up to the ASI_NONE row that ends each table.
 */
using System;
using System.Windows.Forms;
using System.Threading;

using WindLDR.MonitorSimulationManager;
using WindLDR.Globals.ResourceManagement;
using WindLDR.DataClasses.Online;
using System.Collections.Generic;

namespace WindLDR.DialogManager
{
	public class ASInterfaceMonitoring
	{
		/// <summary>
		/// Operand table for master module 0. Each row gives the slave A and slave B operand for
		/// one data kind. The ASI_NONE row must stay last, because the lookup loop stops only
		/// there.
		/// </summary>
		public static readonly AsiOperand[] ASI_OPERAND_TABLE_MASTER_1 =
		{
			new AsiOperand( ASIOperands.ASI_DIGITAL_IN, "M1300", "M1460"),
			new AsiOperand( ASIOperands.ASI_DIGITAL_OUT, "M1620", "M1780"),
			new AsiOperand( ASIOperands.ASI_STATUS, "M1940", "M1940"),
			new AsiOperand( ASIOperands.ASI_MASTER_VER, "M1980", "M1980"),
			new AsiOperand( ASIOperands.ASI_LAS_SLAVE_00_15, "D1764", "D1766"),
			new AsiOperand( ASIOperands.ASI_LAS_SLAVE_16_31, "D1765", "D1767"),
			new AsiOperand( ASIOperands.ASI_LDS_SLAVE_00_15, "D1768", "D1770"),
			new AsiOperand( ASIOperands.ASI_LDS_SLAVE_16_31, "D1769", "D1771"),
			new AsiOperand( ASIOperands.ASI_LPF_SLAVE_00_15, "D1772", "D1774"),
			new AsiOperand( ASIOperands.ASI_LPF_SLAVE_16_31, "D1773", "D1775"),
			new AsiOperand( ASIOperands.ASI_LPS, "D1776", "D1778"),
			new AsiOperand( ASIOperands.ASI_CDI, "D1780", "D1780"),
			new AsiOperand( ASIOperands.ASI_PCD, "D1844", "D1876"),
			new AsiOperand( ASIOperands.ASI_PI, "D1908", "D1916"),
			new AsiOperand( ASIOperands.ASI_PP, "D1924", "D1932"),
			new AsiOperand( ASIOperands.ASI_COMMAND_1, "D1941", "D1941"),
			new AsiOperand( ASIOperands.ASI_COMMAND_ERR, "D1945", "D1945"),
			new AsiOperand( ASIOperands.ASI_REFRESH_IR, "M8043", "M8043"),
			new AsiOperand( ASIOperands.ASI_NONE, String.Empty, String.Empty),
		};

		/// <summary>
		/// Used for any master module number other than 0. Its command and report rows point at
		/// D1951/D1955 rather than the D8xxx range used by the other rows.
		/// </summary>
		public static readonly AsiOperand[] ASI_OPERAND_TABLE_MASTER_2 =
		{
			new AsiOperand( ASIOperands.ASI_DIGITAL_IN, "M9300", "M9460"),
			new AsiOperand( ASIOperands.ASI_DIGITAL_OUT, "M9620", "M9780"),
			new AsiOperand( ASIOperands.ASI_STATUS, "M9940", "M9940"),
			new AsiOperand( ASIOperands.ASI_MASTER_VER, "M9980", "M9980"),
			new AsiOperand( ASIOperands.ASI_LAS_SLAVE_00_15, "D8764", "D8766"),
			new AsiOperand( ASIOperands.ASI_LAS_SLAVE_16_31, "D8765", "D8767"),
			new AsiOperand( ASIOperands.ASI_LDS_SLAVE_00_15, "D8768", "D8770"),
			new AsiOperand( ASIOperands.ASI_LDS_SLAVE_16_31, "D8769", "D8771"),
			new AsiOperand( ASIOperands.ASI_LPF_SLAVE_00_15, "D8772", "D8774"),
			new AsiOperand( ASIOperands.ASI_LPF_SLAVE_16_31, "D8773", "D8775"),
			new AsiOperand( ASIOperands.ASI_LPS, "D8776", "D8778"),
			new AsiOperand( ASIOperands.ASI_CDI, "D8780", "D8780"),
			new AsiOperand( ASIOperands.ASI_PCD, "D8844", "D8876"),
			new AsiOperand( ASIOperands.ASI_PI, "D8908", "D8916"),
			new AsiOperand( ASIOperands.ASI_PP, "D8924", "D8932"),
			new AsiOperand( ASIOperands.ASI_COMMAND_1, "D1951", "D1951"),
			new AsiOperand( ASIOperands.ASI_COMMAND_ERR, "D1955", "D1955"),
			new AsiOperand( ASIOperands.ASI_REFRESH_IR, "M8047", "M8047"),
			new AsiOperand( ASIOperands.ASI_NONE, String.Empty, String.Empty),
		};

		public struct AsiOperand
		{
			private ASIOperands		type;
			private string			slaveA;
			private string			slaveB;

			public AsiOperand(ASIOperands commandType, string slaveAOperand, string slaveBOperand)
			{
				type	= commandType;
				slaveA	= slaveAOperand;
				slaveB	= slaveBOperand;
			}

			public ASIOperands CommandType
			{
				get { return type; }
			}

			public string SlaveAOperand
			{
				get { return slaveA; }
				set { slaveA = value; }
			}

			public string SlaveBOperand
			{
				get { return slaveB;}
			}
		}

		/// <summary>
		/// The private constructor keeps the class from being instantiated; all callers use its
		/// static members.
		/// </summary>
		private ASInterfaceMonitoring()
		{
		}
		
		/// <summary>
		/// : manual 번호 27536 P7.78
		/// 	 Module Processing Procedure
		///
		/// 	 (1) The PLC is placed into the run/program mode.  
		/// 	 (2) The PLC is programmed with the appropriate commands to execute. 
		/// 	 (3) The PLC monitors the possible report codes(errors) to determine if 
		///           the command was successfully completed. 
		/// 	 (4) When an execution command is completed, command status is returned 
		///          in a report code. After the report code has been confirmed, the execution 
		///          command is reset by the program to enable the next command request. 
		/// </summary>
		/// <returns>
		/// : 결과를 int 형식으로 반환
		///   0					: no error
		///   1, 2, ... , 255 : error
		/// </returns>
		public static int SendAsiCommand(IMonitorSimulationHandler monitorHandler, ASICommand command, out string errorMessage, int slaveNumber, ushort parameter1, ushort parameter2)
		{
			XMLResourceManager	resourceManager	= XMLResourceManager.Default;
			// Rows are indexed by (int)command, so the ASICommand values must match this row
			// order. Each row is five words, and words 2 and 3 are replaced for ChangeSlaveAdr and
			// ChangeParameter.
			ushort[,] CMD_WORDS =
			{
				{ 0x0306, 0x0102, 0x00, 0x00, 0x01 },
				{ 0x0306, 0x0500, 0x00, 0x00, 0x01 },
				{ 0x0500, 0xFFFF, 0xFFFF, 0xFFFF, 0x01 },
				{ 0x0501, 0xFFFF, 0xFFFF, 0xFFFF, 0x01 },
				{ 0x0600, 0xFFFF, 0xFFFF, 0xFFFF, 0x01 },
			};

			errorMessage	= String.Empty;
			List<ushort> cmdNumbers = new List<ushort>();
			// Copies the selected row into a list so that words 2 and 3 can be replaced before the
			// whole block is written.
			for(int i = 0; i < 5; i++)
			{
				cmdNumbers.Add( CMD_WORDS[(int)command, i] );
			}
			if (command == ASICommand.ChangeSlaveAdr || command == ASICommand.ChangeParameter)
			{
				cmdNumbers[2]	= parameter1;
				cmdNumbers[3]	= parameter2;
			}

			try
			{
				// slaveNumber is passed as the master module number, so 0 selects the first table
				// and any other value selects the second. The slave A column is always used here.
				monitorHandler.WriteNWordOperand(new MonitorOperand( GetAsiOperandString(ASIOperands.ASI_COMMAND_1, slaveNumber, 0) ), cmdNumbers);
			}
			catch
			{
				// Any exception from the write is reported as error code 1.
				errorMessage = resourceManager.GetMLString("IDS_ASI_NOT_RESPONDED");
				return 1;
			}

			if (command == ASICommand.ConfigRefresh)
			{
				// Config Refresh: no reply is awaited
				return 0;
			}

			// Counts elapsed time in 100 ms steps. Time spent in the read itself is not counted.
			int		timer		= 0;
			ushort	returnCommand;
			while(true)
			{
				returnCommand = monitorHandler.ReadWordOperand(new MonitorOperand(GetAsiOperandString(ASIOperands.ASI_COMMAND_ERR, slaveNumber, 0)));
				if(returnCommand < 0)
				{
					errorMessage = resourceManager.GetMLString("IDS_ASI_NOT_RESPONDED");
					return 2;
				}

				// A low nibble of 4 ends polling. The high nibble then decides between success and
				// error.
				if ( (returnCommand & 0x0f) == 0x04 )
				{
					break;
				}
				
				#region AutoConfig 설정
				// For AutoConfig, a low nibble of 1 allows 6000 ms and a nibble of 2 allows 60000
				// ms. Any other nibble keeps polling without a time limit.
				if (command == ASICommand.AutoConfig)
				{
					if ( (returnCommand & 0x0f) == 0x01 )
					{
						if (timer > 6000)
						{
							errorMessage = resourceManager.GetMLString("IDS_TimeoutWaitingForReply");
							return 3;
						}
					}
					else if ( (returnCommand & 0x0f) == 0x02 )
					{
						//오토 Config 연결 slave  최대시간 1극 60초 걸린다 . 
						if (timer > 60000)
						{
							errorMessage = resourceManager.GetMLString("IDS_TimeoutWaitingForReply");
							return 3;
						}
					}
				}
				#endregion
				else if (timer > 6000)
				{
					errorMessage = resourceManager.GetMLString("IDS_TimeoutWaitingForReply");
					return 3;
				}
				
				Thread.Sleep(100);
				timer += 100;
			}
			
			// Example: a report of 0x0034 ends the loop (low nibble 4), and its high nibble 3 is
			// nonzero. The message is formatted with 3 and the method returns 0x34, which is 52.
			// Masking with 0xFF keeps the result within 1 to 255.
			if ( (returnCommand & 0xF0) != 0 )
			{
				errorMessage = String.Format( resourceManager.GetMLString("IDS_ASI_MESSAGE_111"), (returnCommand >> 4) & 0x0F);
				return (returnCommand & 0xFF);
			}

			// SUCCESS
			return 0;
		}

		/// <summary>
		/// A slaveType of 0 selects the slave A column, and any other value selects slave B. The
		/// method returns null when operandType is not found before the ASI_NONE row.
		/// </summary>
		public static string GetAsiOperandString(ASIOperands operandType, int masterModuleNumber, int slaveType)
		{
			// slaveType
			// 0	: slave A
			// 1	: slave B

			AsiOperand[] operandTable;
			if (masterModuleNumber == 0)
			{
				operandTable = ASI_OPERAND_TABLE_MASTER_1;
			}
			else
			{
				operandTable = ASI_OPERAND_TABLE_MASTER_2;
			}

			string retOperandString = null;
			// The loop has no bounds check and depends on the terminating ASI_NONE row to stop.
			for (int i = 0; operandTable[i].CommandType != ASIOperands.ASI_NONE; i++)
			{
				if (operandTable[i].CommandType == operandType)
				{
					if ( slaveType == 0 )
					{
						retOperandString = operandTable[i].SlaveAOperand;
					}
					else
					{
						retOperandString = operandTable[i].SlaveBOperand;
					}

					break;
				}
			}

			return retOperandString;
		}
	}
}
