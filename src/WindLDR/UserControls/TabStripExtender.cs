/*
 * Attaches a "+" item to a TabStrip that acts as a button to request a new tab rather than as a
 * selectable tab. Setting TabStrip adds the item and hooks the strip's events: selecting "+" is
 * cancelled, its width follows TabGeneratorImage, and selection changes are forwarded through
 * tabChangedHander. Clicking "+" raises GenerateTab and then SynchronizeTabs, which adds or
 * removes the item by MDI child count before RearrangeTabs keeps it, at the end, only for the
 * FunctionBlockDiagram program type. HandleKeyboardTabChange provides Ctrl+Tab cycling that skips
 * the item.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevComponents.DotNetBar;

using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;

namespace WindLDR.UserControls
{
	public class TabStripExtender : Component
	{
        #region Enums
        private enum NavigateDirection { None, Forward, Backward };
        #endregion

        #region Variables
        /// <summary>
        /// The "+" item itself, created once and moved in and out of the strip's Tabs collection.
        /// </summary>
        private TabItem tabGeneratorItem;
        private TabStrip internalTabStrip;
        private Form _MdiParent;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Width override for the "+" item; an empty size leaves the strip's measured width
        /// untouched.
        /// </summary>
        private Size newTabSize = new Size();
        private Image newTabImage;
        #endregion

        #region 事件
        /// <summary>
        /// 标签选择改变事件
        /// </summary>
        public event EventHandler tabChangedHander;

        /// <summary>
        /// 生产改变事件
        /// </summary>
        public event EventHandler GenerateTab;
        #endregion

        #region 构造函数
        public TabStripExtender()
		{
			InitializeComponent();
		}

		/// <summary>
		/// TabStrip is set first, so the later MdiParent assignment can pass the form on to the
		/// strip.
		/// </summary>
		public TabStripExtender(TabStrip tabStripBase, Form mdiParent)
			: this()
		{
			TabStrip = tabStripBase;
			MdiParent = mdiParent;
		}
        #endregion

        #region Methods
		/// <summary>
		/// 界面初始化
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tabGeneratorItem = new DevComponents.DotNetBar.TabItem(this.components);

			this.tabGeneratorItem.CloseButtonVisible = false;
			this.tabGeneratorItem.Name = "tabGenerator";
			this.tabGeneratorItem.Tag = "+";
			this.tabGeneratorItem.Text = "+";
			this.tabGeneratorItem.Click += new EventHandler(TabGenerator_Click);
        }

		/// <summary>
        /// 绑定事件
		/// </summary>
		private void SubscribeEvents()
		{
			// In the designer no handlers are attached.
			if (!DesignMode)
			{
				internalTabStrip.SelectedTabChanging += new TabStrip.SelectedTabChangingEventHandler(TabStrip_SelectedTabChanging);
				internalTabStrip.MeasureTabItem += new MeasureTabItemEventHandler(internalTabStrip_MeasureTabItem);
				internalTabStrip.SelectedTabChanged += new TabStrip.SelectedTabChangedEventHandler(TabStrip_SelectedTabChanged);
			}

		}

		/// <summary>
		/// tabgenerator添加状态
		/// </summary>
		private bool IsTabGenVisible
		{
			get
			{
				return (internalTabStrip != null && internalTabStrip.Tabs.Contains(tabGeneratorItem));
			}
		}

		/// <summary>
		/// 添加tabgenerator
		/// </summary>
		private void AddTabGenerator()
		{
			if (!DesignMode && !IsTabGenVisible)
			{
				// An image already on the item is kept; newTabImage fills it only when empty.
				if (tabGeneratorItem.Image == null)
					tabGeneratorItem.Image = newTabImage;
				internalTabStrip.Tabs.Add(tabGeneratorItem);
			}
		}

		/// <summary>
		/// 移除tabgenerator
		/// </summary>
		private void RemoveTagGenerator()
		{
			if (!DesignMode && IsTabGenVisible)
			{
				internalTabStrip.Tabs.Remove(tabGeneratorItem);
			}
		}

		/// <summary>
		/// 重新刷新tab
		/// </summary>
		private void RearrangeTabs()
		{
			if (DesignMode)
				return;
			
			if (internalTabStrip == null)
				return;

            // Removing and re-adding leaves the "+" item last in the strip; for any other program
            // type it stays removed, even right after AddTabGenerator.
            RemoveTagGenerator();
            if (GlobalFunctions.ProgramType == FT1AProgramType.FunctionBlockDiagram)
            {
                internalTabStrip.Tabs.Add(tabGeneratorItem);
            }

			internalTabStrip.Refresh();
        }

        /// <summary>
        /// 查询tab标签
        /// </summary>
        /// <param name="pClient"></param>
        /// <returns></returns>
        internal TabItem TabItemFromPoint(Point pClient)
        {
            // pClient is in the strip's client coordinates; a point outside the strip or over a
            // hidden tab gives null.
            if (internalTabStrip == null || !internalTabStrip.ClientRectangle.Contains(pClient))
            {
                return null;
            }

            foreach (TabItem tItem in internalTabStrip.Tabs)
            {
                if (tItem.Visible)
                {
                    if (tItem.DisplayRectangle.Contains(pClient))
                        return tItem;
                }
            }

            return null;
        }
        #endregion

        #region Events
        private void TabStrip_SelectedTabChanging(object sender, TabStripTabChangingEventArgs e)
		{
			// Cancelling keeps the current tab selected, so clicking "+" only triggers its Click.
			if (e.NewTab != null && e.NewTab.Equals(tabGeneratorItem))
				e.Cancel = true;
        }

        private void TabStrip_SelectedTabChanged(object sender, TabStripTabChangedEventArgs e)
        {
            if (tabChangedHander != null)
                tabChangedHander(sender, e);
        }

		private void internalTabStrip_MeasureTabItem(object sender, MeasureTabItemEventArgs e)
		{
            // Only the "+" item is resized, and only after an image has set newTabSize.
            if (e.TabItem != null && e.TabItem.Equals(tabGeneratorItem) && !newTabSize.IsEmpty)
				e.Size.Width = newTabSize.Width;
		}

		private void TabGenerator_Click(object sender, EventArgs e)
		{
			// Without a GenerateTab subscriber a click does nothing, not even a resynchronize.
			if (GenerateTab != null)
			{
				// The sender passed is the "+" item, and synchronizing afterwards lets a new MDI
				// child show the item.
				GenerateTab(tabGeneratorItem, new EventArgs());
				SynchronizeTabs();
			}
		}
		#endregion

		#region Properties
		/// <summary>
		/// get/set the tabStrip for extension
		/// </summary>
		public TabStrip TabStrip
		{
			get { return internalTabStrip; }
			set 
			{
				internalTabStrip = value;
				// Clearing the strip wires nothing further and skips the MdiForm assignment.
				if (value == null)
				{
					RemoveTagGenerator();
					return;
				}

				if (!DesignMode)
				{
					AddTabGenerator();
					SubscribeEvents();
				}
				if (_MdiParent != null)
					internalTabStrip.MdiForm = _MdiParent;
			}
		}

		/// <summary>
		/// Get/Set the MdiParent
		/// </summary>
		public Form MdiParent
		{
			get { return _MdiParent;}
			set 
			{ 
				_MdiParent = value;
				if (_MdiParent != null && internalTabStrip != null)
					internalTabStrip.MdiForm = _MdiParent;
			}
		}

		/// <summary>
		/// Gets/Sets the image for the tabGenerator
		/// </summary>
		public Image TabGeneratorImage
		{
			get { return newTabImage; }
			set 
			{
				newTabImage = value;

				if (tabGeneratorItem != null)
				{
					tabGeneratorItem.Image = newTabImage;
					if (newTabImage != null)
					{
						// The width is the image width plus 8, for example a 16-pixel image gives
						// a 24-pixel tab.
						newTabSize = newTabImage.Size;
						newTabSize.Width += 8;
					}
					else
						newTabSize = Size.Empty;
				}
			}
		}

		public bool VisibleTabGeneratorItem
		{
			// Write-only; hides or shows the item without removing it from Tabs.
			set { tabGeneratorItem.Visible = value; }
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Returns true when the keys were consumed: Ctrl+Tab moves forward and Ctrl+Shift+Tab
		/// moves backward, with wrap-around at both ends.
		/// </summary>
		public bool HandleKeyboardTabChange(Keys keyData)
		{
			NavigateDirection dir = NavigateDirection.None;

			if (IsKeyPressed(keyData, Keys.Control) &&
				IsKeyPressed(keyData, Keys.Tab))
			{
				if (IsKeyPressed(keyData, Keys.Shift))
					dir = NavigateDirection.Backward;
				else
					dir = NavigateDirection.Forward;
			}
			switch (dir)
			{
				case NavigateDirection.Forward:
					// When present, the "+" tab is last, so navigation skips it. For example,
					// with 3 documents plus "+", Forward wraps from index 2 to 0 and Backward from
					// 0 to 2.
					if (internalTabStrip.SelectedTabIndex == internalTabStrip.Tabs.Count - (IsTabGenVisible ? 2 : 1))
						internalTabStrip.SelectedTabIndex = 0;
					else
						internalTabStrip.SelectedTabIndex++;
					return true;
				case NavigateDirection.Backward:
					if (internalTabStrip.SelectedTabIndex == 0)
						internalTabStrip.SelectedTabIndex = internalTabStrip.Tabs.Count - (IsTabGenVisible ? 2 : 1);
					else
						internalTabStrip.SelectedTabIndex--;
					return true;
			}
			return false;
		}

		/// <summary>
		/// True when every bit of requiredKey is present in keyData, so extra modifiers do not
		/// prevent a match.
		/// </summary>
		private bool IsKeyPressed(Keys keyData, Keys requiredKey)
		{
			return (keyData & requiredKey) == requiredKey;
		}

		public void SynchronizeTabs()
		{
			if (_MdiParent != null)
			{
				// With no MDI children the "+" item is removed; otherwise it is added if missing.
				if (_MdiParent.MdiChildren.Length == 0)
					RemoveTagGenerator();
				else
					AddTabGenerator();
            }
			if (internalTabStrip != null)
			{
				RearrangeTabs();
                internalTabStrip.Refresh();
			}
		}
		#endregion
	}
}
