using System.ComponentModel;
using System.Windows.Forms;

namespace WindLDR.UserControls
{
    public partial class RibbonBarEx
    {
        #region 私有变量
        private IContainer components = null;
        #endregion

        #region 构造函数
        /// <summary>
        /// 初始化组件
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        #region Dispose

        /// <summary>
        /// 释放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
