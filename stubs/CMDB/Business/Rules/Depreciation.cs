// Stand-in for the maker's Renlaza.CMDB.Business.Rules.Depreciation: the members the project calls.
namespace Renlaza.CMDB.Business.Rules
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using Renlaza.CMDB.Entities;

    /// <summary>
    /// The straight-line depreciation of a CI: its price less its residual value, spread evenly
    /// over its useful life (in years) from its accept date (else its installation date, else its
    /// creation date). A CI without a price, a useful life or a start date has no schedule.
    /// </summary>
    public partial class Depreciation
    {
        /// <summary>
        /// One row per year of the useful life (the last one shorter when the life has months).
        /// </summary>
        public List<DepreciationInfo> ListAnnual(CIInfo ci)
        {
            return Schedule(ci, 12);
        }

        /// <summary>
        /// One row per month of the useful life.
        /// </summary>
        public List<DepreciationInfo> ListMonthly(CIInfo ci)
        {
            return Schedule(ci, 1);
        }

        /// <summary>
        /// The rows of periods of that many months: the period's end, its depreciation, the
        /// depreciation so far and the book value left (to the cent; the last period takes the
        /// rounding, so the book value ends at the residual value).
        /// </summary>
        private static List<DepreciationInfo> Schedule(CIInfo ci, int monthsPerPeriod)
        {
            if (ci == null)
            {
                throw new ArgumentNullException(nameof(ci));
            }

            var result = new List<DepreciationInfo>();
            var start = ci.AcceptDate ?? ci.InstallationDate ?? ci.CreatedDate;
            decimal price, life, residual = 0;
            if (start == null || !TryParse(ci.Price, out price) || !TryParse(ci.UsefulLife, out life)
                || (!string.IsNullOrWhiteSpace(ci.ResidualValue) && !TryParse(ci.ResidualValue, out residual)))
            {
                return result;
            }

            var months = (int)Math.Round(life * 12, MidpointRounding.AwayFromZero);
            if (months <= 0 || price <= 0)
            {
                return result;
            }

            var depreciable = Math.Max(price - Math.Max(residual, 0), 0);
            var total = 0m;
            for (var done = 0; done < months; done += monthsPerPeriod)
            {
                var end = Math.Min(done + monthsPerPeriod, months);
                var accumulated = end == months ? depreciable : Math.Round(depreciable * end / months, 2, MidpointRounding.AwayFromZero);
                result.Add(new DepreciationInfo
                {
                    FinalDate = start.Value.Date.AddMonths(end).AddDays(-1),
                    Value = accumulated - total,
                    ValueTotal = accumulated,
                    ValueBook = price - accumulated
                });
                total = accumulated;
            }

            return result;
        }

        /// <summary>
        /// Reads an amount or a number of years written invariantly or in the current culture.
        /// </summary>
        private static bool TryParse(string text, out decimal value)
        {
            value = 0;
            if (string.IsNullOrWhiteSpace(text))
            {
                return false;
            }

            const NumberStyles Styles = NumberStyles.Number | NumberStyles.AllowCurrencySymbol;
            return decimal.TryParse(text.Trim(), Styles, CultureInfo.InvariantCulture, out value)
                || decimal.TryParse(text.Trim(), Styles, CultureInfo.CurrentCulture, out value);
        }
    }
}
