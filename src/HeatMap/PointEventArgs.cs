namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// Represents the parameters of HeatMap's point rendering event.
    /// </summary>
    public class PointEventArgs : BaseEventArgs
    {
        /// <summary>
        /// Represents the horizontal pixel value of the pointer.
        /// </summary>
        public readonly double PageX;

        /// <summary>
        /// Represents the vertical pixel value of the pointer.
        /// </summary>
        public readonly double PageY;

        /// <summary>
        /// Gets point index of the cell being clicked in HeatMap.
        /// </summary>
        public readonly double PointIndex;

        /// <summary>
        /// Gets x-points of the cell being clicked in HeatMap.
        /// </summary>
        public readonly double X;

        /// <summary>
        /// Gets y-points of the cell being clicked in HeatMap.
        /// </summary>
        public readonly double Y;

        /// <summary>
        /// Initializes a new instance of the <see cref="PointEventArgs"/> class.
        /// </summary>
        /// <param name="cancel">Specifies whether the event rendering has to be cancelled.</param>
        /// <param name="pageX">Specifies the horizontal location where the event occurs.</param>
        /// <param name="pageY">Specifies the vertical location where the event occurs.</param>
        /// <param name="pointIndex">Specifies the point index value of the cell in which the event occurss.</param>
        /// <param name="x">Specifies the x-axis value of the cell in which the event occurs.</param>
        /// <param name="y">Specifies the y-axis value of the cell in which the event occurs.</param>
        internal PointEventArgs(
            bool cancel,
            double pageX,
            double pageY,
            double pointIndex,
            double x,
            double y)
        {
            this.Cancel = cancel;
            this.PageX = pageX;
            this.PageY = pageY;
            this.PointIndex = pointIndex;
            this.X = x;
            this.Y = y;
        }
    }
}
