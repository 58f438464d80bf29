// Stand-in for the maker's Renlaza.ASDK.Interfaces types that the project names (skeleton; members in the files beside).
namespace Renlaza.ASDK.Interfaces
{
    using System;
    using System.Collections.Generic;

    public partial interface IItems
    {
    }

    public partial interface ICategory
    {
    }

    public partial interface ICostModels
    {
    }

    public partial interface IEvents
    {
    }

    public partial interface IItemTemplate
    {
    }

    public partial interface IService
    {
    }

    public partial interface ISla
    {
    }

    public partial interface IView
    {
    }
}
