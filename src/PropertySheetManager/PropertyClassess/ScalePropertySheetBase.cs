#region System
using System;
using System.Linq;
using System.Collections.Generic;
#endregion

#region Components
using WindLDR.Globals;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DialogManager;
using WindLDR.GlobalPropertySheetManager.PropertyClassess;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using WindLDR.GlobalPropertySheetManager.Interfaces;

using PropertySheetManager.Control;
#endregion

#region Devcomponents
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
#endregion


namespace PropertySheetManager.PropertyClassess
{
	/// <summary>
	/// Property sheet for the scale instruction. It edits the tag name, device address and comment
	/// of each operand except the configuration operand.
	/// </summary>
	internal class ScalePropertySheetBase : LDRPropertySheetBase, IPropertySheet
	{
		#region Private Members
		static int lastCursorId;
		XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

		List<string> communicationData = new List<string>();
		string[] communicationDataArr = new string[1];

		#endregion Private Members

		#region Constructor
		public ScalePropertySheetBase(IRungElement element,
				  ITagProvider tagManagerProvider,
				  ISymbolTable symbolTable,
				  ILadder ladder, IProgram currentProgram)
			: base(element, tagManagerProvider, symbolTable, ladder, 0, currentProgram)
		{
			int iNumOfOperands = RungElement.GetNoOfOperands();
			// Operand 0 is the configuration operand and is not edited here, so editable index i
			// always maps to rung operand i + 1 everywhere below.
			noOfEditableOperands = iNumOfOperands - 1; // note that we have excluded the configuration operand.
		}

		#endregion
		#region Overriden Members

		/// <summary>
		/// Keys 0 to 4 match editable operand indexes. An operand index without a key gets no
		/// properties in CreateProperties.
		/// </summary>
		public override void InitPropertySheetGroupDisplayData()
		{
			mapCategory.Add(0, XMLResourceManager.Default.GetMLString("S1_0", "S1"));
			mapCategory.Add(1, XMLResourceManager.Default.GetMLString("S2_0", "S2"));
			mapCategory.Add(2, XMLResourceManager.Default.GetMLString("S3_0", "S3"));
			mapCategory.Add(3, XMLResourceManager.Default.GetMLString("D1_0", "D1"));
			mapCategory.Add(4, XMLResourceManager.Default.GetMLString("D2_0", "D2"));
		}

		public override void CreateListOfInstructionDropDownItems()
		{
			// Only instruction 1404 is offered in the instruction drop-down.
			SetDropDownInstructionItems(new int[] { 1404 });
		}

		public override void SetPropertyCount()
		{
			totalProperties = 18;
		}

		public override void CreateProperties()
		{
			SetCategoryDisplayOrder(2, new List<string> { categoryBasicSetting, catetgoryDeviceSetting });

			AddInstTypeProperty();
			AddProperty("OperationType", "CONTROLREGSETTING_01", XMLResourceManager.Default.GetMLString("CONTROLREGSETTING_02",
				"Control Register Settings"), typeof(LDRTextBoxWithButton));

			// Each operand gets a tag name parent property with device address and comment
			// children, named with the operand index as suffix, for example "TagName_2".
			for (int i = 0; i < noOfEditableOperands; i++)
			{
				string sCategory = string.Empty;
				mapCategory.TryGetValue(i, out sCategory);
				if (!String.IsNullOrEmpty(sCategory))
				{
					LDRExpandedProperty expandedProperty = new LDRExpandedProperty(propertyInfo);
					string categoryTagName = "TagName_" + i.ToString();
					GridProperty parent = AddTagNameAsParentProperty(categoryTagName, sCategory,
						expandedProperty, typeof(LDRTextBoxWithButton), catetgoryDeviceSetting);
					expandedProperty.AddParentProperty(parent);

					categoryTagName = "DeviceAddress_" + i.ToString();
					expandedProperty.AddChildProperty(AddDeviceAddressProperty(categoryTagName, sCategory));

					categoryTagName = "Comment_" + i.ToString();
					expandedProperty.AddChildProperty(AddCommentProperty(categoryTagName, sCategory));
				}
			}

		}

		public override void SetPropertyDefValuesAndControls()
		{
			string controlName;
			string propertyValue = string.Empty;
			//Setting default values for rung element proerpties 
			for (int operandIndex = 0; operandIndex < noOfEditableOperands; operandIndex++)
			{
				mapPropertyValue["OperationType"] = string.Empty;
			}

			CreateCommunicationData();

			//Setting default values and creating property controls for
			//each rung element property controls
			for (int operandIndex = 0; operandIndex < noOfEditableOperands; operandIndex++)
			{
				List<System.Windows.Forms.Control> colControls = new List<System.Windows.Forms.Control>();

				//For Device Address property.
				controlName = DeviceAddress + operandIndex.ToString();
				propertyValue = RungElement.GetOperand(operandIndex + 1).AllocationNumber;

				// An allocation number that starts with "U" and has more than one character is
				// shown as an empty device address. A lone "U" is kept as it is.
				if (propertyValue.Length > 1)
				{
					string subStr = propertyValue.Substring(0, 1);
					if (subStr.Equals("U"))
					{
						propertyValue = string.Empty;
					}
				}
				CreateTextBoxControlAndSetPropertyValue(controlName, propertyValue, colControls);


				//For Tag Name property.
				string tagName = SymbolTable.GetTagName(RungElement.GetOperand(operandIndex + 1).AllocationNumber);
				controlName = TagName + operandIndex.ToString();
				// When the symbol table has no tag name, the tag name box falls back to the device
				// address shown above. An allocation number starting with "U" therefore yields an
				// empty tag name too.
				tagName = (tagName == string.Empty) ? propertyValue : tagName;
				CreateTextBoxControlAndSetPropertyValue(controlName, tagName, colControls);

				//For Comment property.
				string commentValue = symbolTable.GetComment(mapPropertyValue[controlName].ToString());
				controlName = Comment + operandIndex.ToString();
				CreateTextBoxControlAndSetPropertyValue(controlName, commentValue, colControls);

				mapColControls.Add(operandIndex, colControls);
			}
		}

		private void CreateCommunicationData()
		{
			//communication data items 
			communicationDataArr = new string[1];
			int noOfCommData = RungElement.GetCommunicationDataItemsInContainer();
			communicationDataArr = new string[noOfCommData];
			for (int i = 0; i < noOfCommData; i++)
			{
				communicationDataArr[i] = RungElement.GetCommunicationData(i);
			}
			lastCursorId = commandID;

			//scale 1
			if (communicationDataArr.Length <= 1)
			{
				communicationDataArr = new string[6];
				communicationDataArr[0] = "0"; // scalef - fixed scale
				communicationDataArr[1] = "100"; //maximum value
				communicationDataArr[2] = "0"; // scale type - normal
				communicationDataArr[3] = (100).ToString("F1"); // pv1 high
				communicationDataArr[4] = (0).ToString("F1"); //pv1 low
				communicationDataArr[5] = (0).ToString("F1"); // pv4
			}
			lastCursorId = commandID;
		}

		public override bool CanRefreshPropertySheetForComment()
		{
			return canUpdatePropertySheetForComment;
		}

		/// <summary>
		/// This function updates the property values to the rung element.
		/// </summary>
		public override bool UpdateAddRungElement(int propertyNumber)
		{
			try
			{
				// The communication data is rebuilt from the element on every update, so the
				// values passed to the delegate at the end reflect the element's current
				// container.
				CreateCommunicationData();

				EnumDataTypes svarType = EnumDataTypes.NoDataType;

				if (!HelperFunctions.IsInstructionValidForPLC(commandID))
				{
					string message = XMLResourceManager.Default.GetMLString(
						"INVALID_INSTRUCTION_MESSAGE_0", "Instruction is invalid for this PLC");
					string caption = XMLResourceManager.Default.GetMLString("IDS_Error", "Error");
					System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK,
						System.Windows.Forms.MessageBoxIcon.Error);
					return false;
				}

				symbolRefSource = rungElement.GetOperandList();

				List<string> updatedSymbols = new List<string>(noOfEditableOperands);

				//Getting comments index from propertyname
				int commentsRowIndex = 0;
				if (currentPropertyName.Contains(Comment))
				{
					// The row index is the numeric suffix that follows Comment in the
					// current property name. Parse throws if that suffix is not a number.
					commentsRowIndex = Int32.Parse(currentPropertyName.Substring(Comment.Length));
				}

				//For each rung operands tag name and device 
				for (int oprIndex = 0; oprIndex < noOfEditableOperands; oprIndex++)
				{
					TextBoxX myTagNameTextPropertyEntryControl = null;
					TextBoxX myOperandTextPropertyEntryControl = null;

					myTagNameTextPropertyEntryControl = (TextBoxX)this.GetControlForName(oprIndex,
						TagName + oprIndex.ToString());
					myOperandTextPropertyEntryControl = (TextBoxX)this.GetControlForName(oprIndex,
						DeviceAddress + oprIndex.ToString());

					#region To override comment changes due to property refresh using currentPropertyName
					//Since property sheet refreshes on based on tag name or device address we have 
					//to take care of comment changes explicitly.
					TextBoxX myTempCommentTextPropertyEntryControl
						= (TextBoxX)this.GetControlForName(oprIndex,
						Comment + oprIndex.ToString());

					// The comment text is captured before txtTagNameTextChanged, which rewrites
					// the comment box, so the user's entry can be restored and stored with the
					// symbol.
					string enteredCommentValue = myTempCommentTextPropertyEntryControl.Text;

					//Update the device&tag name which also update comment changes again
					//due to the above mentioned reason
					txtTagNameTextChanged(oprIndex);

					//So revert to comments entered
					myTempCommentTextPropertyEntryControl.Text = enteredCommentValue;

					#endregion

					//If user doesn't enter any tag names all tag names will be set to 
					//empty.
					if (string.IsNullOrEmpty(myTagNameTextPropertyEntryControl.Text))
					{
						// An empty tag name clears the operand on both the rung element and the
						// symbol reference list. Both use index oprIndex + 1.
						rungElement.GetOperand(oprIndex + 1).AllocationNumber
							= myTagNameTextPropertyEntryControl.Text;
						symbolRefSource[oprIndex + 1].AllocationNumber
							= myTagNameTextPropertyEntryControl.Text;
					}
					else
					{
						// Returning false here stops the loop. Operands handled in earlier
						// iterations stay written.
						if (!HelperFunctions.CheckforUnregisteredTags(symbolTable,
							new System.Windows.Forms.TextBox[] { myTagNameTextPropertyEntryControl }))
						{
							return false;
						}

						string deviceAddress = myOperandTextPropertyEntryControl.Text;

						TagOperand myOperand = HelperFunctions.GetTagOperand(commandID, svarType,
							symbolTable, oprIndex + 1, deviceAddress, false, -1,
							myTagNameTextPropertyEntryControl);

						// Validation runs before any symbol is added, so an invalid operand leaves
						// the symbol table untouched for this row.
						if (!HelperFunctions.ValidateOperands(
							instructionName, commandID.ToString(), svarType,
							new TagOperand[] { myOperand }))
							return false;

						if (deviceAddress.Equals(string.Empty))
						{
							// With no device address entered, the address is resolved from the
							// symbol table by the trimmed tag name.
							deviceAddress = symbolTable.GetAllocationNumber(
								myTagNameTextPropertyEntryControl.Text.Trim());
						}

						//If allocation number is not a valid tag name & no allocation number 
						//is possible add newly creating symbol to symbol table.
						//so thats it is not entered as an non symbol operand in rung elements.
						if (!isTagSymbol)
						{
							// When the entry is not a tag symbol, it is registered as a new
							// numeric BYTE symbol at the operand's allocation number with an empty
							// comment.
							tagManager.AddNewSymbol(
								-1,
								myTagNameTextPropertyEntryControl.Text,
								string.Empty,
								myOperand.AllocationNumber,
								true,
								(byte)2,
								EnumOperandFieldType.NUMERIC);
						}
						else
						{
							updatedSymbols.Add(myTagNameTextPropertyEntryControl.Text);
							// For a tag symbol, the entered comment is written both when creating
							// and on the returned symbol, so an already existing symbol also gets
							// the new comment and is marked used.
							ISymbol symbol = HelperFunctions.CheckAndAddNewSymbol(
								symbolTable, myTagNameTextPropertyEntryControl.Text,
								myOperand.AllocationNumber,
								enteredCommentValue, true);

							if (symbol != null)
							{
								symbol.GetSymbolId();
								symbol.SetIsUsed(true);
								symbol.SetComment(enteredCommentValue);
							}
						}

						//If there is a symbol ref source of rung element then it will be assigned
						//with the allocation number.
						if (GetSymbolRef != null)
						{
							// Operands are assigned only when a symbol reference delegate is
							// present. Otherwise the rung element keeps its previous addresses.
							rungElement.GetOperand(oprIndex + 1).AllocationNumber = deviceAddress;
							symbolRefSource[oprIndex + 1].AllocationNumber = deviceAddress;
						}
					}
				} //OF for

				//If there is a symbol ref source of rung element then invoke delegate
				if (GetSymbolRef != null)
				{
					// The delegate is called once, after all operands are processed, with the
					// whole operand list and the communication data.
					GetSymbolRefMacroInstruct(symbolRefSource, commandID, communicationDataArr);
				}
			}
			catch (Exception exception)
			{
				System.Windows.Forms.MessageBox.Show(exception.Message);
			}

			return true;
		}

		/// <summary>
		/// Builds an operand descriptor that is numeric or non-symbol. RepeatFlag is only ever set
		/// to true, never cleared.
		/// </summary>
		OperandStruct FillOperand(bool isNumeric, bool RepeatFlag)
		{
			OperandStruct operandStruct = new OperandStruct();

			if (RepeatFlag)
			{
				operandStruct.RepeatFlag = true;
			}

			operandStruct.EnumOperandFieldType = isNumeric ? EnumOperandFieldType.NUMERIC : EnumOperandFieldType.NON_SYMBOL;
			return operandStruct;
		}

		#endregion Overriden Members

		public bool CanAddRepeatCountProperty()
		{
			return false;
		}

	}
}
