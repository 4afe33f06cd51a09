/*
 * Ribbon bar whose Visible, when set through this type, also records the assigned value in
 * VisibleSetting, since reading base.Visible can return false when an ancestor is hidden.
 */
using System.Windows.Forms;

using DevComponents.DotNetBar;

namespace WindLDR.UserControls
{
    public partial class RibbonBarEx : RibbonBar
    {
        #region 公共属性
        public bool VisibleSetting { get; set; }

        /// <summary>
        /// Because this hides rather than overrides, assignments through a RibbonBar reference
        /// bypass it and leave VisibleSetting unchanged.
        /// </summary>
        public new bool Visible
        {
            get
            {
                return base.Visible;
            }
            set
            {
                base.Visible = VisibleSetting = value;
            }
        }
        #endregion

        #region 构造函数
        public RibbonBarEx() : base()
        {
            InitializeComponent();

            VisibleSetting = base.Visible;
        }
        #endregion
    }
}
