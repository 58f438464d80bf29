// Stand-in for the maker's Renlaza.ASMS.Interfaces.ICompanies: the members the project calls.
namespace Renlaza.ASMS.Interfaces
{
    using System;
    using System.Collections.Generic;

    public partial interface ICompanies
    {
        void Add(Renlaza.ASMS.Entities.CompanyInfo company, int projectId, Renlaza.ASMS.Entities.RenlazaType _RegisterType);

        Renlaza.ASMS.Entities.CompanyInfo GetObject(int id);

        List<Renlaza.ASMS.Entities.CompanyInfo> ListCompanybyClient(int iduser, int id);

        List<Renlaza.ASMS.Entities.CompanyInfo> SearchAllProviderbyProject(string criteria, int id);

        List<Renlaza.ASMS.Entities.CompanyInfo> SearchCompanybyClient(string criteria, int value, int id);

        List<Renlaza.ASMS.Entities.CompanyInfo> SearchCompanybyProject(string criteria, int id);

        List<Renlaza.ASMS.Entities.CompanyInfo> SearchCompanybyProjects(string criteria, int[] projects, Renlaza.ASMS.Entities.PageInfo pageClient);

        void Update(Renlaza.ASMS.Entities.CompanyInfo company);
    }
}
