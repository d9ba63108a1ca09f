namespace IxroTra
{
    /// <summary>
    /// HRESULT values the wrapper compares call results with.
    /// </summary>
    public enum COM_HResult
    {
        S_OK = 0
    }
}
