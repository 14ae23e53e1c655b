using WeifenLuo.WinFormsUI.Docking;

namespace ALNORA
{
    /// <summary>
    /// 可停靠窗体的基类：模板窗体和属性窗体都停靠在主窗体中
    /// </summary>
    public class FrmModel : DockContent
    {
    }
}
