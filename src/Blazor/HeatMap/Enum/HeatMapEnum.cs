namespace Syncfusion.Blazor.HeatMap
{
    /// <summary>
    /// Specifies AdaptorType as Cell or Table
    /// </summary>
    public enum AdaptorType
    {
        /// <summary>
        /// Specifies AdaptorType as Cell
        /// </summary>
        Cell,

        /// <summary>
        /// Specifies AdaptorType as Table
        /// </summary>
        Table,

        /// <summary>
        /// Specifies that no adaptor type is used.
        /// </summary>
        None
    }

    /// <summary>
    /// specifies alignment
    /// </summary>
    public enum Alignment
    {
        /// <summary>
        /// Specifies Near alignment
        /// </summary>
        Near,

        /// <summary>
        /// Specifies center alignment
        /// </summary>
        Center,

        /// <summary>
        /// Specifies far alignment
        /// </summary>
        Far,
    }
}
