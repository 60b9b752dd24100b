namespace TelraVia.Business.Interfaces.Analysis
{
    /// <summary>
    /// Data type description of a provider column.
    /// </summary>
    public struct VelvimexDataTypeStruct
    {
        public string TypeName;
        public double ProviderDbType;
        public double ColumnSize;
    }
}
