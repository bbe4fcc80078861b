/*
 * Fills Word tables in a container's XML by copying template rows once for each element that an
 * XPath query selects from a data node. Each public method finds the container's first table and
 * reads XPath text from content controls looked up by fixed tags. It appends the optional
 * restriction string to that XPath, then runs DocxHelper.Transform on the copied rows or on the
 * whole table. The variants differ in which template rows they use and where nested data goes. Any
 * failure is rethrown as DocxGenerationException with a method-specific resource message and the
 * original as inner exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;
using DocxGenerator.Exceptions;
using DocxGenerator.Properties;

namespace DocxGenerator.Helpers
{
    public static class DocxTableHelper
    {
        /// <summary>
        /// WordprocessingML main namespace. The table, row, cell and vMerge names below match only
        /// elements in it.
        /// </summary>
        private const string WordNamespace = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";

        private static readonly XName TableTag = XName.Get("tbl", WordNamespace);
        private static readonly XName RowTag = XName.Get("tr", WordNamespace);

        ///  Перебор и трансформация значений строк таблицы
        public static object FillTable(this XContainer container, XNode data, string restriction = null)
        {
            try
            {
                // Only the first table among all descendants is filled. If the container has none,
                // tableElement stays null and the final return yields null.
                var tableElement = container.Descendants(TableTag).FirstOrDefault();

                if (tableElement != null)
                {
                    // The last row is the template. Earlier rows, such as headers, stay where they
                    // are, and new rows are appended after them.
                    var tmplRow = tableElement.Elements(RowTag).LastOrDefault();

                    if (tmplRow == null)
                    {
                        return tableElement;
                    }

                    var xpath = DocxHelper.GetXpathFromContentControl(
                        DocxHelper.GetContentControlByTag(container, "RowsDataContext"));

                    // Without an XPath the template row is kept as it is, so the table still shows
                    // its placeholder row.
                    if (string.IsNullOrWhiteSpace(xpath))
                    {
                        return tableElement;
                    }

                    // restriction is joined as plain text, so it must be a valid XPath suffix:
                    // "//Item" plus "[Price>0]" gives "//Item[Price>0]". The query runs only when
                    // Add enumerates it below.
                    var rows = data.XPathSelectElements(xpath + restriction);

                    // Removing the template first keeps it out of the output. Its children still
                    // have it as parent, so adding them to new rows copies them instead of moving
                    // them.
                    tmplRow.Remove();

                    XName cellTag = XName.Get("tc", WordNamespace);
                    // Each selected data element yields one row. Non-cell children such as row
                    // properties are copied as they are, and each cell goes through Transform with
                    // that element as context. With three matches the table gains three rows; with
                    // none, it ends without the template row.
                    tableElement.Add(from d in rows
                        select new XElement(RowTag,
                            tmplRow.Elements()
                                .Where(r => r.Name != cellTag),
                            from tc in tmplRow.Elements(cellTag)
                            select DocxHelper.Transform(tc, d)
                        )
                    );
                }

                return tableElement;
            }
            catch (Exception e)
            {
                throw new DocxGenerationException(Resources.FillTableError, e);
            }
        }

        /// <summary>
        /// Transforms the whole table once, using as context the first element that the
        /// ConstantTableDataContext XPath selects, or the data node itself if nothing matches.
        /// Returns null when the container has no table.
        /// </summary>
        public static object FillConstantTable(this XContainer container, XNode data, string restriction = null)
        {
            try
            {
                var tableElement = container.Descendants(TableTag).FirstOrDefault();

                if (tableElement == null)
                {
                    return null;
                }

                var xpath = DocxHelper.GetXpathFromContentControl(
                    DocxHelper.GetContentControlByTag(container, "ConstantTableDataContext"));

                // XPathSelectElement returns only the first match; any further matches are
                // ignored.
                var row = data.XPathSelectElement(xpath + restriction);

                return DocxHelper.Transform(tableElement, row == null ? data : row);
            }
            catch (Exception e)
            {
                throw new DocxGenerationException(Resources.FillConstantTableError, e);
            }
        }

        /// <summary>
        /// Uses three consecutive template rows chosen by the TemplateRowNumber control. For each
        /// first-level data element it writes a first row, then that element's second-level rows,
        /// then its third-level rows.
        /// </summary>
        public static object FillComplexTable(this XContainer container, XNode data, string restriction = null)
        {
            try
            {
                var tableElement = container.Descendants(TableTag).FirstOrDefault();

                if (tableElement == null)
                {
                    return null;
                }

                var tmplRows = tableElement.Elements(RowTag).ToArray();

                int tmplRowIndex;
                var templateRowNumberContentControl = DocxHelper.GetContentControlByTag(container, "TemplateRowNumber");
                // TemplateRowNumber is 1-based and needs two rows after it. With five rows, "3"
                // passes (4 < 5) and picks rows 3, 4 and 5. "4" fails (5 >= 5) and returns the
                // table unchanged, as does a missing control or non-numeric text.
                if (templateRowNumberContentControl == null || 
                    !int.TryParse(templateRowNumberContentControl.Value, out tmplRowIndex) ||
                    tmplRowIndex < 1 || tmplRowIndex + 1 >= tmplRows.Count())
                {
                    return tableElement;
                }

                var firstTmplRow = tmplRows.ElementAt(tmplRowIndex - 1);
                var secondTmplRow = tmplRows.ElementAt(tmplRowIndex);
                var thirdTmplRow = tmplRows.ElementAt(tmplRowIndex + 1);

                // Every row from the first template row to the end is removed, including any rows
                // after the third template; earlier rows stay as a header. ToArray fixes the
                // sequence before removal starts.
                foreach (var row in tmplRows.Skip(tmplRowIndex - 1).ToArray())
                {
                    row.Remove();
                }

                var firstRowXpath = DocxHelper.GetXpathFromContentControl(
                    DocxHelper.GetContentControlByTag(container, "FirstRowDataContext"));
                var firstRows = data.XPathSelectElements(firstRowXpath + restriction).ToArray();

                foreach (var d in firstRows)
                {
                    var trfmTemplateFirstRow = (XElement)DocxHelper.Transform(firstTmplRow, d);
                    tableElement.Add(trfmTemplateFirstRow);

                    // Second- and third-level XPaths are evaluated against the current first-level
                    // element without the restriction. Their content controls are looked up again
                    // on each pass.
                    var secondRows = d.XPathSelectElements(
                        DocxHelper.GetXpathFromContentControl(
                            DocxHelper.GetContentControlByTag(container, "SecondRowDataContext")));

                    // Second rows go right after their first row. That row was just appended last,
                    // so they end up at the table's end, and the third rows appended next follow
                    // them: first, seconds, thirds per element.
                    trfmTemplateFirstRow.AddAfterSelf(
                        from r in secondRows
                        select DocxHelper.Transform(secondTmplRow, r)
                    );


                    var thirdRows = d.XPathSelectElements(
                        DocxHelper.GetXpathFromContentControl(
                            DocxHelper.GetContentControlByTag(container, "ThirdRowDataContext")));
                    foreach (var r in thirdRows)
                    {
                        tableElement.Add(DocxHelper.Transform(thirdTmplRow, r));
                    }
                }

                return tableElement;
            }
            catch (Exception e)
            {
                throw new DocxGenerationException(Resources.FillComplexTableError, e);
            }
        }

        /// <summary>
        /// The last two rows are templates for groups with vertically merged cells. For each outer
        /// data element, the second-to-last row starts the group and the last row repeats for each
        /// further inner element. Fewer than three rows returns the table unchanged; no table gives
        /// null.
        /// </summary>
        public static XElement FillMergedCellsTable(this XContainer tableContainer, XNode data, string restriction = null)
        {
            try
            {
                var table = tableContainer.Descendants(TableTag).FirstOrDefault();

                if (table == null)
                {
                    return null;
                }

                // The array is reversed, so index 0 is the last row and index 1 the one before it.
                var tmplRows = table.Elements(RowTag).Reverse().ToArray();

                if (tmplRows.Count() < 3)
                {
                    return table;
                }

                var secondTemplateRow = tmplRows.Skip(1).First();
                secondTemplateRow.Remove();
                var firstTemplateRow = tmplRows.First();
                firstTemplateRow.Remove();

                var externalRowsContext = DocxHelper.GetXpathFromContentControl(
                    DocxHelper.GetContentControlByTag(tableContainer, "ExternalRowsDataContext"));

                var externalRows = data.XPathSelectElements(externalRowsContext + restriction);

                // For each outer element, both template rows are copied with their
                // MergedCellsValue controls filled from that element. If it has no inner rows,
                // these two copies stay in the table as they are.
                foreach (var row in externalRows.ToArray())
                {
                    var trfmSecondTemplateRow = TransformMergedCellValues(secondTemplateRow, row);
                    table.Add(trfmSecondTemplateRow);
                    var trfmFirstTemplateRow = TransformMergedCellValues(firstTemplateRow, row);
                    table.Add(trfmFirstTemplateRow);

                    if (trfmFirstTemplateRow != null)
                    {
                        var internalRowsContext = DocxHelper.GetXpathFromContentControl(
                            DocxHelper.GetContentControlByTag(tableContainer, "InternalRowsDataContext"));
                        var internalRows = row.XPathSelectElements(internalRowsContext).ToArray();

                        XElement lastElement = null;
                        foreach (var r in internalRows)
                        {
                            if (lastElement != null)
                            {
                                // Later inner rows are built from the detached last-row copy, so
                                // merged-value cells carry outer-element values. Each row is
                                // inserted after the previous one, so group order follows data
                                // order.
                                var transformedRow = (XElement) DocxHelper.Transform(trfmFirstTemplateRow, r);
                                lastElement.AddAfterSelf(transformedRow);
                                lastElement = transformedRow;
                            }
                            else
                            {
                                // The first inner row is built from the second-to-last template
                                // copy and takes its place. The last-row copy is then removed from
                                // the table but still serves as the template for later rows.
                                var firstRow = (XElement) DocxHelper.Transform(trfmSecondTemplateRow, r);

                                // With a single inner row there is nothing to merge, so its vMerge
                                // elements are removed and no vertical merge is declared for it.
                                if (internalRows.Count() == 1)
                                {
                                    firstRow
                                        .Descendants(XName.Get("vMerge", WordNamespace))
                                        .Remove();
                                }

                                trfmSecondTemplateRow.ReplaceWith(firstRow);
                                lastElement = firstRow;
                                trfmFirstTemplateRow.Remove();
                            }
                        }
                    }
                }

                // A final Transform runs over the whole table with the top-level data node as
                // context. Its result, not table itself, is returned.
                return (XElement) DocxHelper.Transform(table, data);
            }
            catch (Exception e)
            {
                throw new DocxGenerationException(Resources.FillMergedCellsTableError, e);
            }
        }

        /// <summary>
        /// Copies the row so the template stays reusable across outer elements. It then replaces
        /// each MergedCellsValue content control in the copy with TransformValue's result for data;
        /// ToArray allows replacing while walking the list.
        /// </summary>
        private static XElement TransformMergedCellValues(XElement tableRow, XNode data)
        {
            var tableRowCpy = new XElement(tableRow);

            foreach (var elem in
                DocxHelper.GetContentControlsByTag(tableRowCpy, "MergedCellsValue").ToArray())
            {
                elem.ReplaceWith(
                    DocxHelper.TransformValue(elem, data));
            }

            return tableRowCpy;
        }
    }
}
