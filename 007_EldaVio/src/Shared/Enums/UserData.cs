namespace EldaVio.Shared.Enums
{
    /// <summary>
    /// The user data columns Data1 to Data40 of a task, as indexes into the per-column label lists
    /// (Data1 is 0).
    /// </summary>
    public enum UserData
    {
        Data1 = 0, Data2, Data3, Data4, Data5, Data6, Data7, Data8, Data9, Data10,
        Data11, Data12, Data13, Data14, Data15, Data16, Data17, Data18, Data19, Data20,
        Data21, Data22, Data23, Data24, Data25, Data26, Data27, Data28, Data29, Data30,
        Data31, Data32, Data33, Data34, Data35, Data36, Data37, Data38, Data39, Data40,
    }
}
