/*
 * Builds a report command string of the form "<:=entity.DoReport.app.category(portfolios='...',
 * ...):> " from form inputs and a JSON array that describes the report. Element 0 of that array
 * gives the report category and element 2 the date mode, while full reports also read sort and
 * group maps from elements 3 and 4. Each private helper returns either an empty string or a
 * fragment that starts with ", ", so the fragments chain after the portfolios argument without
 * stray commas. The isAegis flag picks the app name and also drops the subfund exclusion.
 */
using Newtonsoft.Json.Linq;
using System;

namespace IxvoDex
{
    public class PortfolioBuilder
    {
        public static string BuildPortfolioValueReport(bool isAegis, JArray data, string entity, string portfolio, string dateChoice, string startDate, string endDate, bool endDateVariable, string period, string subfundExcluded)
        {
            string reportCategory = data[0].Value<string>();
            string validDates = data[2].Value<string>();

            string periodString = string.Empty;
            string appString = (isAegis) ? "aegisv" : "ipsv";

            // A period is added only for the "fumfee" category and only when one is given; for
            // example period "q1" becomes , period="q1" with double quotes, unlike the
            // single-quoted parameters.
            if (reportCategory == "fumfee" && !String.IsNullOrEmpty(period))
            {
                periodString = ", period=\"" + period + "\"";
            }

            return ("<:=" + entity + ".DoReport." + appString + "." + reportCategory + "(portfolios='" + portfolio + "'" +
                    GetDateString(validDates, dateChoice, startDate, endDate)
                    + GetExclusions(isAegis, subfundExcluded)
                    + GetEndDateString(endDate, endDateVariable)
                    + periodString
                    + "):> ");
        }

        /// <summary>
        /// Same prefix and date, exclusion and end-date handling as the value report, plus sort,
        /// group, table format and optional flags; chart is inserted verbatim with no separator
        /// added.
        /// </summary>
        public static string BuildPortfolioReport(bool isAegis, JArray data, string entity, string portfolio, string dateChoice, string startDate, string endDate,
                                                    string sort, string group, string format, string subfundExcluded, bool endDateVariable, string reportBasis,
                                                    string fees, string taxes, string enhancedCash, string IRR, string assetClass, string chart)
        {
            string appString = (isAegis) ? "aegisx" : "ips";

            string reportCategory = data[0].Value<string>();
            string validDates = data[2].Value<string>();
            // Each map is an array of [key, value] pairs looked up by GetStringFromMap.
            JArray sortMap = data[3] as JArray;
            JArray groupMap = data[4] as JArray;

            return ("<:=" + entity + ".DoReport." + appString + "." + reportCategory + "(portfolios='" + portfolio + "'" +
                    GetDateString(validDates, dateChoice, startDate, endDate)
                    + GetExclusions(isAegis, subfundExcluded)
                    + GetEndDateString(endDate, endDateVariable)
                    + GetStringFromMap(sortMap, sort, "sort")
                    + GetStringFromMap(groupMap, group, "group")
                    + GetFormatString(format)
                    + GetABBAOptions(fees, "fees")
                    + GetABBAOptions(taxes, "taxes")
                    + GetABBAOptions(reportBasis, "marketdate")
                    + GetABBAOptions(enhancedCash, "enhanced_cash")
                    + GetABBAOptions(IRR, "irr")
                    + GetABBAOptions(assetClass, "dominate_asset")
                    + chart
                    + "):> ");
        }

        private static string GetABBAOptions(string ABBAOption, string fieldName)
        {
            // A null or empty option leaves the parameter out entirely; for example fees "yes"
            // gives , fees='yes'.
            if (String.IsNullOrEmpty(ABBAOption))
            {
                return string.Empty;
            }

            return ", " + fieldName + "='" + ABBAOption + "'";
        }

        /// <summary>
        /// dateType "none" omits the date entirely. A choice of "Other" formats the entered dates,
        /// as "start-end" unless the type is "single", and any other choice is passed through as
        /// the date value itself.
        /// </summary>
        private static string GetDateString(string dateType, string dateChoice, string startDate, string endDate)
        {
            if (dateType == "none")
            {
                return string.Empty;
            }

            if (dateChoice == "Other")
            {
                string beginDateString = FormHelper.GetDateString(startDate);

                if (dateType != "single")//for period map
                {
                    string endDateString = FormHelper.GetDateString(endDate);
                    return (", date='" + beginDateString + "-" + endDateString + "'");
                }
                else
                {
                    return (", date='" + beginDateString + "'");
                }
            }
            else //dateOption
            {
                return ", date='" + dateChoice + "'";
            }
        }

        private static string GetExclusions(bool isAegis, string subfundExcluded)
        {
            if(isAegis)
            {
                return string.Empty;
            }

            // The non-aegis path lowercases the flag text, so "True" becomes 'true';
            // subfundExcluded must not be null here.
            return ", exclude_subfunds='" + subfundExcluded.ToLower() + "'";
        }

        private static string GetEndDateString(string endDate, bool endDateVariable)
        {
            if (!endDateVariable)
            {
                return string.Empty;
            }

            // The end date is wrapped in percent signs, so "x" becomes end_date='%x%'.
            return (", end_date='%" + endDate + "%'");
        }

        private static string GetStringFromMap(JArray map, string data, string paramName)
        {
            // The first pair whose key equals data wins, and its value goes through
            // FormHelper.GetPythonString; when no key matches, the parameter is omitted.
            foreach (JToken mapToken in map)
            {
                JArray mapItem = mapToken as JArray;
                if (data == mapItem[0].Value<string>())
                {
                    return (", " + paramName + "='" + FormHelper.GetPythonString(mapItem[1].Value<string>()) + "'");
                }
            }
            return string.Empty;
        }

        private static string GetFormatString(string format)
        {
            if (String.IsNullOrEmpty(format))
            {
                return string.Empty;
            }

            return (", table_format='" + FormHelper.GetPythonString(format) + "'");
        }
    }
}
