namespace ALNORA.DrawAllGraphics
{
    /// <summary>
    /// 画板的拖放管理，在画板初始化之前创建
    /// </summary>
    public class DragDropManager
    {
        /// <summary>
        /// The draw area this manager serves, set once by the constructor.
        /// </summary>
        private DrawArea drawArea;

        public DragDropManager(DrawArea drawArea)
        {
            this.drawArea = drawArea;
        }
    }
}
