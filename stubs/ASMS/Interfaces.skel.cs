// Stand-in for the maker's Renlaza.ASMS.Interfaces types that the project names (skeleton; members in the files beside).
namespace Renlaza.ASMS.Interfaces
{
    using System;
    using System.Collections.Generic;

    public partial interface IHistory
    {
    }

    public partial interface IRisk
    {
    }

    public partial interface IMetrics
    {
    }

    public partial interface IAlarms
    {
    }

    public partial interface IApprovals
    {
    }

    public partial interface IAuthentication
    {
    }

    public partial interface IAuthorization
    {
    }

    public partial interface IBanner
    {
    }

    public partial interface IBrands
    {
    }

    public partial interface ICatalogs
    {
    }

    public partial interface ICompanies
    {
    }

    public partial interface IContract
    {
    }

    public partial interface ICostCenters
    {
    }

    public partial interface IFields
    {
    }

    public partial interface IFiles
    {
    }

    public partial interface IFolders
    {
    }

    public partial interface IGroup
    {
    }

    public partial interface IIntegrations
    {
    }

    public partial interface IInterfaces
    {
    }

    public partial interface ILicenses
    {
    }

    public partial interface IMail
    {
    }

    public partial interface IMatrix
    {
    }

    public partial interface IModel
    {
    }

    public partial interface IModelProfiles
    {
    }

    public partial interface INews
    {
    }

    public partial interface IProjects
    {
    }

    public partial interface IRelationType
    {
    }

    public partial interface IStatus
    {
    }

    public partial interface ISurvey
    {
    }

    public partial interface ITask
    {
    }

    public partial interface ITimes
    {
    }

    public partial interface IUser
    {
    }
}
