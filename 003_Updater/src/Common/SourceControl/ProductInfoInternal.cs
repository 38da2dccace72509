namespace SelsaRen.Common.SourceControl
{
    /// <summary>
    /// The product the source-control framework works for; the program sets its name
    /// </summary>
    public static class ProductInfoInternal
    {
        /// <summary>
        /// Gets or sets the product name, shown in the source-control dialog's title
        /// </summary>
        public static string ProductName { get; set; }
    }
}
