namespace WindLDR.DialogManager
{
    partial class FC6AAnalogModuleConfigurationDialog
    {
        private void InitializeComponent()
        {
            this.lblAnalogCartridgeType = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvConfigureParameterAnalogCartridges = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.label1 = new System.Windows.Forms.Label();
            this.lblRelayForWriteParameter = new System.Windows.Forms.Label();
            this.lblWriteParamInAnalogModuleToDR = new System.Windows.Forms.Label();
            this.lblStoreInitialParamInDR = new System.Windows.Forms.Label();
            this.lblWriteParamInDRToAnalogModule = new System.Windows.Forms.Label();
            this.btnTagNameEditorData = new DevComponents.DotNetBar.ButtonX();
            this.txtRelayForWriteParameter = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.lblIROfWriteParamInAnalogModuleToDR = new System.Windows.Forms.Label();
            this.lblIRStoreInitialParamInDR = new System.Windows.Forms.Label();
            this.lblIRWriteParamInDRToAnalogModule = new System.Windows.Forms.Label();
            this.btnDeviceAllocation = new System.Windows.Forms.Button();
            this.btnTagNameEditorDR = new DevComponents.DotNetBar.ButtonX();
            this.txtDRAllocation = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.lblRangeOfDRAllocation = new System.Windows.Forms.Label();
            this.chkInvertWithQuery = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkFC4ACompatibleMode = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cmbFC4ACompatibleMode = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.SuspendLayout();
            // 
            // lblAnalogCartridgeType
            // 
            this.lblAnalogCartridgeType.AutoSize = true;
            this.lblAnalogCartridgeType.Location = new System.Drawing.Point(12, 9);
            this.lblAnalogCartridgeType.Name = "lblAnalogCartridgeType";
            this.lblAnalogCartridgeType.Size = new System.Drawing.Size(48, 12);
            this.lblAnalogCartridgeType.TabIndex = 0;
            // "Type: {0}";
            this.lblAnalogCartridgeType.Text = "Type: {0}";
            this.lblAnalogCartridgeType.Tag = "TXT=ANALOG_PARAMETERS_CONFIGURATION_DIALOGUE_TYPE_FOR_ANALOG_CATRIDGE;";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(964, 390);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 21);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.Tag = "TXT=OK_0;";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(1043, 390);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 21);
            this.btnCancel.TabIndex = 6;
            // "Cancel";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Tag = "TXT=IDS_CANCEL;";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle { BackColor = System.Drawing.SystemColors.Control };
            this.dataGridViewTextBoxColumn1.Frozen = true;
            this.dataGridViewTextBoxColumn1.HeaderText = "Channel";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.Width = 125;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle { BackColor = System.Drawing.SystemColors.Control };
            this.dataGridViewTextBoxColumn2.Frozen = true;
            this.dataGridViewTextBoxColumn2.HeaderText = "Data";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle { BackColor = System.Drawing.SystemColors.Control };
            this.dataGridViewTextBoxColumn3.Frozen = true;
            this.dataGridViewTextBoxColumn3.HeaderText = "Status";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dgvConfigureParameterAnalogCartridges
            // 
            this.dgvConfigureParameterAnalogCartridges.LicenseKey = "YOUR-SUPERGRID-LICENSE-KEY";
            this.dgvConfigureParameterAnalogCartridges.Location = new System.Drawing.Point(14, 58);
            this.dgvConfigureParameterAnalogCartridges.Name = "dgvConfigureParameterAnalogCartridges";
            this.dgvConfigureParameterAnalogCartridges.DefaultVisualStyles.GridPanelStyle.Background = new DevComponents.DotNetBar.SuperGrid.Style.Background {
                BackColorBlend = new DevComponents.DotNetBar.SuperGrid.Style.BackColorBlend { Colors = new System.Drawing.Color[] {
                System.Drawing.SystemColors.Control} }
            };
            this.dgvConfigureParameterAnalogCartridges.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvConfigureParameterAnalogCartridges.PrimaryGrid.AutoGenerateColumns = false;
            this.dgvConfigureParameterAnalogCartridges.PrimaryGrid.AutoHideDeletedRows = false;
            this.dgvConfigureParameterAnalogCartridges.PrimaryGrid.CellDragBehavior = DevComponents.DotNetBar.SuperGrid.CellDragBehavior.None;
            this.dgvConfigureParameterAnalogCartridges.PrimaryGrid.ColumnDragBehavior = DevComponents.DotNetBar.SuperGrid.ColumnDragBehavior.None;
            this.dgvConfigureParameterAnalogCartridges.PrimaryGrid.ColumnHeaderClickBehavior = DevComponents.DotNetBar.SuperGrid.ColumnHeaderClickBehavior.None;
            this.dgvConfigureParameterAnalogCartridges.PrimaryGrid.Columns.Add(new DevComponents.DotNetBar.SuperGrid.GridColumn {
                HeaderText = "Channel",
                Name = "Channel",
                ReadOnly = true,
                AllowSelection = false,
                AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.None,
                CellStyles =
                {
                    Default =
                    {
                        Background = new DevComponents.DotNetBar.SuperGrid.Style.Background(System.Drawing.SystemColors.Control, System.Drawing.SystemColors.Control),
                        Alignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.MiddleLeft
                    }
                },
                ColumnSortMode = DevComponents.DotNetBar.SuperGrid.ColumnSortMode.None,
                HeaderStyles =
                {
                    Default =
                    {
                        TextColor = System.Drawing.Color.Black,
                        Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))),
                        Alignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.MiddleCenter,
                        Background = new DevComponents.DotNetBar.SuperGrid.Style.Background {
                            BackColorBlend = new DevComponents.DotNetBar.SuperGrid.Style.BackColorBlend { Colors = new System.Drawing.Color[] {
                            System.Drawing.SystemColors.Control} }
                        }
                    }
                },
                InfoImageAlignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.BottomLeft,
                SortIndicator = DevComponents.DotNetBar.SuperGrid.SortIndicator.None,
                Width = 80
            });
            this.dgvConfigureParameterAnalogCartridges.PrimaryGrid.Columns.Add(new DevComponents.DotNetBar.SuperGrid.GridColumn {
                HeaderText = "Filter (ms)",
                Name = "Filter",
                AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.None,
                CellStyles =
                {
                    Default =
                    {
                        Alignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.MiddleRight,
                        Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)))
                    }
                },
                ColumnSortMode = DevComponents.DotNetBar.SuperGrid.ColumnSortMode.None,
                EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl),
                HeaderStyles =
                {
                    Default =
                    {
                        TextColor = System.Drawing.Color.Black,
                        Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))),
                        Alignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.MiddleCenter,
                        Background = new DevComponents.DotNetBar.SuperGrid.Style.Background {
                            BackColorBlend = new DevComponents.DotNetBar.SuperGrid.Style.BackColorBlend { Colors = new System.Drawing.Color[] {
                            System.Drawing.SystemColors.Control} }
                        }
                    }
                },
                ResizeMode = DevComponents.DotNetBar.SuperGrid.ColumnResizeMode.None
            });
            this.dgvConfigureParameterAnalogCartridges.PrimaryGrid.Columns.Add(new DevComponents.DotNetBar.SuperGrid.GridColumn {
                HeaderText = "Sampling Time",
                Name = "SamplingTime",
                AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.None,
                CellStyles =
                {
                    Default =
                    {
                        Alignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.MiddleLeft,
                        Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)))
                    }
                },
                ColumnSortMode = DevComponents.DotNetBar.SuperGrid.ColumnSortMode.None,
                EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridComboBoxExEditControl),
                HeaderStyles =
                {
                    Default =
                    {
                        TextColor = System.Drawing.Color.Black,
                        Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))),
                        Alignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.MiddleCenter,
                        Background = new DevComponents.DotNetBar.SuperGrid.Style.Background {
                            BackColorBlend = new DevComponents.DotNetBar.SuperGrid.Style.BackColorBlend { Colors = new System.Drawing.Color[] {
                            System.Drawing.SystemColors.Control} }
                        }
                    }
                },
                InfoImageAlignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.MiddleLeft,
                ResizeMode = DevComponents.DotNetBar.SuperGrid.ColumnResizeMode.None
            });
            this.dgvConfigureParameterAnalogCartridges.PrimaryGrid.Columns.Add(new DevComponents.DotNetBar.SuperGrid.GridColumn {
                HeaderText = "Signal Type",
                Name = "SignalType",
                AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.None,
                CellStyles =
                {
                    Default =
                    {
                        Alignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.MiddleLeft,
                        Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)))
                    }
                },
                ColumnSortMode = DevComponents.DotNetBar.SuperGrid.ColumnSortMode.None,
                EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridComboBoxExEditControl),
                HeaderStyles =
                {
                    Default =
                    {
                        TextColor = System.Drawing.Color.Black,
                        Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))),
                        Alignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.MiddleCenter,
                        Background = new DevComponents.DotNetBar.SuperGrid.Style.Background {
                            BackColorBlend = new DevComponents.DotNetBar.SuperGrid.Style.BackColorBlend { Colors = new System.Drawing.Color[] {
                            System.Drawing.SystemColors.Control} }
                        }
                    }
                },
                InfoImageAlignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.MiddleLeft,
                ResizeMode = DevComponents.DotNetBar.SuperGrid.ColumnResizeMode.None,
                Width = 150
            });
            this.dgvConfigureParameterAnalogCartridges.PrimaryGrid.Columns.Add(new DevComponents.DotNetBar.SuperGrid.GridColumn {
                HeaderText = "Data Type",
                Name = "DataType",
                AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.None,
                CellStyles =
                {
                    Default =
                    {
                        Alignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.MiddleLeft,
                        Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)))
                    }
                },
                ColumnSortMode = DevComponents.DotNetBar.SuperGrid.ColumnSortMode.None,
                EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridComboBoxExEditControl),
                HeaderStyles =
                {
                    Default =
                    {
                        TextColor = System.Drawing.Color.Black,
                        Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))),
                        Alignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.MiddleCenter,
                        Background = new DevComponents.DotNetBar.SuperGrid.Style.Background {
                            BackColorBlend = new DevComponents.DotNetBar.SuperGrid.Style.BackColorBlend { Colors = new System.Drawing.Color[] {
                            System.Drawing.SystemColors.Control} }
                        }
                    }
                },
                InfoImageAlignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.MiddleLeft,
                ResizeMode = DevComponents.DotNetBar.SuperGrid.ColumnResizeMode.None,
                Width = 150
            });
            this.dgvConfigureParameterAnalogCartridges.PrimaryGrid.Columns.Add(new DevComponents.DotNetBar.SuperGrid.GridColumn {
                HeaderText = "R0",
                Name = "R0",
                AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.None,
                CellStyles =
                {
                    Default =
                    {
                        Alignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.MiddleRight
                    }
                },
                ColumnSortMode = DevComponents.DotNetBar.SuperGrid.ColumnSortMode.None,
                EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl),
                HeaderStyles =
                {
                    Default =
                    {
                        TextColor = System.Drawing.Color.Black,
                        Font = new System.Drawing.Font("Tahoma", 8.25F),
                        Alignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.MiddleCenter,
                        Background = new DevComponents.DotNetBar.SuperGrid.Style.Background {
                            BackColorBlend = new DevComponents.DotNetBar.SuperGrid.Style.BackColorBlend { Colors = new System.Drawing.Color[] {
                            System.Drawing.SystemColors.Control} }
                        }
                    }
                },
                Width = 50
            });
            this.dgvConfigureParameterAnalogCartridges.PrimaryGrid.Columns.Add(new DevComponents.DotNetBar.SuperGrid.GridColumn {
                HeaderText = "T0",
                Name = "T0",
                CellStyles =
                {
                    Default =
                    {
                        Alignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.MiddleRight
                    }
                },
                ColumnSortMode = DevComponents.DotNetBar.SuperGrid.ColumnSortMode.None,
                EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl),
                HeaderStyles =
                {
                    Default =
                    {
                        TextColor = System.Drawing.Color.Black,
                        Font = new System.Drawing.Font("Tahoma", 8.25F),
                        Background = new DevComponents.DotNetBar.SuperGrid.Style.Background {
                            BackColorBlend = new DevComponents.DotNetBar.SuperGrid.Style.BackColorBlend { Colors = new System.Drawing.Color[] {
                            System.Drawing.SystemColors.Control} }
                        }
                    }
                },
                Width = 50
            });
            this.dgvConfigureParameterAnalogCartridges.PrimaryGrid.Columns.Add(new DevComponents.DotNetBar.SuperGrid.GridColumn {
                HeaderText = "B",
                Name = "B",
                AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.None,
                CellStyles =
                {
                    Default =
                    {
                        Alignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.MiddleRight
                    }
                },
                ColumnSortMode = DevComponents.DotNetBar.SuperGrid.ColumnSortMode.None,
                EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl),
                HeaderStyles =
                {
                    Default =
                    {
                        TextColor = System.Drawing.Color.Black,
                        Font = new System.Drawing.Font("Tahoma", 8.25F),
                        Background = new DevComponents.DotNetBar.SuperGrid.Style.Background {
                            BackColorBlend = new DevComponents.DotNetBar.SuperGrid.Style.BackColorBlend { Colors = new System.Drawing.Color[] {
                            System.Drawing.SystemColors.Control} }
                        }
                    }
                },
                RenderType = typeof(DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl),
                Width = 50
            });
            this.dgvConfigureParameterAnalogCartridges.PrimaryGrid.Columns.Add(new DevComponents.DotNetBar.SuperGrid.GridColumn {
                HeaderText = "Min.",
                Name = "Min",
                AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.None,
                CellStyles =
                {
                    Default =
                    {
                        Alignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.MiddleRight
                    }
                },
                ColumnSortMode = DevComponents.DotNetBar.SuperGrid.ColumnSortMode.None,
                EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridNumericUpDownEditControl),
                HeaderStyles =
                {
                    Default =
                    {
                        TextColor = System.Drawing.Color.Black,
                        Font = new System.Drawing.Font("Tahoma", 8.25F),
                        Background = new DevComponents.DotNetBar.SuperGrid.Style.Background {
                            BackColorBlend = new DevComponents.DotNetBar.SuperGrid.Style.BackColorBlend { Colors = new System.Drawing.Color[] {
                            System.Drawing.SystemColors.Control} }
                        }
                    }
                },
                RenderType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl)
            });
            this.dgvConfigureParameterAnalogCartridges.PrimaryGrid.Columns.Add(new DevComponents.DotNetBar.SuperGrid.GridColumn {
                HeaderText = "Max.",
                Name = "Max",
                AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.None,
                CellStyles =
                {
                    Default =
                    {
                        Alignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.MiddleRight
                    }
                },
                ColumnSortMode = DevComponents.DotNetBar.SuperGrid.ColumnSortMode.None,
                EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridNumericUpDownEditControl),
                HeaderStyles =
                {
                    Default =
                    {
                        TextColor = System.Drawing.Color.Black,
                        Font = new System.Drawing.Font("Tahoma", 8.25F),
                        Background = new DevComponents.DotNetBar.SuperGrid.Style.Background {
                            BackColorBlend = new DevComponents.DotNetBar.SuperGrid.Style.BackColorBlend { Colors = new System.Drawing.Color[] {
                            System.Drawing.SystemColors.Control} }
                        }
                    }
                },
                RenderType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl)
            });
            this.dgvConfigureParameterAnalogCartridges.PrimaryGrid.Columns.Add(new DevComponents.DotNetBar.SuperGrid.GridColumn {
                HeaderText = "Data",
                Name = "Data",
                ReadOnly = true,
                DataPropertyName = "Data",
                AllowSelection = false,
                AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.None,
                CellStyles =
                {
                    Default =
                    {
                        Background = new DevComponents.DotNetBar.SuperGrid.Style.Background(System.Drawing.SystemColors.Control, System.Drawing.SystemColors.Control)
                    }
                },
                ColumnSortMode = DevComponents.DotNetBar.SuperGrid.ColumnSortMode.None,
                HeaderStyles =
                {
                    Default =
                    {
                        TextColor = System.Drawing.Color.Black,
                        Font = new System.Drawing.Font("Tahoma", 8.25F),
                        Background = new DevComponents.DotNetBar.SuperGrid.Style.Background {
                            BackColorBlend = new DevComponents.DotNetBar.SuperGrid.Style.BackColorBlend { Colors = new System.Drawing.Color[] {
                            System.Drawing.SystemColors.Control} }
                        }
                    }
                },
                InfoImageAlignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.MiddleLeft
            });
            this.dgvConfigureParameterAnalogCartridges.PrimaryGrid.Columns.Add(new DevComponents.DotNetBar.SuperGrid.GridColumn {
                HeaderText = "Status",
                Name = "Status",
                AllowSelection = false,
                ReadOnly = true,
                AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.None,
                CellStyles =
                {
                    Default =
                    {
                        Background = new DevComponents.DotNetBar.SuperGrid.Style.Background(System.Drawing.SystemColors.Control, System.Drawing.SystemColors.Control)
                    }
                },
                ColumnSortMode = DevComponents.DotNetBar.SuperGrid.ColumnSortMode.None,
                HeaderStyles =
                {
                    Default =
                    {
                        TextColor = System.Drawing.Color.Black,
                        Font = new System.Drawing.Font("Tahoma", 8.25F),
                        Background = new DevComponents.DotNetBar.SuperGrid.Style.Background {
                            BackColorBlend = new DevComponents.DotNetBar.SuperGrid.Style.BackColorBlend { Colors = new System.Drawing.Color[] {
                            System.Drawing.SystemColors.Control} }
                        }
                    }
                }
            });
            this.dgvConfigureParameterAnalogCartridges.PrimaryGrid.DefaultRowHeight = 24;
            this.dgvConfigureParameterAnalogCartridges.PrimaryGrid.MouseEditMode = DevComponents.DotNetBar.SuperGrid.MouseEditMode.SingleClick;
            this.dgvConfigureParameterAnalogCartridges.PrimaryGrid.MultiSelect = false;
            this.dgvConfigureParameterAnalogCartridges.PrimaryGrid.Rows.Add(new DevComponents.DotNetBar.SuperGrid.GridRow {
                Cells = {new DevComponents.DotNetBar.SuperGrid.GridCell(), new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl),
                        Value = 0,
                        CellStyles =
                        {
                            Default =
                            {
                                Alignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.MiddleRight
                            }
                        },
                        RenderType = typeof(DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl)
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridComboBoxExEditControl),
                        Value = ""
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridComboBoxExEditControl)
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridComboBoxExEditControl),
                        Value = "Binary data"
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl),
                        Value = 0,
                        RenderType = typeof(DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl)
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl),
                        Value = 0,
                        RenderType = typeof(DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl)
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridNumericUpDownEditControl),
                        Value = 0,
                        RenderType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl)
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridNumericUpDownEditControl),
                        Value = 0,
                        RenderType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl)
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridNumericUpDownEditControl),
                        Value = 0,
                        RenderType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl)
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell(), new DevComponents.DotNetBar.SuperGrid.GridCell()}
            });
            this.dgvConfigureParameterAnalogCartridges.PrimaryGrid.Rows.Add(new DevComponents.DotNetBar.SuperGrid.GridRow {
                Cells = {new DevComponents.DotNetBar.SuperGrid.GridCell(), new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl),
                        Value = 0
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridComboBoxExEditControl),
                        Value = ""
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridComboBoxExEditControl)
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridComboBoxExEditControl),
                        Value = "Binary data"
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl),
                        Value = 0
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl),
                        Value = 0
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl),
                        Value = 0
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridNumericUpDownEditControl),
                        Value = 0,
                        RenderType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl)
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridNumericUpDownEditControl),
                        Value = 0,
                        RenderType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl)
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell(), new DevComponents.DotNetBar.SuperGrid.GridCell()}
            });
            this.dgvConfigureParameterAnalogCartridges.PrimaryGrid.Rows.Add(new DevComponents.DotNetBar.SuperGrid.GridRow {
                Cells = {new DevComponents.DotNetBar.SuperGrid.GridCell(), new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl),
                        Value = 0
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridComboBoxExEditControl),
                        Value = ""
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridComboBoxExEditControl),
                        Value = ""
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridComboBoxExEditControl),
                        Value = "Binary data"
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl),
                        Value = 0
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl),
                        Value = 0
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl),
                        Value = 0
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridNumericUpDownEditControl),
                        Value = 0,
                        RenderType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl)
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridNumericUpDownEditControl),
                        Value = 0,
                        RenderType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl)
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell(), new DevComponents.DotNetBar.SuperGrid.GridCell()}
            });
            this.dgvConfigureParameterAnalogCartridges.PrimaryGrid.Rows.Add(new DevComponents.DotNetBar.SuperGrid.GridRow {
                Cells = {new DevComponents.DotNetBar.SuperGrid.GridCell(), new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl),
                        Value = 0
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridComboBoxExEditControl),
                        Value = ""
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridComboBoxExEditControl),
                        Value = ""
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridComboBoxExEditControl),
                        Value = "Binary data"
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl),
                        Value = 0
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl),
                        Value = 0
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl),
                        Value = 0
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridNumericUpDownEditControl),
                        Value = 0,
                        RenderType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl)
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridNumericUpDownEditControl),
                        Value = 0,
                        RenderType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl)
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell(), new DevComponents.DotNetBar.SuperGrid.GridCell()}
            });
            this.dgvConfigureParameterAnalogCartridges.PrimaryGrid.Rows.Add(new DevComponents.DotNetBar.SuperGrid.GridRow {
                Cells = {new DevComponents.DotNetBar.SuperGrid.GridCell(), new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl),
                        Value = 0
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridComboBoxExEditControl),
                        Value = ""
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridComboBoxExEditControl),
                        Value = ""
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridComboBoxExEditControl),
                        Value = "Binary data"
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl)
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl)
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl)
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridNumericUpDownEditControl),
                        RenderType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl)
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridNumericUpDownEditControl),
                        RenderType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl)
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell(), new DevComponents.DotNetBar.SuperGrid.GridCell()}
            });
            this.dgvConfigureParameterAnalogCartridges.PrimaryGrid.Rows.Add(new DevComponents.DotNetBar.SuperGrid.GridRow {
                Cells = {new DevComponents.DotNetBar.SuperGrid.GridCell(), new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl),
                        Value = 0
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridComboBoxExEditControl),
                        Value = ""
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridComboBoxExEditControl),
                        Value = ""
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridComboBoxExEditControl),
                        Value = "Binary data"
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl)
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl)
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl)
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridNumericUpDownEditControl),
                        RenderType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl)
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridNumericUpDownEditControl),
                        RenderType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl)
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell(), new DevComponents.DotNetBar.SuperGrid.GridCell()}
            });
            this.dgvConfigureParameterAnalogCartridges.PrimaryGrid.Rows.Add(new DevComponents.DotNetBar.SuperGrid.GridRow {
                Cells = {new DevComponents.DotNetBar.SuperGrid.GridCell(), new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl),
                        Value = 0
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridComboBoxExEditControl)
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridComboBoxExEditControl)
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridComboBoxExEditControl),
                        Value = "Binary data"
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl)
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl)
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl)
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridNumericUpDownEditControl),
                        RenderType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl)
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridNumericUpDownEditControl),
                        RenderType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl)
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell(), new DevComponents.DotNetBar.SuperGrid.GridCell()}
            });
            this.dgvConfigureParameterAnalogCartridges.PrimaryGrid.Rows.Add(new DevComponents.DotNetBar.SuperGrid.GridRow {
                Cells = {new DevComponents.DotNetBar.SuperGrid.GridCell(), new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl),
                        Value = 0
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridComboBoxExEditControl)
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridComboBoxExEditControl)
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridComboBoxExEditControl),
                        Value = "Binary data"
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl)
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl)
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl)
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridNumericUpDownEditControl),
                        RenderType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl)
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell {
                        EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridNumericUpDownEditControl),
                        RenderType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl)
                    }, new DevComponents.DotNetBar.SuperGrid.GridCell(), new DevComponents.DotNetBar.SuperGrid.GridCell()}
            });
            this.dgvConfigureParameterAnalogCartridges.PrimaryGrid.ShowRowHeaders = false;
            this.dgvConfigureParameterAnalogCartridges.PrimaryGrid.Title.RowHeaderVisibility = DevComponents.DotNetBar.SuperGrid.RowHeaderVisibility.Never;
            this.dgvConfigureParameterAnalogCartridges.Size = new System.Drawing.Size(1100, 210);
            this.dgvConfigureParameterAnalogCartridges.TabIndex = 2;
            this.dgvConfigureParameterAnalogCartridges.CancelEdit += new System.EventHandler<DevComponents.DotNetBar.SuperGrid.GridEditEventArgs>(this.dgvConfigureParameterAnalogCartridges_CancelEdit);
            this.dgvConfigureParameterAnalogCartridges.EditorValueChanged += new System.EventHandler<DevComponents.DotNetBar.SuperGrid.GridEditEventArgs>(this.dgvConfigureParameterAnalogCartridges_CellValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 12);
            this.label1.TabIndex = 19;
            // "DR Allocation:";
            this.label1.Text = "DR Allocation:";
            this.label1.Tag = "TXT=FC6A_DR_ALLOCATION_0;";
            // 
            // lblRelayForWriteParameter
            // 
            this.lblRelayForWriteParameter.AutoSize = true;
            this.lblRelayForWriteParameter.Location = new System.Drawing.Point(12, 280);
            this.lblRelayForWriteParameter.Name = "lblRelayForWriteParameter";
            this.lblRelayForWriteParameter.Size = new System.Drawing.Size(153, 12);
            this.lblRelayForWriteParameter.TabIndex = 20;
            // "Relay for writing parameters:";
            this.lblRelayForWriteParameter.Text = "Relay for writing parameters:";
            this.lblRelayForWriteParameter.Tag = "TXT=ANALOG_PARAM_CONFIG_RELAY_FOR_WRITING_0;";
            // 
            // lblWriteParamInAnalogModuleToDR
            // 
            this.lblWriteParamInAnalogModuleToDR.AutoSize = true;
            this.lblWriteParamInAnalogModuleToDR.Location = new System.Drawing.Point(12, 305);
            this.lblWriteParamInAnalogModuleToDR.Name = "lblWriteParamInAnalogModuleToDR";
            this.lblWriteParamInAnalogModuleToDR.Size = new System.Drawing.Size(293, 12);
            this.lblWriteParamInAnalogModuleToDR.TabIndex = 21;
            // "Write parameters in the analog module to data registers:";
            this.lblWriteParamInAnalogModuleToDR.Text = "Write parameters in the analog module to data registers:";
            this.lblWriteParamInAnalogModuleToDR.Tag = "TXT=ANALOG_PARAM_CONFIG_WRITE_PARAM_TO_DR_0;";
            // 
            // lblStoreInitialParamInDR
            // 
            this.lblStoreInitialParamInDR.AutoSize = true;
            this.lblStoreInitialParamInDR.Location = new System.Drawing.Point(12, 330);
            this.lblStoreInitialParamInDR.Name = "lblStoreInitialParamInDR";
            this.lblStoreInitialParamInDR.Size = new System.Drawing.Size(215, 12);
            this.lblStoreInitialParamInDR.TabIndex = 22;
            // "Store initial parameters in data registers:";
            this.lblStoreInitialParamInDR.Text = "Store initial parameters in data registers:";
            this.lblStoreInitialParamInDR.Tag = "TXT=ANALOG_PARAM_CONFIG_WRITE_INITIAL_PARAM_TO_DR_0;";
            // 
            // lblWriteParamInDRToAnalogModule
            // 
            this.lblWriteParamInDRToAnalogModule.AutoSize = true;
            this.lblWriteParamInDRToAnalogModule.Location = new System.Drawing.Point(12, 355);
            this.lblWriteParamInDRToAnalogModule.Name = "lblWriteParamInDRToAnalogModule";
            this.lblWriteParamInDRToAnalogModule.Size = new System.Drawing.Size(293, 12);
            this.lblWriteParamInDRToAnalogModule.TabIndex = 23;
            // "Write parameters in data registers to the analog module:";
            this.lblWriteParamInDRToAnalogModule.Text = "Write parameters in data registers to the analog module:";
            this.lblWriteParamInDRToAnalogModule.Tag = "TXT=ANALOG_PARAM_CONFIG_WRITE_PARAM_TO_ANALOG_MODULE_0;";
            // 
            // btnTagNameEditorData
            // 
            this.btnTagNameEditorData.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTagNameEditorData.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnTagNameEditorData.Location = new System.Drawing.Point(417, 276);
            this.btnTagNameEditorData.Name = "btnTagNameEditorData";
            this.btnTagNameEditorData.Size = new System.Drawing.Size(18, 16);
            this.btnTagNameEditorData.TabIndex = 160;
            this.btnTagNameEditorData.Tag = "2";
            this.btnTagNameEditorData.Text = "...";
            this.btnTagNameEditorData.TabStop = false;
            this.btnTagNameEditorData.Click += new System.EventHandler(this.btnTagNameEditor_Click);
            //
            // txtRelayForWriteParameter
            // 
            this.txtRelayForWriteParameter.Border.Class = "TextBoxBorder";
            this.txtRelayForWriteParameter.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtRelayForWriteParameter.AcceptsReturn = true;
            this.txtRelayForWriteParameter.IsItemSelectedEnter = false;
            this.txtRelayForWriteParameter.IsExistAutoCompListData = false;
            this.txtRelayForWriteParameter.Location = new System.Drawing.Point(320, 275);
            this.txtRelayForWriteParameter.MaxLength = 20;
            this.txtRelayForWriteParameter.Name = "txtRelayForWriteParameter";
            this.txtRelayForWriteParameter.Size = new System.Drawing.Size(117, 19);
            this.txtRelayForWriteParameter.TabIndex = 3;
            this.txtRelayForWriteParameter.Tag = "1";
            this.txtRelayForWriteParameter.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtRelayForWriteParameter.GotFocus += new System.EventHandler(this.textBox_GotFocus);
            this.txtRelayForWriteParameter.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtTagName_KeyDown);
            this.txtRelayForWriteParameter.Leave += new System.EventHandler(this.txtRelayForWriteParameter_TextChanged);
            // 
            // lblIROfWriteParamInAnalogModuleToDR
            // 
            this.lblIROfWriteParamInAnalogModuleToDR.AutoSize = true;
            this.lblIROfWriteParamInAnalogModuleToDR.Location = new System.Drawing.Point(318, 305);
            this.lblIROfWriteParamInAnalogModuleToDR.Name = "lblIROfWriteParamInAnalogModuleToDR";
            this.lblIROfWriteParamInAnalogModuleToDR.Size = new System.Drawing.Size(38, 12);
            this.lblIROfWriteParamInAnalogModuleToDR.TabIndex = 161;
            this.lblIROfWriteParamInAnalogModuleToDR.Tag = "";
            // "M0000";
            this.lblIROfWriteParamInAnalogModuleToDR.Text = "M0000";
            // 
            // lblIRStoreInitialParamInDR
            // 
            this.lblIRStoreInitialParamInDR.AutoSize = true;
            this.lblIRStoreInitialParamInDR.Location = new System.Drawing.Point(318, 330);
            this.lblIRStoreInitialParamInDR.Name = "lblIRStoreInitialParamInDR";
            this.lblIRStoreInitialParamInDR.Size = new System.Drawing.Size(38, 12);
            this.lblIRStoreInitialParamInDR.TabIndex = 162;
            this.lblIRStoreInitialParamInDR.Tag = "";
            // "M0001";
            this.lblIRStoreInitialParamInDR.Text = "M0001";
            // 
            // lblIRWriteParamInDRToAnalogModule
            // 
            this.lblIRWriteParamInDRToAnalogModule.AutoSize = true;
            this.lblIRWriteParamInDRToAnalogModule.Location = new System.Drawing.Point(318, 355);
            this.lblIRWriteParamInDRToAnalogModule.Name = "lblIRWriteParamInDRToAnalogModule";
            this.lblIRWriteParamInDRToAnalogModule.Size = new System.Drawing.Size(38, 12);
            this.lblIRWriteParamInDRToAnalogModule.TabIndex = 163;
            this.lblIRWriteParamInDRToAnalogModule.Tag = "";
            // "M0002";
            this.lblIRWriteParamInDRToAnalogModule.Text = "M0002";
            // 
            // btnDeviceAllocation
            //
            this.btnDeviceAllocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeviceAllocation.Location = new System.Drawing.Point(852, 390);
            this.btnDeviceAllocation.Name = "btnDeviceAllocation";
            this.btnDeviceAllocation.Size = new System.Drawing.Size(106, 21);
            this.btnDeviceAllocation.TabIndex = 4;
            this.btnDeviceAllocation.Tag = "TXT=PID_DEVICE_ALLOCATION_1;";
            // "Device Allocation";
            this.btnDeviceAllocation.Text = "Device Allocation";
            this.btnDeviceAllocation.UseVisualStyleBackColor = true;
            this.btnDeviceAllocation.Click += new System.EventHandler(this.btnDeviceAllocation_Click);
            // 
            // btnTagNameEditorDR
            // 
            this.btnTagNameEditorDR.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTagNameEditorDR.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnTagNameEditorDR.Location = new System.Drawing.Point(256, 33);
            this.btnTagNameEditorDR.Name = "btnTagNameEditorDR";
            this.btnTagNameEditorDR.Size = new System.Drawing.Size(18, 16);
            this.btnTagNameEditorDR.TabIndex = 167;
            this.btnTagNameEditorDR.Tag = "1";
            this.btnTagNameEditorDR.Text = "...";
            this.btnTagNameEditorDR.TabStop = false;
            this.btnTagNameEditorDR.Click += new System.EventHandler(this.btnTagNameEditor_Click);
            //
            // txtDRAllocation
            // 
            this.txtDRAllocation.Border.Class = "TextBoxBorder";
            this.txtDRAllocation.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDRAllocation.AcceptsReturn = true;
            this.txtDRAllocation.IsItemSelectedEnter = false;
            this.txtDRAllocation.IsExistAutoCompListData = false;
            this.txtDRAllocation.Location = new System.Drawing.Point(160, 31);
            this.txtDRAllocation.MaxLength = 20;
            this.txtDRAllocation.Name = "txtDRAllocation";
            this.txtDRAllocation.Size = new System.Drawing.Size(117, 19);
            this.txtDRAllocation.TabIndex = 0;
            this.txtDRAllocation.Tag = "1";
            this.txtDRAllocation.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtDRAllocation.GotFocus += new System.EventHandler(this.textBox_GotFocus);
            this.txtDRAllocation.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtTagName_KeyDown);
            this.txtDRAllocation.Leave += new System.EventHandler(this.txtTagName_TextChanged);
            // 
            // lblRangeOfDRAllocation
            // 
            this.lblRangeOfDRAllocation.AutoSize = true;
            this.lblRangeOfDRAllocation.Location = new System.Drawing.Point(283, 35);
            this.lblRangeOfDRAllocation.Name = "lblRangeOfDRAllocation";
            this.lblRangeOfDRAllocation.Size = new System.Drawing.Size(75, 12);
            this.lblRangeOfDRAllocation.TabIndex = 168;
            this.lblRangeOfDRAllocation.Tag = "";
            // "D0000-D0003";
            this.lblRangeOfDRAllocation.Text = "D0000-D0003";
            // 
            // chkInvertWithQuery
            // 
            this.chkInvertWithQuery.AutoSize = true;
            this.chkInvertWithQuery.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkInvertWithQuery.Location = new System.Drawing.Point(482, 33);
            this.chkInvertWithQuery.Name = "chkInvertWithQuery";
            this.chkInvertWithQuery.Size = new System.Drawing.Size(276, 16);
            this.chkInvertWithQuery.TabIndex = 1;
            // "Use data register for setting parameters {0} - {1}";
            this.chkInvertWithQuery.Text = "Use data register for setting parameters {0} - {1}";
            this.chkInvertWithQuery.CheckedChanged += new System.EventHandler(this.chkInvertWithQuery_CheckedChanged);
            // chkFC4ACompatibleMode
            this.chkFC4ACompatibleMode.AutoSize = true;
            this.chkFC4ACompatibleMode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkFC4ACompatibleMode.Location = new System.Drawing.Point(482, 12);
            this.chkFC4ACompatibleMode.Name = "chkFC4ACompatibleMode";
            this.chkFC4ACompatibleMode.Size = new System.Drawing.Size(148, 16);
            this.chkFC4ACompatibleMode.TabIndex = 169;
            // "FC4A Compatible Mode";
            this.chkFC4ACompatibleMode.Text = "FC4A Compatible Mode";
            this.chkFC4ACompatibleMode.Tag = "TXT=ANALOG_PARAM_CONFIG_FC4A_COMPATIBLE_MODE_0;";
            this.chkFC4ACompatibleMode.CheckedChanged += new System.EventHandler(this.chkFC4ACompatibleMode_CheckedChanged);
            // cmbFC4ACompatibleMode
            this.cmbFC4ACompatibleMode.DisplayMember = "Text";
            this.cmbFC4ACompatibleMode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbFC4ACompatibleMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFC4ACompatibleMode.FormattingEnabled = true;
            this.cmbFC4ACompatibleMode.ItemHeight = 15;
            this.cmbFC4ACompatibleMode.Location = new System.Drawing.Point(636, 9);
            this.cmbFC4ACompatibleMode.Name = "cmbFC4ACompatibleMode";
            this.cmbFC4ACompatibleMode.Size = new System.Drawing.Size(150, 21);
            this.cmbFC4ACompatibleMode.TabIndex = 170;
            this.cmbFC4ACompatibleMode.SelectedIndexChanged += new System.EventHandler(this.cmbFC4ACompatibleMode_SelectedIndexChanged);
            // 
            // FC6AAnalogModuleConfigurationDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(1127, 420);
            this.Controls.Add(this.cmbFC4ACompatibleMode);
            this.Controls.Add(this.chkFC4ACompatibleMode);
            this.Controls.Add(this.chkInvertWithQuery);
            this.Controls.Add(this.lblRangeOfDRAllocation);
            this.Controls.Add(this.btnTagNameEditorDR);
            this.Controls.Add(this.txtDRAllocation);
            this.Controls.Add(this.btnDeviceAllocation);
            this.Controls.Add(this.lblIRWriteParamInDRToAnalogModule);
            this.Controls.Add(this.lblIRStoreInitialParamInDR);
            this.Controls.Add(this.lblIROfWriteParamInAnalogModuleToDR);
            this.Controls.Add(this.btnTagNameEditorData);
            this.Controls.Add(this.txtRelayForWriteParameter);
            this.Controls.Add(this.lblWriteParamInDRToAnalogModule);
            this.Controls.Add(this.lblStoreInitialParamInDR);
            this.Controls.Add(this.lblWriteParamInAnalogModuleToDR);
            this.Controls.Add(this.lblRelayForWriteParameter);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dgvConfigureParameterAnalogCartridges);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblAnalogCartridgeType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Text = "Analog Parameters Configuration (Port {0})";
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FC6AAnalogModuleConfigurationDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FC6AAnalogParametersConfigurationDialog_HelpButtonClicked);
            this.Load += new System.EventHandler(this.FC6AAnalogModuleConfigurationDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region Windows Form Designer generated fields

        private System.Windows.Forms.Label lblAnalogCartridgeType;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl dgvConfigureParameterAnalogCartridges;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblRelayForWriteParameter;
        private System.Windows.Forms.Label lblWriteParamInAnalogModuleToDR;
        private System.Windows.Forms.Label lblStoreInitialParamInDR;
        private System.Windows.Forms.Label lblWriteParamInDRToAnalogModule;
        private DevComponents.DotNetBar.ButtonX btnTagNameEditorData;
        private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtRelayForWriteParameter;
        private System.Windows.Forms.Label lblIROfWriteParamInAnalogModuleToDR;
        private System.Windows.Forms.Label lblIRStoreInitialParamInDR;
        private System.Windows.Forms.Label lblIRWriteParamInDRToAnalogModule;
        private System.Windows.Forms.Button btnDeviceAllocation;
        private DevComponents.DotNetBar.ButtonX btnTagNameEditorDR;
        private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtDRAllocation;
        private System.Windows.Forms.Label lblRangeOfDRAllocation;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkInvertWithQuery;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkFC4ACompatibleMode;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbFC4ACompatibleMode;

        #endregion
    }
}
