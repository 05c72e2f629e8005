using System;

namespace DGVPrinterHelper
{
    /// <summary>
    ///单元格绘制事件的附加数据
    /// </summary>
    public class DGVCellDrawingEventArgs : EventArgs
    {
    }
}
