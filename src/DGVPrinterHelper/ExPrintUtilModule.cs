using System.Drawing.Printing;

namespace DGVPrinterHelper
{
    /// <summary>
    ///事件处理委托,用于追加操作
    /// </summary>
    /// <param name="sender">发送者对象</param>
    /// <param name="e">附加数据</param>
    public delegate void CellOwnerDrawEventHandler(object sender, DGVCellDrawingEventArgs e);
}
