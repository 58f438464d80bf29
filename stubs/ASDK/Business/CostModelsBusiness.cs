// Stand-in for the maker's ASDK cost models business service: in-memory, over the stand-in's store.
namespace Renlaza.ASDK.Business
{
    using Renlaza.ASDK.Interfaces;

    /// <summary>
    /// The cost models (the store's CostModelInfo list). The project calls no member of the
    /// interface (its handler only resolves it), so there is nothing to answer here.
    /// </summary>
    public class CostModelsBusiness : ICostModels
    {
    }
}
