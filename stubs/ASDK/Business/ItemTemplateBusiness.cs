// Stand-in for the maker's ASDK item template business service: in-memory, over the stand-in's store.
namespace Renlaza.ASDK.Business
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Renlaza.ASDK.Entities;
    using Renlaza.ASDK.Interfaces;
    using Renlaza.ASMS.Entities;
    using Renlaza.Stubs;

    /// <summary>
    /// The case templates in the store's ItemTemplateInfo list: preset values for new items of a
    /// project. Templates read are copies with their names filled from the store.
    /// </summary>
    public class ItemTemplateBusiness : IItemTemplate
    {
        private static readonly object Sync = new object();

        /// <summary>
        /// Saves a new template and gives it its Id.
        /// </summary>
        public void Add(ItemTemplateInfo newItemTemplate)
        {
            if (newItemTemplate == null)
            {
                throw new ArgumentNullException(nameof(newItemTemplate));
            }

            if (string.IsNullOrWhiteSpace(newItemTemplate.Name))
            {
                throw new ArgumentException("InvalidName");
            }

            newItemTemplate.Id = null;
            Store.Add(newItemTemplate);
        }

        /// <summary>
        /// Deletes the template.
        /// </summary>
        public void Delete(int id)
        {
            if (!Store.Remove<ItemTemplateInfo>(id))
            {
                throw new ArgumentException("InvalidTemplateId");
            }
        }

        /// <summary>
        /// The template (a copy), or null.
        /// </summary>
        public ItemTemplateInfo GetObject(int value)
        {
            var template = Store.Find<ItemTemplateInfo>(value);
            return template == null ? null : Described(template);
        }

        /// <summary>
        /// A new item (not saved) holding the template's values: its case type, project, category,
        /// service, CI, client, company, group, responsible, impact, urgency and priority; null
        /// when there is no such template.
        /// </summary>
        public ItemInfo GetObjectfromTemplate(int templateId)
        {
            var template = GetObject(templateId);
            if (template == null)
            {
                return null;
            }

            var type = template.CaseType ?? RenlazaType.Incident;
            var category = Store.Find<CategoryInfo>(template.CategoryId);
            return new ItemInfo
            {
                Type = type,
                TypeName = type.ToString(),
                ProjectId = template.ProjectId,
                ProjectName = AsdkQuery.ProjectName(template.ProjectId),
                CategoryId = template.CategoryId,
                CategoryName = template.CategoryName,
                CategoryHierarchy = category?.Hierarchy,
                ServiceId = template.ServiceId,
                ServiceName = template.ServiceName,
                CiId = template.CiId,
                CiName = template.CiName,
                CustomerId = template.CustomerId,
                CustomerName = template.CustomerName,
                CompanyId = template.CompanyId,
                CompanyName = template.CompanyName,
                GroupId = template.GroupId,
                GroupName = template.GroupName,
                ResponsibleId = template.ResponsibleId,
                ResponsibleName = template.ResponsibleName,
                ImpactId = template.ImpactId,
                UrgencyId = template.UrgencyId,
                PriorityId = template.PriorityId,
                Subject = template.Name,
                Additionals = new List<FieldDataInfo>(),
            };
        }

        /// <summary>
        /// The project's templates for the item type (and those for any type), by name.
        /// </summary>
        public List<ItemTemplateInfo> ListbyProject(int projectId, RenlazaType itemType)
        {
            return Store.Table<ItemTemplateInfo>().ToList()
                .Where(x => x.ProjectId == projectId && (x.CaseType == null || AsdkQuery.SameKind(x.CaseType.Value, itemType)))
                .OrderBy(x => x.Name)
                .Select(Described)
                .ToList();
        }

        /// <summary>
        /// Replaces the stored template that has its Id. The names that a read filled in (see
        /// <see cref="GetObject"/>) are not kept, nor stored names whose Id changed, so that they
        /// are read again from the store.
        /// </summary>
        public void Update(ItemTemplateInfo itemTemplateToUpdate)
        {
            lock (Sync)
            {
                var table = Store.Table<ItemTemplateInfo>();
                var stored = itemTemplateToUpdate == null ? null : Store.Find<ItemTemplateInfo>(itemTemplateToUpdate.Id);
                if (stored == null)
                {
                    throw new ArgumentException("InvalidTemplateId");
                }

                var before = Described(stored);
                foreach (var name in typeof(ItemTemplateInfo).GetProperties().Where(x => x.PropertyType == typeof(string) && x.Name.Length > 4 && x.Name.EndsWith("Name")))
                {
                    var id = typeof(ItemTemplateInfo).GetProperty(name.Name.Substring(0, name.Name.Length - 4) + "Id");
                    if (id != null && Equals(name.GetValue(itemTemplateToUpdate, null), name.GetValue(before, null))
                        && (name.GetValue(stored, null) == null || !Equals(id.GetValue(itemTemplateToUpdate, null), id.GetValue(stored, null))))
                    {
                        name.SetValue(itemTemplateToUpdate, null, null);
                    }
                }

                table[table.IndexOf(stored)] = itemTemplateToUpdate;
            }
        }

        private static ItemTemplateInfo Described(ItemTemplateInfo template)
        {
            var copy = AsdkQuery.Copy(template);
            copy.CategoryName = copy.CategoryName ?? (copy.CategoryId > 0 ? Store.Find<CategoryInfo>(copy.CategoryId)?.Name : null);
            copy.ServiceName = copy.ServiceName ?? AsdkQuery.ServiceName(copy.ServiceId);
            copy.CiName = copy.CiName ?? AsdkQuery.CiName(copy.CiId);
            copy.CustomerName = copy.CustomerName ?? AsdkQuery.UserName(copy.CustomerId);
            copy.UserName = copy.UserName ?? AsdkQuery.UserName(copy.UserId);
            copy.CompanyName = copy.CompanyName ?? AsdkQuery.CompanyName(copy.CompanyId);
            copy.GroupName = copy.GroupName ?? AsdkQuery.GroupName(copy.GroupId);
            copy.ResponsibleName = copy.ResponsibleName ?? AsdkQuery.UserName(copy.ResponsibleId);
            return copy;
        }
    }
}
