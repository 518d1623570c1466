/*
 * Holds a downloaded dictionary of JSON-array lists and turns it into three cascading choice
 * lists, entity, category and element, plus lookups of single field rows. Reload queues a
 * background download that swaps the whole dictionary under a lock and then calls the caller's
 * callback. GetItemCount and GetItemLabel route by control id to the entity, category or element
 * builder. Each later list is rebuilt from the labels picked in the earlier ones, so every index
 * in selectedIndexes refers to a list as it stands for the current data and earlier picks.
 * GetSelection and GetRow turn those indexes back into labels and a matching row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using System.Threading;
using System.Linq;

namespace IxvoDex
{
    public class XwordData
    {
        /// <summary>
        /// Maps a data key such as "fields", "uda" or "html_snippets" to a list whose items are
        /// JArray nodes held as object. Every reader locks on this field before touching it.
        /// </summary>
        private Dictionary<String, List<Object>> _rawData = new Dictionary<String, List<Object>>();
        /// <summary>
        /// The base SynchronizationContext's Post queues the delegate to the thread pool, so the
        /// download runs off the calling thread.
        /// </summary>
        private SynchronizationContext _context = new SynchronizationContext();

        /// <summary>
        /// Becomes true once a download has returned a non-empty dictionary. While it is false,
        /// GetValues returns empty lists.
        /// </summary>
        public bool HasData
        {
            get
            {
                lock (_rawData)
                {
                    return _rawData.Count > 0;
                }
            }
        }

        public delegate void XwordDataLoadedCallback();

        /// <summary>
        /// Returns at once. The callback travels as the Post state and runs on the worker thread
        /// only after a successful download.
        /// </summary>
        public void Reload(XwordDataLoadedCallback callback)
        {
            _context.Post(doReload, callback);
        }

        private void doReload(object state)
        {
            bool isSucceed = false;
            // Makes up to three attempts and stops at the first success. If all three fail, one
            // message box appears, the callback is skipped and the previous data stays in place.
            for (int i = 1; i <= 3; i++)
            {
                try
                {
                    ThisAddIn.Logger.Info($"Start downloading xword data attempt {i}");
                    // Any exception thrown here sends control to the catch, which counts as a
                    // failed attempt.
                    Dictionary<String, List<Object>> dict = ZenrorioClient.GetXwordData();
                    lock (_rawData)
                    {
                        // Replaces the whole dictionary rather than merging, so keys absent from
                        // the new download disappear from every later lookup.
                        _rawData = dict;
                    }
                    isSucceed = true;
                    MessageBox.Show($"Xword data is loaded successfully.");
                    break;
                }
                catch (Exception e)
                {
                    ThisAddIn.Logger.Error("Failed to download Xword data", e);
                    // The error box appears only after the third failure. Earlier failures are
                    // only logged.
                    if (i == 3)
                    {
                        MessageBox.Show($"Failed to download Xword data");
                    }
                    continue;
                }
            }
            // A null callback fails the type test, so Reload(null) just loads the data.
            if (isSucceed && state is XwordDataLoadedCallback)
            {
                (state as XwordDataLoadedCallback).Invoke();
            }
        }

        public int GetItemCount(String controlId, Dictionary<String, int> selectedIndexes)
        {
            return GetValues(controlId, selectedIndexes).Count;
        }

        /// <summary>
        /// Rebuilds the list on every call, so index must be below GetItemCount for the same
        /// control id and selections, or the list indexer throws.
        /// </summary>
        public String GetItemLabel(String controlId, int index, Dictionary<String, int> selectedIndexes)
        {
            return GetValues(controlId, selectedIndexes)[index];
        }

        /// <summary>
        /// An unknown controlId, or no data, gives an empty list. An exception inside a builder is
        /// logged and also leaves the empty list, so malformed data shows as no choices rather than
        /// an error.
        /// </summary>
        private List<String> GetValues(String controlId, Dictionary<String, int> selectedIndexes)
        {
            List<String> values = new List<string>();
            if (!HasData)
            {
                return values;
            }

            switch (controlId)
            {
                case "entity":
                    try
                    {
                        values = GetEntityValues();
                    }
                    catch (Exception x) { ThisAddIn.Logger.Error($"Error on GetEntityValues ： {x.Message}"); }
                    break;
                case "category":
                    try
                    {
                        values = GetCategoryValues(selectedIndexes);
                    }
                    catch (Exception x) { ThisAddIn.Logger.Error($"Error on GetCategoryValues ： {x.Message}"); }
                    break;
                case "element":
                    try
                    {
                        values = GetElementValues(selectedIndexes);
                    }
                    catch (Exception x) { ThisAddIn.Logger.Error($"Error on GetElementValues ： {x.Message}"); }
                    break;
            }

            return values;
        }

        /// <summary>
        /// The four fixed labels always come first, and optional groups follow in a fixed order.
        /// Positions shift with the data: with portfolio and aegis reports present, index 4 is
        /// "Portfolio", but with only aegis reports it is "Aegis PDF". An entity index is therefore
        /// only valid against the data it was picked from.
        /// </summary>
        private List<String> GetEntityValues()
        {
            List<String> values = new List<string>();

            values.Add("Client");
            values.Add("Partner");
            values.Add("Adviser");
            values.Add("XTools");

            // Check for data availability as appropriate
            lock (_rawData)
            {
                // Both portfolio entries depend on portfolio_reports being non-empty, even though
                // "Portfolio Values" later reads portfolio_value_reports.
                if (_rawData.ContainsKey("portfolio_reports") && _rawData["portfolio_reports"].Count > 0)
                {
                    values.Add("Portfolio");
                    values.Add("Portfolio Values");
                }
                if (_rawData.ContainsKey("aegis_reports") && _rawData["aegis_reports"].Count > 0)
                {
                    values.Add("Aegis PDF");
                    values.Add("Aegis Tables");
                    values.Add("Aegis Values");
                    values.Add("Aegis Tools");
                }
                if (_rawData.ContainsKey("html_snippets") && _rawData["html_snippets"].Count > 0)
                {
                    values.Add("Code Library");
                }
            }

            return values;
        }

        /// <summary>
        /// Resolves the entity label from its index first. A missing "entity" key returns an empty
        /// list, while an out-of-range index throws, and GetValues catches that.
        /// </summary>
        private List<String> GetCategoryValues(Dictionary<String, int> selectedIndexes)
        {
            List<String> values = new List<String>();
            String entity = String.Empty;

            try
            {
                entity = GetEntityValues()[selectedIndexes["entity"]];
            }
            catch (KeyNotFoundException) { return values; }

            switch (entity)
            {
                case "XTools":
                    lock (_rawData)
                    {
                        if (_rawData.ContainsKey("uda"))
                        {
                            // Each uda node is a JArray whose first item is a category name. Its
                            // second item is read later by GetElementValues.
                            foreach (var node in _rawData["uda"])
                            {
                                var node_list = node as JArray;

                                if (node_list.Count > 0)
                                {
                                    values.Add(node_list[0].ToString());
                                }
                                else
                                {
                                    // Nodes without a first item are logged and skipped, so one
                                    // bad node does not empty the list.
                                    ThisAddIn.Logger.Warn($"'{entity}' node contains empty list");
                                }

                            }
                        }
                    }
                    break;
                case "Portfolio":
                    lock (_rawData)
                    {
                        if (_rawData.ContainsKey("portfolio_reports"))
                        {
                            foreach (var node in _rawData["portfolio_reports"])
                            {
                                var node_list = node as JArray;

                                if (node_list.Count > 0)
                                {
                                    values.Add(node_list[0].ToString());
                                }
                                else
                                {
                                    ThisAddIn.Logger.Warn($"'{entity}' node contains empty list");
                                }

                            }
                        }
                    }
                    break;
                case "Portfolio Values":
                    lock (_rawData)
                    {
                        if (_rawData.ContainsKey("portfolio_value_reports"))
                        {
                            foreach (var node in _rawData["portfolio_value_reports"])
                            {
                                var node_list = node as JArray;

                                // Value report nodes keep their label at index 1, so they need at
                                // least two items to count.
                                if (node_list.Count > 1)
                                {
                                    values.Add(node_list[1].ToString());
                                }
                                else
                                {
                                    ThisAddIn.Logger.Warn($"'{entity}' node contains empty list");
                                }

                            }
                        }
                    }
                    break;
                case "Aegis Tables":
                    lock (_rawData)
                    {
                        if (_rawData.ContainsKey("aegis_reports"))
                        {
                            foreach (var node in _rawData["aegis_reports"])
                            {
                                var node_list = node as JArray;

                                if (node_list.Count > 0)
                                {
                                    values.Add(node_list[0].ToString());
                                }
                                else
                                {
                                    ThisAddIn.Logger.Warn($"'{entity}' node contains empty list");
                                }

                            }
                        }
                    }
                    break;
                // These three entities have fixed categories that do not depend on the downloaded
                // data.
                case "Aegis Values":
                    values.Add("Aegis Value");
                    break;
                case "Aegis PDF":
                    values.Add("Aegis PDF");
                    break;
                case "Aegis Tools":
                    values.Add("TAF");
                    values.Add("Recommendation");
                    break;
                case "Code Library":
                    lock (_rawData)
                    {
                        if (_rawData.ContainsKey("html_snippets"))
                        {
                            foreach (var node in _rawData["html_snippets"])
                            {
                                var node_list = node as JArray;

                                if (node_list.Count > 0)
                                {
                                    values.Add(node_list[0].ToString());
                                }
                                else
                                {
                                    ThisAddIn.Logger.Warn($"'{entity}' node contains empty list");
                                }

                            }
                        }
                    }
                    break;
                case "Adviser":
                    lock (_rawData)
                    {
                        if (_rawData.ContainsKey("fields"))
                        {
                            // The Adviser's rows live in the second list of "fields", and each row
                            // holds its category at index 1.
                            foreach (var node in (_rawData["fields"][1] as JArray))
                            {
                                var node_list = node as JArray;
                                if (node_list.Count > 1)
                                {
                                    values.Add(node_list[1].ToString());
                                }
                                else
                                {
                                    ThisAddIn.Logger.Warn($"'{entity}' sub node contains less than 2 subnode");
                                }
                            }
                        }
                    }
                    break;
                default:
                    lock (_rawData)
                    {
                        if (_rawData.ContainsKey("fields"))
                        {
                            // Client, Partner and any other entity label read the first list of
                            // "fields".
                            foreach (var node in (_rawData["fields"][0] as JArray))
                            {
                                var node_list = node as JArray;
                                if (node_list.Count > 1)
                                {
                                    values.Add(node_list[1].ToString());
                                }
                                else
                                {
                                    ThisAddIn.Logger.Warn($"'{entity}' sub node contains less than 2 subnode");
                                }
                            }
                        }
                    }
                    break;
            }

            // Removes duplicates and sorts, so a category shared by many rows appears once, and
            // the category index refers to this sorted list. For example, categories "Name",
            // "Address", "Name" become ["Address", "Name"], so index 1 means "Name".
            values = (from e in values.Distinct()
                      orderby e
                      select e).ToList();

            return values;
        }

        /// <summary>
        /// Resolves entity and category from their indexes. The category list is rebuilt through
        /// GetCategoryValues, so the index is applied to the same sorted list the user saw.
        /// </summary>
        private List<String> GetElementValues(Dictionary<String, int> selectedIndexes)
        {
            List<String> values = new List<string>();
            String entity = String.Empty;
            String category = String.Empty;

            try
            {
                entity = GetEntityValues()[selectedIndexes["entity"]];
                category = GetCategoryValues(selectedIndexes)[selectedIndexes["category"]];
            }
            catch (KeyNotFoundException) { return values; }

            switch (entity)
            {
                case "XTools":
                    lock (_rawData)
                    {
                        if (_rawData.ContainsKey("uda"))
                        {
                            foreach (var node in _rawData["uda"])
                            {
                                var node_list = node as JArray;

                                // The warning for nodes that are too short is logged for every
                                // scanned node, including ones before the match.
                                if (node_list.Count > 1)
                                {
                                    if (node_list[0].ToString() == category)
                                    {
                                        // The second item of the matching uda node is the element
                                        // list. Only the first node with that name is used,
                                        // because of the break after it.
                                        foreach (var sub_node in (node_list[1] as JArray))
                                        {
                                            values.Add(sub_node.ToString());
                                        }
                                        break;
                                    }
                                }
                                else
                                {
                                    ThisAddIn.Logger.Warn($"'{entity}' node contains less than 2 sub node");
                                }

                            }
                        }
                    }
                    break;
                case "Portfolio":
                    lock (_rawData)
                    {
                        if (_rawData.ContainsKey("portfolio_reports"))
                        {
                            foreach (var node in _rawData["portfolio_reports"])
                            {
                                var node_list = node as JArray;

                                if (node_list.Count > 1)
                                {
                                    if (node_list[0].ToString() == category)
                                    {
                                        foreach (var sub_node in (node_list[1] as JArray))
                                        {
                                            // Each portfolio sub node is a JArray whose item at
                                            // index 1 is the element label. GeneratePortfolioText
                                            // later matches that same position.
                                            values.Add(((sub_node as JArray)[1]).ToString());
                                        }
                                        break;
                                    }
                                }
                                else
                                {
                                    ThisAddIn.Logger.Warn($"'{entity}' node contains less than 2 sub node");
                                }

                            }
                        }
                    }
                    break;
                case "Portfolio Values":
                    // The report label was already chosen as the category, so the element list is
                    // a single fixed entry.
                    values.Add("Value");
                    break;
                case "Aegis Tables":
                    lock (_rawData)
                    {
                        if (_rawData.ContainsKey("aegis_reports"))
                        {
                            foreach (var node in _rawData["aegis_reports"])
                            {
                                var node_list = node as JArray;

                                if (node_list.Count > 1)
                                {
                                    if (node_list[0].ToString() == category)
                                    {
                                        foreach (var sub_node in node_list[1] as JArray)
                                        {
                                            values.Add(((sub_node as JArray)[1]).ToString());
                                        }
                                        break;
                                    }
                                }
                                else
                                {
                                    ThisAddIn.Logger.Warn($"'{entity}' node contains less than 2 sub node");
                                }

                            }
                        }
                    }
                    break;
                case "Aegis Values":
                    lock (_rawData)
                    {
                        if (_rawData.ContainsKey("aegis_value_reports"))
                        {
                            foreach (var node in _rawData["aegis_value_reports"])
                            {
                                var node_list = node as JArray;

                                // Lists every aegis value report label whatever the category,
                                // since that entity only ever offers the category "Aegis Value".
                                if (node_list.Count > 1)
                                {
                                    values.Add(node_list[1].ToString());
                                }
                                else
                                {
                                    ThisAddIn.Logger.Warn($"'{entity}' node contains less than 2 sub node");
                                }

                            }
                        }
                    }
                    break;
                case "Aegis PDF":
                    values.Add("Aegis PDF");
                    break;
                case "Aegis Tools":
                    // "Recommendation" offers only "Report". Every other category, in practice
                    // "TAF", offers four fixed choices.
                    if (category == "Recommendation")
                    {
                        values.Add("Report");
                    }
                    else
                    {
                        values.Add("All at Entered");
                        values.Add("Latest at Entered");
                        values.Add("Latest");
                        values.Add("Specific Order");
                    }
                    break;
                case "Code Library":
                    lock (_rawData)
                    {
                        if (_rawData.ContainsKey("html_snippets"))
                        {
                            foreach (var node in _rawData["html_snippets"])
                            {
                                var node_list = node as JArray;

                                if (node_list.Count > 1)
                                {
                                    if (node_list[0].ToString() == category)
                                    {
                                        foreach (var sub_node in (node_list[1] as JArray))
                                        {
                                            // Code library sub nodes carry the snippet name at
                                            // index 0. GenerateCodeLibrary reads the HTML from
                                            // index 1.
                                            values.Add(((sub_node as JArray)[0]).ToString());
                                        }
                                        break;
                                    }
                                }
                                else
                                {
                                    ThisAddIn.Logger.Warn($"'{entity}' node contains less than 2 sub node");
                                }

                            }
                        }
                    }
                    break;
                case "Adviser":
                    lock (_rawData)
                    {
                        if (_rawData.ContainsKey("fields"))
                        {
                            foreach (var node in (_rawData["fields"][1] as JArray))
                            {
                                var node_list = node as JArray;
                                if (node_list.Count > 2)
                                {
                                    // There is no break here, so every row in the chosen category
                                    // adds its element name at index 2. Duplicates are removed
                                    // below.
                                    if (node_list[1].ToString() == category)
                                        values.Add(node_list[2].ToString());
                                }
                                else
                                {
                                    ThisAddIn.Logger.Warn($"'{entity}' node contains less than 3 sub node");
                                }
                            }
                        }
                    }
                    break;
                default:
                    lock (_rawData)
                    {
                        if (_rawData.ContainsKey("fields"))
                        {
                            foreach (var node in (_rawData["fields"][0] as JArray))
                            {
                                var node_list = node as JArray;
                                if (node_list.Count > 2)
                                {
                                    if (node_list[1].ToString() == category)
                                        values.Add(node_list[2].ToString());
                                }
                                else
                                {
                                    ThisAddIn.Logger.Warn($"'{entity}' node contains less than 3 sub node");
                                }
                            }
                        }
                    }
                    break;
            }

            // Sorted like the categories, so the element index refers to this ordered,
            // de-duplicated list.
            values = (from e in values.Distinct()
                      orderby e
                      select e).ToList();

            return values;
        }

        /// <summary>
        /// Builds the chosen labels in the order entity, category, element. That order matters
        /// because each later list is rebuilt from the earlier picks.
        /// </summary>
        public List<String> GetSelection(Dictionary<String, int> selectedIndexes)
        {
            List<String> selection = new List<String>();
            try
            {
                // Each level is optional. Any exception, such as an out-of-range index, silently
                // ends the loop and returns the labels gathered so far. A valid entity with a bad
                // category index therefore yields a one-item list.
                if (selectedIndexes.ContainsKey("entity"))
                {
                    selection.Add(GetEntityValues()[selectedIndexes["entity"]]);
                }

                if (selectedIndexes.ContainsKey("category"))
                {
                    selection.Add(GetCategoryValues(selectedIndexes)[selectedIndexes["category"]]);
                }

                if (selectedIndexes.ContainsKey("element"))
                {
                    selection.Add(GetElementValues(selectedIndexes)[selectedIndexes["element"]]);
                }
            }
            catch { }
            return selection;
        }

        /// <summary>
        /// Needs at least three labels. Scans the Adviser's or the common field list for the first
        /// row whose index 1 and index 2 equal the category and element. Returns that row as a
        /// JArray, or null when nothing matches or "fields" is absent.
        /// </summary>
        public object GetRow(List<String> selections)
        {
            String entity = selections[0];
            String category = selections[1];
            String element = selections[2];

            lock (_rawData)
            {
                if (_rawData.ContainsKey("fields"))
                {
                    foreach (var node in (_rawData["fields"][entity == "Adviser" ? 1 : 0] as JArray))
                    {
                        // x[1] = category x[2] = element

                        if (((node as JArray)[1]).ToString() == category && ((node as JArray)[2]).ToString() == element)
                        {
                            // The JArray is returned straight from the stored data, after the lock
                            // is released.
                            return node;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Builds a map from display label to value for the Client address "type" options, reading
        /// items shaped [value, label] from index 3 of the row. If the row is missing, row is null
        /// and the cast-then-index throws NullReferenceException.
        /// </summary>
        public Dictionary<String, String> GetAddressTypes()
        {
            List<String> selection = new List<String>();
            selection.Add("Client");
            selection.Add("List");
            selection.Add("Address");

            var row = GetRow(selection);
            Dictionary<String, String> addressTypes = new Dictionary<String, String>();

            foreach (var subNode in (((row as JArray)[3]) as JArray))
            {
                if (((subNode as JArray)[0]).ToString() == "type")
                {
                    foreach (var item in (((subNode as JArray)[3]) as JArray))
                    {
                        // Dictionary.Add throws ArgumentException on a repeated label.
                        addressTypes.Add(((item as JArray)[1]).ToString(), ((item as JArray)[0]).ToString());
                    }
                }
            }
            // Added last with the same key and value. If the data already holds a "Preferred"
            // label, this Add throws.
            addressTypes.Add("Preferred", "Preferred");
            return addressTypes;
        }

        /// <summary>
        /// Returns the stored list itself, and holds the lock only for the lookup, so callers
        /// iterate it outside the lock. A missing key gives null.
        /// </summary>
        public List<Object> GetData(String key)
        {
            lock(_rawData)
            {
                if(_rawData.ContainsKey(key))
                {
                    return _rawData[key];
                }
            }

            return null;
        }
    }
}
