/*
 * Edits the ON and OFF weekdays and times of one weekly timer entry, and writes every change into
 * all entries of a shared list that have the same ParameterName. The controls are built on Load:
 * seven ON and seven OFF day check boxes are added, and then either a new entry is appended (first
 * constructor) or a supplied entry is shown (second constructor). After each check box or spinner
 * change, SortAndAddWeekParameterData removes duplicates and sorts the list by PropertyIndex. When
 * the list is not empty, it also enables the time panels and hands the list back through
 * WeekParameterListData, which raises PropertyChanging. ParameterName, PropertyIndex and the list
 * are read on Load, so they must be assigned before the control is shown.
 */
using CommonClasses.DataClasses;
using CommonInterfaces;
using DialogManager;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;
namespace DialogManager.WeekTimer;

/// <summary>
/// Edits the ON and OFF weekdays and times of one weekly entry in a shared list, and reports each
/// replacement of that list through PropertyChanging.
/// </summary>
public class WeekParameterControl : UserControl, INotifyPropertyChanging
{
	/// <summary>
	/// The entry this control shows. It stays null after the first constructor until Load creates
	/// and appends a new entry.
	/// </summary>
	private WeeklyParameter wkParameterData;

	private IRungElementConfiguration weekConfig;

	/// <summary>
	/// Supplies the localized texts for the group boxes and the day check boxes, looked up by key
	/// through GetMLString.
	/// </summary>
	private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

	/// <summary>
	/// Starts as an empty list, so a control made with the second constructor can load before the
	/// owner assigns a list. In that case no entry receives edits and the time panels stay
	/// disabled.
	/// </summary>
	private List<WeeklyParameter> weekParameterListData = new List<WeeklyParameter>();

	private IContainer components;

	private WindLDR.UserControls.NumericUpDown ONTimehhnumericUpDown;

	private GroupBox OnSettingGrpBox;

	private GroupBox ONTimegroupBox;

	private FlowLayoutPanel ONTimeFlowLayoutPanel;

	private Label label1;

	private WindLDR.UserControls.NumericUpDown ONTimesmmnumericUpDown;

	private GroupBox DayOfWeekgroupBox1;

	private FlowLayoutPanel OnSettingDayofWeekPanel;

	private FlowLayoutPanel OFFTimeFlowLayoutPanel;

	private WindLDR.UserControls.NumericUpDown OFFTimehhnumericUpDown;

	private Label label2;

	private WindLDR.UserControls.NumericUpDown OFFTimemmnumericUpDown;

	private FlowLayoutPanel OffSettingDayofWeekPanel;

	private GroupBox OffSettingGrpBox;

	private GroupBox OFFTimegroupBox;

	private GroupBox DayOfWeekgroupBox2;

	/// <summary>
	/// Entries are matched by this name when days or times change.
	/// </summary>
	public string ParameterName { get; set; }

	/// <summary>
	/// Selects the entry that decides whether the time panels are enabled.
	/// </summary>
	public int PropertyIndex { get; set; }

	/// <summary>
	/// The check box and spinner handlers read the list through this property, so a list assigned
	/// here is the one whose entries they update.
	/// </summary>
	public List<WeeklyParameter> WeekParameterListData
	{
		get
		{
			return weekParameterListData;
		}
		set
		{
			weekParameterListData = value;
			// Raised after the field is replaced, so handlers read the new list.
			OnPropertyChanging("WeekParameterListData");
		}
	}

	/// <summary>
	/// Enables or disables the whole OFF settings group.
	/// </summary>
	public bool IsPulseOutputChecked
	{
		get
		{
			return OffSettingGrpBox.Enabled;
		}
		set
		{
			OffSettingGrpBox.Enabled = value;
		}
	}

	/// <summary>
	/// Raised on every day or time edit that leaves the list non-empty, and on every assignment to
	/// WeekParameterListData.
	/// </summary>
	public event PropertyChangingEventHandler PropertyChanging;

	/// <summary>
	/// Used to add a new entry. The list field is set to the configuration's own WeekParameterList
	/// object, so the entry that Load appends lands in that list before SortAndAddWeekParameterData
	/// swaps the field for a copy. The style flags make the control repaint on resize and draw
	/// through a double buffer.
	/// </summary>
	public WeekParameterControl(bool IsOffSettingEnable, CommonClasses.DataClasses.Instructions.AdvancedInstructions.WeekProgrammer.WeeklyTimerConfiguration weeklyTimerConfiguration)
	{
		InitializeComponent();
		base.Load += Parameter_Load;
		weekConfig = weeklyTimerConfiguration;
		weekParameterListData = weeklyTimerConfiguration.WeekParameterList;
		OffSettingGrpBox.Enabled = IsOffSettingEnable;
		InitializationControls();
		SetStyle(ControlStyles.ResizeRedraw, value: true);
		SetStyle(ControlStyles.UserPaint, value: true);
		SetStyle(ControlStyles.AllPaintingInWmPaint, value: true);
		SetStyle(ControlStyles.OptimizedDoubleBuffer, value: true);
	}

	private void InitializationControls()
	{
		OnSettingGrpBox.Text = xmlResourceManager.GetMLString("ON_SETTINGS_0");
		OffSettingGrpBox.Text = xmlResourceManager.GetMLString("OFF_SETTINGS_0");
		ONTimegroupBox.Text = xmlResourceManager.GetMLString("ON_TIME_HHMM");
		OFFTimegroupBox.Text = xmlResourceManager.GetMLString("OFF_TIME_HHMM");
		DayOfWeekgroupBox1.Text = xmlResourceManager.GetMLString("DAY_OF_THE_WEEK_0");
		DayOfWeekgroupBox2.Text = xmlResourceManager.GetMLString("DAY_OF_THE_WEEK_0");
	}

	/// <summary>
	/// Used to show an existing entry. The configuration argument is not read here, and
	/// PropertyIndex is not taken from paraData. The time panels therefore follow the listed entry
	/// whose PropertyIndex matches the property's current value, which is 0 by default.
	/// </summary>
	public WeekParameterControl(WeeklyParameter paraData, CommonClasses.DataClasses.Instructions.AdvancedInstructions.WeekProgrammer.WeeklyTimerConfiguration weeklyTimerConfiguration, bool IsOffSettingEnable)
	{
		InitializeComponent();
		base.Load += Parameter_Load;
		wkParameterData = paraData;
		OffSettingGrpBox.Enabled = IsOffSettingEnable;
		InitializationControls();
	}

	/// <summary>
	/// Building the controls is deferred to Load, so values the owner assigns after construction
	/// are in place when the day boxes and the entry are set up.
	/// </summary>
	private void Parameter_Load(object sender, EventArgs e)
	{
		InitializeControls(wkParameterData);
	}

	/// <summary>
	/// Adds the fourteen day check boxes, then either loads paraData or creates a new entry. In the
	/// null branch the spinner handlers are detached while the spinners are reset to 0. Without
	/// that, each reset would overwrite the times of listed entries that already share
	/// ParameterName.
	/// </summary>
	private void InitializeControls(WeeklyParameter paraData)
	{
		if (paraData == null)
		{
			ONTimehhnumericUpDown.ValueChanged -= ONTimehhnumericUpDown_ValueChanged;
			ONTimesmmnumericUpDown.ValueChanged -= ONTimesmmnumericUpDown_ValueChanged;
			OFFTimehhnumericUpDown.ValueChanged -= OFFTimehhnumericUpDown_ValueChanged;
			OFFTimemmnumericUpDown.ValueChanged -= OFFTimemmnumericUpDown_ValueChanged;
			ONTimehhnumericUpDown.Value = 0;
			ONTimesmmnumericUpDown.Value = 0;
			OFFTimehhnumericUpDown.Value = 0;
			OFFTimemmnumericUpDown.Value = 0;
			ONTimehhnumericUpDown.ValueChanged += ONTimehhnumericUpDown_ValueChanged;
			ONTimesmmnumericUpDown.ValueChanged += ONTimesmmnumericUpDown_ValueChanged;
			OFFTimehhnumericUpDown.ValueChanged += OFFTimehhnumericUpDown_ValueChanged;
			OFFTimemmnumericUpDown.ValueChanged += OFFTimemmnumericUpDown_ValueChanged;
		}
		string weekdays_String = "DAY_OF_WEEK_0";
		// Index 0 to 6 maps to Sunday to Saturday, and the text key uses i + 1, so Sunday reads
		// "DAY_OF_WEEK_01". AccessibleName keeps the English day name, which is the value stored
		// in the day lists, while Text is localized.
		for (int i = 0; i < 7; i++)
		{
			DayOfWeek eDay = (DayOfWeek)i;
			CheckBox oNcontrol1 = new CheckBox
			{
				Name = $"chkON{eDay}",
				Width = 90,
				Text = xmlResourceManager.GetMLString(weekdays_String + (i + 1)),
				Tag = "ONSetting",
				AccessibleName = eDay.ToString()
			};
			// One handler serves all fourteen boxes and tells ON from OFF by the Tag string.
			oNcontrol1.CheckedChanged += chk_CheckedChanged;
			oNcontrol1.CheckAlign = ContentAlignment.MiddleLeft;
			oNcontrol1.Font = new System.Drawing.Font("Tahoma", 7.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			OnSettingDayofWeekPanel.Controls.Add(oNcontrol1);
			CheckBox offContro1 = new CheckBox
			{
				Name = $"chkOFF{eDay}",
				Width = 90,
				Text = xmlResourceManager.GetMLString(weekdays_String + (i + 1)),
				Tag = "OFFSetting",
				AccessibleName = eDay.ToString()
			};
			offContro1.CheckedChanged += chk_CheckedChanged;
			offContro1.CheckAlign = ContentAlignment.MiddleLeft;
			offContro1.Font = new System.Drawing.Font("Tahoma", 7.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			OffSettingDayofWeekPanel.Controls.Add(offContro1);
		}
		if (paraData != null)
		{
			// ParameterName is replaced by the entry's own name, so any value the owner set is
			// overwritten here.
			wkParameterData = paraData;
			ParameterName = paraData.ParameterName;
			// The list is deduplicated and sorted before LaodWeekParameterData ticks boxes,
			// because each tick runs chk_CheckedChanged against this list.
			SortAndAddWeekParameterData();
			LaodWeekParameterData(wkParameterData);
		}
		else
		{
			// The new entry copies ParameterName and PropertyIndex, so both must be set before
			// Load.
			wkParameterData = new WeeklyParameter
			{
				ParameterName = ParameterName,
				PropertyIndex = PropertyIndex
			};
			// With the first constructor this appends to the configuration's list object itself.
			// The field is replaced only afterwards.
			weekParameterListData.Add(wkParameterData);
			SortAndAddWeekParameterData();
		}
	}

	/// <summary>
	/// When the list is empty, only the deduplicated copy is kept. In that case the panels keep
	/// their current enabled state and no event is raised.
	/// </summary>
	private void SortAndAddWeekParameterData()
	{
		// From here on the field holds a new list rather than the configuration's
		// WeekParameterList, so the owner sees edits only by reading WeekParameterListData after
		// PropertyChanging fires.
		weekParameterListData = weekParameterListData.Distinct().ToList();
		// Entries are sorted by PropertyIndex in ascending order. OrderBy is stable, so entries
		// with equal indexes keep their relative order. For example, indexes 2, 0, 1 become 0, 1,
		// 2.
		List<WeeklyParameter> lstWkPara = weekParameterListData.OrderBy((WeeklyParameter x) => x.PropertyIndex).Distinct().ToList();
		if (lstWkPara.Count > 0)
		{
			// The time panels are enabled only if the entry whose PropertyIndex equals this
			// control's has at least one day ticked. Such an entry must be in the list, or
			// indexing [0] throws.
			ONTimeFlowLayoutPanel.Enabled = lstWkPara.Where((WeeklyParameter x) => x.PropertyIndex.Equals(PropertyIndex)).ToList()[0].OnSettingDay != null && lstWkPara.Where((WeeklyParameter x) => x.PropertyIndex.Equals(PropertyIndex)).ToList()[0].OnSettingDay.Count > 0;
			OFFTimeFlowLayoutPanel.Enabled = lstWkPara.Where((WeeklyParameter x) => x.PropertyIndex.Equals(PropertyIndex)).ToList()[0].OFFSettingDay != null && lstWkPara.Where((WeeklyParameter x) => x.PropertyIndex.Equals(PropertyIndex)).ToList()[0].OFFSettingDay.Count > 0;
			// This clears only the deduplicated copy made above. lstWkPara is a separate list
			// built by ToList, so it keeps every entry.
			weekParameterListData.Clear();
			// Assigning through the property rather than the field raises PropertyChanging with
			// the new list.
			WeekParameterListData = lstWkPara;
		}
	}

	/// <summary>
	/// Called only when an entry is supplied. Ticking boxes here fires the change handler, so each
	/// tick also raises PropertyChanging.
	/// </summary>
	private void LaodWeekParameterData(WeeklyParameter wkParameterData)
	{
		foreach (object item in OnSettingDayofWeekPanel.Controls)
		{
			CheckBox checkbox = item as CheckBox;
			// The day is removed before Checked is set because setting Checked runs
			// chk_CheckedChanged, which adds it back to every listed entry with this ParameterName
			// and refreshes the time panels.
			if (wkParameterData.OnSettingDay != null && wkParameterData.OnSettingDay.Contains(checkbox.AccessibleName))
			{
				wkParameterData.OnSettingDay.Remove(checkbox.AccessibleName);
				checkbox.Checked = true;
			}
		}
		foreach (object item2 in OffSettingDayofWeekPanel.Controls)
		{
			CheckBox checkbox2 = item2 as CheckBox;
			if (wkParameterData.OFFSettingDay != null && wkParameterData.OFFSettingDay.Contains(checkbox2.AccessibleName))
			{
				wkParameterData.OFFSettingDay.Remove(checkbox2.AccessibleName);
				checkbox2.Checked = true;
			}
		}
		// Handlers are detached so that setting hours and minutes one after the other does not
		// write a half-updated TimeSpan back into the list.
		ONTimehhnumericUpDown.ValueChanged -= ONTimehhnumericUpDown_ValueChanged;
		ONTimesmmnumericUpDown.ValueChanged -= ONTimesmmnumericUpDown_ValueChanged;
		OFFTimehhnumericUpDown.ValueChanged -= OFFTimehhnumericUpDown_ValueChanged;
		OFFTimemmnumericUpDown.ValueChanged -= OFFTimemmnumericUpDown_ValueChanged;
		// A TimeSpan of a day or more has Hours of 0, so the hour spinner is set to its maximum
		// instead. For example, an OFF time of 24:00 has Days 1 and Hours 0 and shows as 24 (the
		// OFF maximum), while the ON maximum is 23.
		if (wkParameterData.OnSettingTime.Days > 0)
		{
			ONTimehhnumericUpDown.Value = ONTimehhnumericUpDown.MaxValue;
		}
		else
		{
			ONTimehhnumericUpDown.Value = wkParameterData.OnSettingTime.Hours;
		}
		ONTimesmmnumericUpDown.Value = wkParameterData.OnSettingTime.Minutes;
		if (wkParameterData.OFFSettingTime.Days > 0)
		{
			OFFTimehhnumericUpDown.Value = OFFTimehhnumericUpDown.MaxValue;
		}
		else
		{
			OFFTimehhnumericUpDown.Value = wkParameterData.OFFSettingTime.Hours;
		}
		OFFTimemmnumericUpDown.Value = wkParameterData.OFFSettingTime.Minutes;
		ONTimehhnumericUpDown.ValueChanged += ONTimehhnumericUpDown_ValueChanged;
		ONTimesmmnumericUpDown.ValueChanged += ONTimesmmnumericUpDown_ValueChanged;
		OFFTimehhnumericUpDown.ValueChanged += OFFTimehhnumericUpDown_ValueChanged;
		OFFTimemmnumericUpDown.ValueChanged += OFFTimemmnumericUpDown_ValueChanged;
	}

	/// <summary>
	/// Adds or removes the box's English day name in the ON or OFF day list of every entry with
	/// this ParameterName. It then refreshes the panels and raises the list change.
	/// </summary>
	private void chk_CheckedChanged(object sender, EventArgs e)
	{
		CheckBox chkBox = sender as CheckBox;
		// A sender that is not a CheckBox changes no entry, but the refresh below still runs.
		if (chkBox != null)
		{
			if (chkBox.Checked)
			{
				// Any Tag other than "ONSetting" is treated as an OFF box.
				if (chkBox.Tag.Equals("ONSetting"))
				{
					// Every entry with this ParameterName is updated, not only wkParameterData.
					foreach (WeeklyParameter wkpara in from wkpara in WeekParameterListData
						where wkpara.ParameterName.Equals(ParameterName)
						select wkpara)
					{
						if (wkpara.OnSettingDay == null)
						{
							wkpara.OnSettingDay = new List<string>();
						}
						// The Contains check keeps each day at most once in a list, even when the
						// same box is ticked again.
						if (!wkpara.OnSettingDay.Contains(chkBox.AccessibleName))
						{
							wkpara.OnSettingDay.Add(chkBox.AccessibleName);
						}
					}
				}
				else
				{
					foreach (WeeklyParameter wkpara2 in from wkpara in WeekParameterListData
						where wkpara.ParameterName.Equals(ParameterName)
						select wkpara)
					{
						if (wkpara2.OFFSettingDay == null)
						{
							wkpara2.OFFSettingDay = new List<string>();
						}
						if (!wkpara2.OFFSettingDay.Contains(chkBox.AccessibleName))
						{
							wkpara2.OFFSettingDay.Add(chkBox.AccessibleName);
						}
					}
				}
			}
			else if (chkBox.Tag.Equals("ONSetting"))
			{
				foreach (WeeklyParameter wkpara3 in from wkpara in WeekParameterListData
					where wkpara.ParameterName.Equals(ParameterName)
					select wkpara)
				{
					// An untick on an entry with no list leaves it with an empty list rather than
					// null. The panel check treats both as no days.
					if (wkpara3.OnSettingDay == null)
					{
						wkpara3.OnSettingDay = new List<string>();
					}
					if (wkpara3.OnSettingDay.Contains(chkBox.AccessibleName))
					{
						wkpara3.OnSettingDay.Remove(chkBox.AccessibleName);
					}
				}
			}
			else
			{
				foreach (WeeklyParameter wkpara4 in from wkpara in WeekParameterListData
					where wkpara.ParameterName.Equals(ParameterName)
					select wkpara)
				{
					if (wkpara4.OFFSettingDay == null)
					{
						wkpara4.OFFSettingDay = new List<string>();
					}
					if (wkpara4.OFFSettingDay.Contains(chkBox.AccessibleName))
					{
						wkpara4.OFFSettingDay.Remove(chkBox.AccessibleName);
					}
				}
			}
		}
		// This refreshes the time panels. For example, unticking the only ON day of the entry
		// whose PropertyIndex matches leaves Count 0, which disables the ON time panel.
		SortAndAddWeekParameterData();
	}

	/// <summary>
	/// Each hour and minute handler rebuilds the whole TimeSpan from both spinners, so changing one
	/// part keeps the other. Every entry with this ParameterName gets the same time.
	/// </summary>
	private void ONTimehhnumericUpDown_ValueChanged(object sender, EventArgs e)
	{
		foreach (WeeklyParameter wkpara in from wkpara in WeekParameterListData
			where wkpara.ParameterName.Equals(ParameterName)
			where wkpara != null
			select wkpara)
		{
			// Hours and minutes become a TimeSpan with zero seconds. For example, 7 and 30 give
			// 07:30:00, and an OFF hour of 24 with 0 minutes gives one day.
			wkpara.OnSettingTime = new TimeSpan(Convert.ToInt32(ONTimehhnumericUpDown.Value), Convert.ToInt32(ONTimesmmnumericUpDown.Value), 0);
		}
		SortAndAddWeekParameterData();
	}

	/// <summary>
	/// Same work as the ON hour handler. The name filter is applied through a nested query.
	/// </summary>
	private void ONTimesmmnumericUpDown_ValueChanged(object sender, EventArgs e)
	{
		foreach (WeeklyParameter wkpara in from wkpara in from wkpara in WeekParameterListData
			where wkpara.ParameterName.Equals(ParameterName)
			where wkpara != null
			select wkpara
			where wkpara != null
			select wkpara)
		{
			wkpara.OnSettingTime = new TimeSpan(Convert.ToInt32(ONTimehhnumericUpDown.Value), Convert.ToInt32(ONTimesmmnumericUpDown.Value), 0);
		}
		SortAndAddWeekParameterData();
	}

	/// <summary>
	/// For example, an OFF hour of 24 with 30 minutes gives 1.00:30:00. LaodWeekParameterData shows
	/// that again as 24 and 30 through its Days branch.
	/// </summary>
	private void OFFTimehhnumericUpDown_ValueChanged(object sender, EventArgs e)
	{
		foreach (WeeklyParameter wkpara in from wkpara in WeekParameterListData
			where wkpara.ParameterName.Equals(ParameterName)
			where wkpara != null
			select wkpara)
		{
			wkpara.OFFSettingTime = new TimeSpan(Convert.ToInt32(OFFTimehhnumericUpDown.Value), Convert.ToInt32(OFFTimemmnumericUpDown.Value), 0);
		}
		SortAndAddWeekParameterData();
	}

	private void OFFTimemmnumericUpDown_ValueChanged(object sender, EventArgs e)
	{
		foreach (WeeklyParameter wkpara in from wkpara in WeekParameterListData
			where wkpara.ParameterName.Equals(ParameterName)
			where wkpara != null
			select wkpara)
		{
			wkpara.OFFSettingTime = new TimeSpan(Convert.ToInt32(OFFTimehhnumericUpDown.Value), Convert.ToInt32(OFFTimemmnumericUpDown.Value), 0);
		}
		SortAndAddWeekParameterData();
	}

	/// <summary>
	/// Nothing is raised when there are no subscribers. The argument carries only the property
	/// name, so handlers read the new list from WeekParameterListData.
	/// </summary>
	private void OnPropertyChanging(string propertyName)
	{
		this.PropertyChanging?.Invoke(this, new PropertyChangingEventArgs(propertyName));
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Lays out the ON group above the OFF group. Each group holds a day panel and an hours:minutes
	/// spinner pair: ON hours run 0 to 23, OFF hours 0 to 24, and minutes 0 to 59. Every spinner is
	/// given the value 1 before its handler is attached, so no handler runs during construction.
	/// The time panels start disabled until SortAndAddWeekParameterData enables them.
	/// </summary>
	private void InitializeComponent()
	{
		this.OnSettingGrpBox = new System.Windows.Forms.GroupBox();
		this.ONTimegroupBox = new System.Windows.Forms.GroupBox();
		this.ONTimeFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
		this.ONTimehhnumericUpDown = new WindLDR.UserControls.NumericUpDown();
		this.label1 = new System.Windows.Forms.Label();
		this.ONTimesmmnumericUpDown = new WindLDR.UserControls.NumericUpDown();
		this.DayOfWeekgroupBox1 = new System.Windows.Forms.GroupBox();
		this.OnSettingDayofWeekPanel = new System.Windows.Forms.FlowLayoutPanel();
		this.OFFTimeFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
		this.OFFTimehhnumericUpDown = new WindLDR.UserControls.NumericUpDown();
		this.label2 = new System.Windows.Forms.Label();
		this.OFFTimemmnumericUpDown = new WindLDR.UserControls.NumericUpDown();
		this.OffSettingDayofWeekPanel = new System.Windows.Forms.FlowLayoutPanel();
		this.OffSettingGrpBox = new System.Windows.Forms.GroupBox();
		this.OFFTimegroupBox = new System.Windows.Forms.GroupBox();
		this.DayOfWeekgroupBox2 = new System.Windows.Forms.GroupBox();
		this.OnSettingGrpBox.SuspendLayout();
		this.ONTimegroupBox.SuspendLayout();
		this.ONTimeFlowLayoutPanel.SuspendLayout();
		this.DayOfWeekgroupBox1.SuspendLayout();
		this.OFFTimeFlowLayoutPanel.SuspendLayout();
		this.OffSettingGrpBox.SuspendLayout();
		this.OFFTimegroupBox.SuspendLayout();
		this.DayOfWeekgroupBox2.SuspendLayout();
		this.SuspendLayout();
		this.OnSettingGrpBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.OnSettingGrpBox.Controls.Add(this.ONTimegroupBox);
		this.OnSettingGrpBox.Controls.Add(this.DayOfWeekgroupBox1);
		this.OnSettingGrpBox.ForeColor = System.Drawing.SystemColors.ControlText;
		this.OnSettingGrpBox.Location = new System.Drawing.Point(0, 0);
		this.OnSettingGrpBox.Margin = new System.Windows.Forms.Padding(0);
		this.OnSettingGrpBox.Name = "OnSettingGrpBox";
		this.OnSettingGrpBox.Size = new System.Drawing.Size(867, 148);
		this.OnSettingGrpBox.TabIndex = 2;
		this.OnSettingGrpBox.TabStop = false;
		this.OnSettingGrpBox.Text = "ON setting :";
		this.ONTimegroupBox.AutoSize = true;
		this.ONTimegroupBox.Controls.Add(this.ONTimeFlowLayoutPanel);
		this.ONTimegroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
		this.ONTimegroupBox.Location = new System.Drawing.Point(7, 79);
		this.ONTimegroupBox.Name = "ONTimegroupBox";
		this.ONTimegroupBox.Size = new System.Drawing.Size(250, 56);
		this.ONTimegroupBox.TabIndex = 1;
		this.ONTimegroupBox.TabStop = false;
		this.ONTimegroupBox.Text = "ON time(hh:mm):";
		this.ONTimeFlowLayoutPanel.Controls.Add(this.ONTimehhnumericUpDown);
		this.ONTimeFlowLayoutPanel.Controls.Add(this.label1);
		this.ONTimeFlowLayoutPanel.Controls.Add(this.ONTimesmmnumericUpDown);
		this.ONTimeFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.ONTimeFlowLayoutPanel.Enabled = false;
		this.ONTimeFlowLayoutPanel.Location = new System.Drawing.Point(3, 18);
		this.ONTimeFlowLayoutPanel.Name = "ONTimeFlowLayoutPanel";
		this.ONTimeFlowLayoutPanel.Size = new System.Drawing.Size(203, 35);
		this.ONTimeFlowLayoutPanel.TabIndex = 0;
		((System.Windows.Forms.Control)this.ONTimehhnumericUpDown).Dock = System.Windows.Forms.DockStyle.Top;
		this.ONTimehhnumericUpDown.Increment = 1;
		this.ONTimehhnumericUpDown.IsContinuosClick = false;
		((System.Windows.Forms.Control)this.ONTimehhnumericUpDown).Location = new System.Drawing.Point(4, 4);
		((System.Windows.Forms.Control)this.ONTimehhnumericUpDown).Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
		((System.Windows.Forms.Control)this.ONTimehhnumericUpDown).MaximumSize = new System.Drawing.Size(32768, 26);
		this.ONTimehhnumericUpDown.MaxValue = 23;
		((System.Windows.Forms.Control)this.ONTimehhnumericUpDown).MinimumSize = new System.Drawing.Size(0, 26);
		this.ONTimehhnumericUpDown.MinValue = 0;
		((System.Windows.Forms.Control)this.ONTimehhnumericUpDown).Name = "ONTimehhnumericUpDown";
		((System.Windows.Forms.Control)this.ONTimehhnumericUpDown).Size = new System.Drawing.Size(50, 26);
		((System.Windows.Forms.Control)this.ONTimehhnumericUpDown).TabIndex = 0;
		this.ONTimehhnumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
		this.ONTimehhnumericUpDown.Value = 1;
		this.ONTimehhnumericUpDown.ValueChanged += new System.EventHandler(ONTimehhnumericUpDown_ValueChanged);
		this.label1.Location = new System.Drawing.Point(61, 16);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(10, 18);
		this.label1.TabIndex = 1;
		this.label1.Text = ":";
		this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		((System.Windows.Forms.Control)this.ONTimesmmnumericUpDown).Dock = System.Windows.Forms.DockStyle.Bottom;
		this.ONTimesmmnumericUpDown.Increment = 1;
		this.ONTimesmmnumericUpDown.IsContinuosClick = false;
		((System.Windows.Forms.Control)this.ONTimesmmnumericUpDown).Location = new System.Drawing.Point(78, 4);
		((System.Windows.Forms.Control)this.ONTimesmmnumericUpDown).Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
		((System.Windows.Forms.Control)this.ONTimesmmnumericUpDown).MaximumSize = new System.Drawing.Size(32768, 26);
		this.ONTimesmmnumericUpDown.MaxValue = 59;
		((System.Windows.Forms.Control)this.ONTimesmmnumericUpDown).MinimumSize = new System.Drawing.Size(0, 26);
		this.ONTimesmmnumericUpDown.MinValue = 0;
		((System.Windows.Forms.Control)this.ONTimesmmnumericUpDown).Name = "ONTimesmmnumericUpDown";
		((System.Windows.Forms.Control)this.ONTimesmmnumericUpDown).Size = new System.Drawing.Size(50, 26);
		((System.Windows.Forms.Control)this.ONTimesmmnumericUpDown).TabIndex = 2;
		this.ONTimesmmnumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
		this.ONTimesmmnumericUpDown.Value = 1;
		this.ONTimesmmnumericUpDown.ValueChanged += new System.EventHandler(ONTimesmmnumericUpDown_ValueChanged);
		this.DayOfWeekgroupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.DayOfWeekgroupBox1.Controls.Add(this.OnSettingDayofWeekPanel);
		this.DayOfWeekgroupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
		this.DayOfWeekgroupBox1.Location = new System.Drawing.Point(7, 19);
		this.DayOfWeekgroupBox1.Name = "DayOfWeekgroupBox1";
		this.DayOfWeekgroupBox1.Size = new System.Drawing.Size(853, 54);
		this.DayOfWeekgroupBox1.TabIndex = 0;
		this.DayOfWeekgroupBox1.TabStop = false;
		this.DayOfWeekgroupBox1.Text = "Day of the week :";
		this.OnSettingDayofWeekPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.OnSettingDayofWeekPanel.BackColor = System.Drawing.SystemColors.Control;
		this.OnSettingDayofWeekPanel.Location = new System.Drawing.Point(6, 19);
		this.OnSettingDayofWeekPanel.Name = "OnSettingDayofWeekPanel";
		this.OnSettingDayofWeekPanel.Size = new System.Drawing.Size(840, 30);
		this.OnSettingDayofWeekPanel.TabIndex = 0;
		this.OFFTimeFlowLayoutPanel.Controls.Add(this.OFFTimehhnumericUpDown);
		this.OFFTimeFlowLayoutPanel.Controls.Add(this.label2);
		this.OFFTimeFlowLayoutPanel.Controls.Add(this.OFFTimemmnumericUpDown);
		this.OFFTimeFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.OFFTimeFlowLayoutPanel.Enabled = false;
		this.OFFTimeFlowLayoutPanel.Location = new System.Drawing.Point(3, 18);
		this.OFFTimeFlowLayoutPanel.Name = "OFFTimeFlowLayoutPanel";
		this.OFFTimeFlowLayoutPanel.Size = new System.Drawing.Size(200, 35);
		this.OFFTimeFlowLayoutPanel.TabIndex = 0;
		((System.Windows.Forms.Control)this.OFFTimehhnumericUpDown).Dock = System.Windows.Forms.DockStyle.Top;
		this.OFFTimehhnumericUpDown.Increment = 1;
		this.OFFTimehhnumericUpDown.IsContinuosClick = false;
		((System.Windows.Forms.Control)this.OFFTimehhnumericUpDown).Location = new System.Drawing.Point(4, 4);
		((System.Windows.Forms.Control)this.OFFTimehhnumericUpDown).Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
		((System.Windows.Forms.Control)this.OFFTimehhnumericUpDown).MaximumSize = new System.Drawing.Size(32768, 26);
		this.OFFTimehhnumericUpDown.MaxValue = 24;
		((System.Windows.Forms.Control)this.OFFTimehhnumericUpDown).MinimumSize = new System.Drawing.Size(0, 26);
		this.OFFTimehhnumericUpDown.MinValue = 0;
		((System.Windows.Forms.Control)this.OFFTimehhnumericUpDown).Name = "OFFTimehhnumericUpDown";
		((System.Windows.Forms.Control)this.OFFTimehhnumericUpDown).Size = new System.Drawing.Size(50, 26);
		((System.Windows.Forms.Control)this.OFFTimehhnumericUpDown).TabIndex = 1;
		this.OFFTimehhnumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
		this.OFFTimehhnumericUpDown.Value = 1;
		this.OFFTimehhnumericUpDown.ValueChanged += new System.EventHandler(OFFTimehhnumericUpDown_ValueChanged);
		this.label2.Location = new System.Drawing.Point(61, 16);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(10, 18);
		this.label2.TabIndex = 4;
		this.label2.Text = ":";
		this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
		this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		((System.Windows.Forms.Control)this.OFFTimemmnumericUpDown).Dock = System.Windows.Forms.DockStyle.Bottom;
		this.OFFTimemmnumericUpDown.Increment = 1;
		this.OFFTimemmnumericUpDown.IsContinuosClick = false;
		((System.Windows.Forms.Control)this.OFFTimemmnumericUpDown).Location = new System.Drawing.Point(78, 4);
		((System.Windows.Forms.Control)this.OFFTimemmnumericUpDown).Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
		((System.Windows.Forms.Control)this.OFFTimemmnumericUpDown).MaximumSize = new System.Drawing.Size(32768, 26);
		this.OFFTimemmnumericUpDown.MaxValue = 59;
		((System.Windows.Forms.Control)this.OFFTimemmnumericUpDown).MinimumSize = new System.Drawing.Size(0, 26);
		this.OFFTimemmnumericUpDown.MinValue = 0;
		((System.Windows.Forms.Control)this.OFFTimemmnumericUpDown).Name = "OFFTimemmnumericUpDown";
		((System.Windows.Forms.Control)this.OFFTimemmnumericUpDown).Size = new System.Drawing.Size(50, 26);
		((System.Windows.Forms.Control)this.OFFTimemmnumericUpDown).TabIndex = 5;
		this.OFFTimemmnumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
		this.OFFTimemmnumericUpDown.Value = 1;
		this.OFFTimemmnumericUpDown.ValueChanged += new System.EventHandler(OFFTimemmnumericUpDown_ValueChanged);
		this.OffSettingDayofWeekPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.OffSettingDayofWeekPanel.BackColor = System.Drawing.SystemColors.Control;
		this.OffSettingDayofWeekPanel.Location = new System.Drawing.Point(6, 19);
		this.OffSettingDayofWeekPanel.Name = "OffSettingDayofWeekPanel";
		this.OffSettingDayofWeekPanel.Size = new System.Drawing.Size(840, 29);
		this.OffSettingDayofWeekPanel.TabIndex = 1;
		this.OffSettingGrpBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.OffSettingGrpBox.Controls.Add(this.OFFTimegroupBox);
		this.OffSettingGrpBox.Controls.Add(this.DayOfWeekgroupBox2);
		this.OffSettingGrpBox.ForeColor = System.Drawing.SystemColors.ControlText;
		this.OffSettingGrpBox.Location = new System.Drawing.Point(0, 152);
		this.OffSettingGrpBox.Margin = new System.Windows.Forms.Padding(0);
		this.OffSettingGrpBox.Name = "OffSettingGrpBox";
		this.OffSettingGrpBox.Size = new System.Drawing.Size(867, 148);
		this.OffSettingGrpBox.TabIndex = 3;
		this.OffSettingGrpBox.TabStop = false;
		this.OffSettingGrpBox.Text = "OFF setting :";
		this.OFFTimegroupBox.AutoSize = true;
		this.OFFTimegroupBox.Controls.Add(this.OFFTimeFlowLayoutPanel);
		this.OFFTimegroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
		this.OFFTimegroupBox.Location = new System.Drawing.Point(7, 79);
		this.OFFTimegroupBox.Name = "OFFTimegroupBox";
		this.OFFTimegroupBox.Size = new System.Drawing.Size(250, 56);
		this.OFFTimegroupBox.TabIndex = 2;
		this.OFFTimegroupBox.TabStop = false;
		this.OFFTimegroupBox.Text = "OFF time(hh:mm):";
		this.DayOfWeekgroupBox2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.DayOfWeekgroupBox2.Controls.Add(this.OffSettingDayofWeekPanel);
		this.DayOfWeekgroupBox2.ForeColor = System.Drawing.SystemColors.ControlText;
		this.DayOfWeekgroupBox2.Location = new System.Drawing.Point(6, 19);
		this.DayOfWeekgroupBox2.Name = "DayOfWeekgroupBox2";
		this.DayOfWeekgroupBox2.Size = new System.Drawing.Size(853, 54);
		this.DayOfWeekgroupBox2.TabIndex = 1;
		this.DayOfWeekgroupBox2.TabStop = false;
		this.DayOfWeekgroupBox2.Text = "Day of the week :";
		this.AutoScaleDimensions = new System.Drawing.SizeF(0f, 0f);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.OnSettingGrpBox);
		this.Controls.Add(this.OffSettingGrpBox);
		this.Name = "WeekParameterControl";
		this.Size = new System.Drawing.Size(867, 310);
		this.OnSettingGrpBox.PerformLayout();
		this.OnSettingGrpBox.ResumeLayout(false);
		this.ONTimegroupBox.ResumeLayout(false);
		this.ONTimeFlowLayoutPanel.ResumeLayout(false);
		this.DayOfWeekgroupBox1.ResumeLayout(false);
		this.OFFTimeFlowLayoutPanel.ResumeLayout(false);
		this.OffSettingGrpBox.ResumeLayout(false);
		this.OffSettingGrpBox.PerformLayout();
		this.OFFTimegroupBox.ResumeLayout(false);
		this.DayOfWeekgroupBox2.ResumeLayout(false);
		this.ResumeLayout(false);
	}
}
