namespace EldaVio.DataModels
{
    /// <summary>
    /// A server the verified phone number may connect to, as listed by the provider directory.
    /// </summary>
    public class ProviderName
    {
        public int Id { get; }
        public string Name { get; }
        public bool SupportsConnectionCodeGeneration { get; }

        public ProviderName(int id, string name, bool supportsConnectionCodeGeneration)
        {
            Id = id;
            Name = name;
            SupportsConnectionCodeGeneration = supportsConnectionCodeGeneration;
        }
    }
}
