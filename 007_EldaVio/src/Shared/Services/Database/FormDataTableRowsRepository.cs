/*
 * Answers lookups on form data tables whose rows hold up to twenty text columns plus a Key, with
 * some rows flagged as header rows. GetColumnData drives a step-by-step narrowing. With null it
 * returns the header labels. With a list of n earlier choices it returns the distinct values of
 * column n+1 among data rows whose first n columns equal those choices. GetKey takes the same list
 * of choices and returns the Key of a matching data row, and GetRow fetches a whole row by that
 * Key. DataTableRowToString and RowColumnValue read columns through rowColumns, which fixes where
 * each column sits in a twenty-slot array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EldaVio.Shared.DataModels.DatabaseTables;
using System.Text;

namespace EldaVio.Shared.Services.Database
{
    /// <summary>
    /// Repository for FormDataTableRow records; every method queries through the inherited
    /// _connection. Each query filters on FormDataTableGuid in its string form, so results are
    /// always scoped to one table, and values are bound to the ? placeholders in the order they are
    /// passed.
    /// </summary>
    public class FormDataTableRowsRepository : DBRepository<FormDataTableRow>, IFormDataTableRowsRepository
    {
        /// <summary>
        /// Adds no setup of its own beyond the base constructor.
        /// </summary>
        public FormDataTableRowsRepository() : base() { }

        /// <summary>
        /// Returns the option list for the next step of a cascading selection. Null prevSelections
        /// yields the header labels. A list of n choices filters data rows (IsHeader = 0) on
        /// Column1..Columnn and returns the distinct values of Column(n+1), sorted ascending by the
        /// query. For example, ["Red", "Large"] returns the sorted distinct Column3 values of rows
        /// whose Column1 is "Red" and Column2 is "Large". A list of 20 or more choices matches no
        /// branch and returns an empty list.
        /// </summary>
        public List<string> GetColumnData(Guid formDataTableGuid, List<string> prevSelections)
        {
            // Starts empty so that a missing header row, an empty result, or an unmatched
            // selection count all return an empty list rather than null.
            List<string> header = new List<string>();
            // Assigned only inside the branch that runs; it is read right after each assignment,
            // so an unmatched count never reads it.
            List<FormDataTableRow> rows;

            // Null and empty mean different things here: null asks for the header labels, while an
            // empty list asks for the distinct values of the first column.
            if (prevSelections == null)
            {
                // Reads every column of the table's header rows; only the first row returned is
                // used.
                rows = _connection.Query<FormDataTableRow>("SELECT * FROM FormDataTableRow " +
                  "WHERE FormDataTableGuid = ? AND IsHeader = 1", formDataTableGuid.ToString()).ToList();

                // Covers a table with no header row, in which case the empty list from above is
                // returned.
                if (rows != null && rows.Count > 0)
                {
                    // SetHeaders drops empty columns, so the label list can be shorter than twenty
                    // and has no gaps.
                    header = SetHeaders(rows[0]);
                }
            }
            else
            {
                // Each block below handles exactly one count. The blocks are separate ifs, but the
                // counts differ, so at most one runs. Block n binds the table id first and then
                // prevSelections[0..n-1] to Column1..Columnn, so the arguments must stay in the
                // same order as the ? placeholders.
                if (prevSelections.Count == 0)
                {
                    // No earlier choice: returns all distinct Column1 values of the table's data
                    // rows, with header rows excluded by IsHeader = 0.
                    rows = _connection.Query<FormDataTableRow>("SELECT DISTINCT Column1 FROM FormDataTableRow " +
                                        "WHERE FormDataTableGuid = ? AND IsHeader = 0 ORDER BY Column1", formDataTableGuid.ToString()).ToList();
                    // Only the selected column is read from each result row, because that is the
                    // only column the query returns.
                    header = rows.Select(row => row.Column1).ToList();
                }
                // One choice made: narrows to rows whose Column1 equals it and offers the distinct
                // Column2 values.
                if (prevSelections.Count == 1)
                {
                    rows = _connection.Query<FormDataTableRow>("SELECT DISTINCT Column2 FROM FormDataTableRow " +
                         " WHERE FormDataTableGuid = ? AND IsHeader = 0 AND Column1 = ? ORDER BY Column2", formDataTableGuid.ToString(), prevSelections[0]).ToList();
                    header = rows.Select(row => row.Column2).ToList();
                }
                // Same pattern with two choices. Each further block adds one equality condition
                // and moves the returned column one to the right.
                if (prevSelections.Count == 2)
                {
                    rows = _connection.Query<FormDataTableRow>("SELECT DISTINCT Column3 FROM FormDataTableRow " +
                        " WHERE FormDataTableGuid = ? AND IsHeader = 0 AND Column1 = ? " +
                         " AND Column2 = ? ORDER BY Column3", formDataTableGuid.ToString(), prevSelections[0], prevSelections[1]).ToList();
                    header = rows.Select(row => row.Column3).ToList();
                }
                if (prevSelections.Count == 3)
                {
                    rows = _connection.Query<FormDataTableRow>("SELECT DISTINCT Column4 FROM FormDataTableRow " +
                        " WHERE FormDataTableGuid = ? AND IsHeader = 0 AND Column1 = ? " +
                        " AND Column2 = ? AND Column3 = ? ORDER BY Column4", formDataTableGuid.ToString(),
                        prevSelections[0], prevSelections[1], prevSelections[2]).ToList();
                    header = rows.Select(row => row.Column4).ToList();
                }
                if (prevSelections.Count == 4)
                {
                    rows = _connection.Query<FormDataTableRow>("SELECT DISTINCT Column5 FROM FormDataTableRow " +
                        " WHERE FormDataTableGuid = ? AND IsHeader = 0 AND Column1 = ? " +
                        " AND Column2 = ? AND Column3 = ? AND Column4 = ? ORDER BY Column5", formDataTableGuid.ToString(),
                        prevSelections[0], prevSelections[1], prevSelections[2], prevSelections[3]).ToList();
                    header = rows.Select(row => row.Column5).ToList();
                }
                if (prevSelections.Count == 5)
                {
                    rows = _connection.Query<FormDataTableRow>("SELECT DISTINCT Column6 FROM FormDataTableRow " +
                        " WHERE FormDataTableGuid = ? AND IsHeader = 0 AND Column1 = ? " +
                        " AND Column2 = ? AND Column3 = ? AND Column4 = ? AND Column5 = ? ORDER BY Column6", formDataTableGuid.ToString(),
                        prevSelections[0], prevSelections[1], prevSelections[2], prevSelections[3],
                        prevSelections[4]).ToList();
                    header = rows.Select(row => row.Column6).ToList();
                }
                if (prevSelections.Count == 6)
                {
                    rows = _connection.Query<FormDataTableRow>("SELECT DISTINCT Column7 FROM FormDataTableRow " +
                        " WHERE FormDataTableGuid = ? AND IsHeader = 0 AND Column1 = ? " +
                        " AND Column2 = ? AND Column3 = ? AND Column4 = ? AND Column5 = ? AND Column6 = ? ORDER BY Column7", formDataTableGuid.ToString(),
                        prevSelections[0], prevSelections[1], prevSelections[2], prevSelections[3],
                        prevSelections[4], prevSelections[5]).ToList();
                    header = rows.Select(row => row.Column7).ToList();
                }
                if (prevSelections.Count == 7)
                {
                    rows = _connection.Query<FormDataTableRow>("SELECT DISTINCT Column8 FROM FormDataTableRow " +
                        " WHERE FormDataTableGuid = ? AND IsHeader = 0 AND Column1 = ? " +
                        " AND Column2 = ? AND Column3 = ? AND Column4 = ? AND Column5 = ? AND Column6 = ? AND Column7 = ? ORDER BY Column8", formDataTableGuid.ToString(),
                        prevSelections[0], prevSelections[1], prevSelections[2], prevSelections[3],
                        prevSelections[4], prevSelections[5], prevSelections[6]).ToList();
                    header = rows.Select(row => row.Column8).ToList();
                }
                if (prevSelections.Count == 8)
                {
                    rows = _connection.Query<FormDataTableRow>("SELECT DISTINCT Column9 FROM FormDataTableRow " +
                        " WHERE FormDataTableGuid = ? AND IsHeader = 0 AND Column1 = ? " +
                        " AND Column2 = ? AND Column3 = ? AND Column4 = ? AND Column5 = ? AND Column6 = ? AND Column7 = ? AND Column8 = ? ORDER BY Column9", formDataTableGuid.ToString(),
                        prevSelections[0], prevSelections[1], prevSelections[2], prevSelections[3],
                        prevSelections[4], prevSelections[5], prevSelections[6], prevSelections[7]).ToList();
                    header = rows.Select(row => row.Column9).ToList();
                }
                if (prevSelections.Count == 9)
                {
                    rows = _connection.Query<FormDataTableRow>("SELECT DISTINCT Column10 FROM FormDataTableRow " +
                        " WHERE FormDataTableGuid = ? AND IsHeader = 0 AND Column1 = ? " +
                        " AND Column2 = ? AND Column3 = ? AND Column4 = ? AND Column5 = ? AND Column6 = ? AND Column7 = ? AND Column8 = ? AND Column9 = ? ORDER BY Column10", formDataTableGuid.ToString(),
                        prevSelections[0], prevSelections[1], prevSelections[2], prevSelections[3],
                        prevSelections[4], prevSelections[5], prevSelections[6], prevSelections[7],
                        prevSelections[8]).ToList();
                    header = rows.Select(row => row.Column10).ToList();
                }
                if (prevSelections.Count == 10)
                {
                    rows = _connection.Query<FormDataTableRow>("SELECT DISTINCT Column11 FROM FormDataTableRow " +
                        " WHERE FormDataTableGuid = ? AND IsHeader = 0 AND Column1 = ? " +
                        " AND Column2 = ? AND Column3 = ? AND Column4 = ? AND Column5 = ? AND Column6 = ? AND Column7 = ? AND Column8 = ? AND Column9 = ? AND Column10 = ? ORDER BY Column11", formDataTableGuid.ToString(),
                        prevSelections[0], prevSelections[1], prevSelections[2], prevSelections[3],
                        prevSelections[4], prevSelections[5], prevSelections[6], prevSelections[7],
                        prevSelections[8], prevSelections[9]).ToList();
                    header = rows.Select(row => row.Column11).ToList();
                }
                if (prevSelections.Count == 11)
                {
                    rows = _connection.Query<FormDataTableRow>("SELECT DISTINCT Column12 FROM FormDataTableRow " +
                        " WHERE FormDataTableGuid = ? AND IsHeader = 0 AND Column1 = ? " +
                        " AND Column2 = ? AND Column3 = ? AND Column4 = ? AND Column5 = ? AND Column6 = ? AND Column7 = ? AND Column8 = ? AND Column9 = ? AND Column10 = ? AND Column11 = ? ORDER BY Column12", formDataTableGuid.ToString(),
                        prevSelections[0], prevSelections[1], prevSelections[2], prevSelections[3],
                        prevSelections[4], prevSelections[5], prevSelections[6], prevSelections[7],
                        prevSelections[8], prevSelections[9], prevSelections[10]).ToList();
                    header = rows.Select(row => row.Column12).ToList();
                }
                if (prevSelections.Count == 12)
                {
                    rows = _connection.Query<FormDataTableRow>("SELECT DISTINCT Column13 FROM FormDataTableRow " +
                        " WHERE FormDataTableGuid = ? AND IsHeader = 0 AND Column1 = ? " +
                        " AND Column2 = ? AND Column3 = ? AND Column4 = ? AND Column5 = ? AND Column6 = ? AND Column7 = ? AND Column8 = ? AND Column9 = ? AND Column10 = ? AND Column11 = ? AND Column12 = ? ORDER BY Column13", formDataTableGuid.ToString(),
                        prevSelections[0], prevSelections[1], prevSelections[2], prevSelections[3],
                        prevSelections[4], prevSelections[5], prevSelections[6], prevSelections[7],
                        prevSelections[8], prevSelections[9], prevSelections[10], prevSelections[11]).ToList();
                    header = rows.Select(row => row.Column13).ToList();
                }
                if (prevSelections.Count == 13)
                {
                    rows = _connection.Query<FormDataTableRow>("SELECT DISTINCT Column14 FROM FormDataTableRow " +
                        " WHERE FormDataTableGuid = ? AND IsHeader = 0 AND Column1 = ? " +
                        " AND Column2 = ? AND Column3 = ? AND Column4 = ? AND Column5 = ? AND Column6 = ? AND Column7 = ? AND Column8 = ? AND Column9 = ? AND Column10 = ? AND Column11 = ? AND Column12 = ? AND Column13 = ? ORDER BY Column14", formDataTableGuid.ToString(),
                        prevSelections[0], prevSelections[1], prevSelections[2], prevSelections[3],
                        prevSelections[4], prevSelections[5], prevSelections[6], prevSelections[7],
                        prevSelections[8], prevSelections[9], prevSelections[10], prevSelections[11],
                        prevSelections[12]).ToList();
                    header = rows.Select(row => row.Column14).ToList();
                }
                if (prevSelections.Count == 14)
                {
                    // The condition text is split across concatenated strings; the leading space
                    // in each piece keeps the words apart once joined.
                    rows = _connection.Query<FormDataTableRow>("SELECT DISTINCT Column15 FROM FormDataTableRow " +
                        " WHERE FormDataTableGuid = ? AND IsHeader = 0 AND Column1 = ? " +
                        " AND Column2 = ? AND Column3 = ? AND Column4 = ? AND Column5 = ? AND Column6 = ? AND Column7 = ? AND Column8 = ? AND Column9 = ? AND Column10 = ? AND Column11 = ? AND Column12 = ? AND Column13 = ? " +
                        " AND Column14 = ? ORDER BY Column15", formDataTableGuid.ToString(),
                        prevSelections[0], prevSelections[1], prevSelections[2], prevSelections[3],
                        prevSelections[4], prevSelections[5], prevSelections[6], prevSelections[7],
                        prevSelections[8], prevSelections[9], prevSelections[10], prevSelections[11],
                        prevSelections[12], prevSelections[13]).ToList();
                    header = rows.Select(row => row.Column15).ToList();
                }
                if (prevSelections.Count == 15)
                {
                    rows = _connection.Query<FormDataTableRow>("SELECT DISTINCT Column16 FROM FormDataTableRow " +
                        " WHERE FormDataTableGuid = ? AND IsHeader = 0 AND Column1 = ? " +
                        " AND Column2 = ? AND Column3 = ? AND Column4 = ? AND Column5 = ? AND Column6 = ? AND Column7 = ? AND Column8 = ? AND Column9 = ? AND Column10 = ? AND Column11 = ? AND Column12 = ? AND Column13 = ? " +
                        " AND Column14 = ? AND Column15 = ? ORDER BY Column16", formDataTableGuid.ToString(),
                        prevSelections[0], prevSelections[1], prevSelections[2], prevSelections[3],
                        prevSelections[4], prevSelections[5], prevSelections[6], prevSelections[7],
                        prevSelections[8], prevSelections[9], prevSelections[10], prevSelections[11],
                        prevSelections[12], prevSelections[13], prevSelections[14]).ToList();
                    header = rows.Select(row => row.Column16).ToList();
                }
                if (prevSelections.Count == 16)
                {
                    rows = _connection.Query<FormDataTableRow>("SELECT DISTINCT Column17 FROM FormDataTableRow " +
                        " WHERE FormDataTableGuid = ? AND IsHeader = 0 AND Column1 = ? " +
                        " AND Column2 = ? AND Column3 = ? AND Column4 = ? AND Column5 = ? AND Column6 = ? AND Column7 = ? AND Column8 = ? AND Column9 = ? AND Column10 = ? AND Column11 = ? AND Column12 = ? AND Column13 = ? " +
                        " AND Column14 = ? AND Column15 = ? AND Column16 = ? ORDER BY Column17", formDataTableGuid.ToString(),
                        prevSelections[0], prevSelections[1], prevSelections[2], prevSelections[3],
                        prevSelections[4], prevSelections[5], prevSelections[6], prevSelections[7],
                        prevSelections[8], prevSelections[9], prevSelections[10], prevSelections[11],
                        prevSelections[12], prevSelections[13], prevSelections[14], prevSelections[15]).ToList();
                    header = rows.Select(row => row.Column17).ToList();
                }
                if (prevSelections.Count == 17)
                {
                    rows = _connection.Query<FormDataTableRow>("SELECT DISTINCT Column18 FROM FormDataTableRow " +
                        " WHERE FormDataTableGuid = ? AND IsHeader = 0 AND Column1 = ? " +
                        " AND Column2 = ? AND Column3 = ? AND Column4 = ? AND Column5 = ? AND Column6 = ? AND Column7 = ? AND Column8 = ? AND Column9 = ? AND Column10 = ? AND Column11 = ? AND Column12 = ? AND Column13 = ? " +
                        " AND Column14 = ? AND Column15 = ? AND Column16 = ? AND Column17 = ? ORDER BY Column18", formDataTableGuid.ToString(),
                        prevSelections[0], prevSelections[1], prevSelections[2], prevSelections[3],
                        prevSelections[4], prevSelections[5], prevSelections[6], prevSelections[7],
                        prevSelections[8], prevSelections[9], prevSelections[10], prevSelections[11],
                        prevSelections[12], prevSelections[13], prevSelections[14], prevSelections[15],
                        prevSelections[16]).ToList();
                    header = rows.Select(row => row.Column18).ToList();
                }
                if (prevSelections.Count == 18)
                {
                    rows = _connection.Query<FormDataTableRow>("SELECT DISTINCT Column19 FROM FormDataTableRow " +
                        " WHERE FormDataTableGuid = ? AND IsHeader = 0 AND Column1 = ? " +
                        " AND Column2 = ? AND Column3 = ? AND Column4 = ? AND Column5 = ? AND Column6 = ? AND Column7 = ? AND Column8 = ? AND Column9 = ? AND Column10 = ? AND Column11 = ? AND Column12 = ? AND Column13 = ? " +
                        " AND Column14 = ? AND Column15 = ? AND Column16 = ? AND Column17 = ? " +
                        " AND Column18 = ? ORDER BY Column19", formDataTableGuid.ToString(),
                        prevSelections[0], prevSelections[1], prevSelections[2], prevSelections[3],
                        prevSelections[4], prevSelections[5], prevSelections[6], prevSelections[7],
                        prevSelections[8], prevSelections[9], prevSelections[10], prevSelections[11],
                        prevSelections[12], prevSelections[13], prevSelections[14], prevSelections[15],
                        prevSelections[16], prevSelections[17]).ToList();
                    header = rows.Select(row => row.Column19).ToList();
                }
                // Nineteen choices is the deepest level handled. It offers Column20, the last
                // column, so no further selection step follows.
                if (prevSelections.Count == 19)
                {
                    rows = _connection.Query<FormDataTableRow>("SELECT DISTINCT Column20 FROM FormDataTableRow " +
                        " WHERE FormDataTableGuid = ? AND IsHeader = 0 AND Column1 = ? " +
                        " AND Column2 = ? AND Column3 = ? AND Column4 = ? AND Column5 = ? AND Column6 = ? AND Column7 = ? AND Column8 = ? AND Column9 = ? AND Column10 = ? AND Column11 = ? AND Column12 = ? AND Column13 = ? " +
                        " AND Column14 = ? AND Column15 = ? AND Column16 = ? AND Column17 = ? " +
                        " AND Column18 = ? AND Column19 = ? ORDER BY Column20", formDataTableGuid.ToString(),
                        prevSelections[0], prevSelections[1], prevSelections[2], prevSelections[3],
                        prevSelections[4], prevSelections[5], prevSelections[6], prevSelections[7],
                        prevSelections[8], prevSelections[9], prevSelections[10], prevSelections[11],
                        prevSelections[12], prevSelections[13], prevSelections[14], prevSelections[15],
                        prevSelections[16], prevSelections[17], prevSelections[18]).ToList();
                    header = rows.Select(row => row.Column20).ToList();
                }
            }

            // For null input this holds the header labels. Otherwise it holds the distinct values
            // of the next column, which is empty if no data row matches the choices.
            return header;
        }

        /// <summary>
        /// Resolves a list of choices made through GetColumnData to a row Key by matching data rows
        /// whose Column1..Columnn equal the n choices. Unlike GetColumnData, null returns an empty
        /// string instead of header data, and an empty list matches every data row of the table.
        /// Only one Key is returned: if several rows match, it is the Key of the first row the
        /// query yields, since the query has no ORDER BY.
        /// </summary>
        public string GetKey(Guid formDataTableGuid, List<string> prevSelections)
        {
            // An empty string is the result for null input, for a count of 20 or more, and when no
            // data row matches.
            string key = "";
            // Stays null when no count branch matches, which the check before the return relies
            // on.
            List<FormDataTableRow> rows = null;

            // Key lookup gives null no meaning of its own, unlike GetColumnData, where null
            // requests the header.
            if (prevSelections == null)
            {
                return "";
            }

            // With no choices, any data row of the table qualifies.
            if (prevSelections.Count == 0)
            {
                // Selects only Key, since nothing else is read from these rows.
                rows = _connection.Query<FormDataTableRow>("SELECT Key FROM FormDataTableRow " +
                                    "WHERE FormDataTableGuid = ? AND IsHeader = 0", formDataTableGuid.ToString());
            }
            // From one choice up, each block adds one equality condition per choice and binds
            // prevSelections in order after the table id. Unlike GetColumnData, these queries use
            // no DISTINCT and no ORDER BY.
            if (prevSelections.Count == 1)
            {
                rows = _connection.Query<FormDataTableRow>("SELECT Key FROM FormDataTableRow " +
                     " WHERE FormDataTableGuid = ? AND IsHeader = 0 AND Column1 = ?",
                     formDataTableGuid.ToString(), prevSelections[0]);
            }
            if (prevSelections.Count == 2)
            {
                rows = _connection.Query<FormDataTableRow>("SELECT Key FROM FormDataTableRow " +
                    " WHERE FormDataTableGuid = ? AND IsHeader = 0 AND Column1 = ? " +
                     " AND Column2 = ?", formDataTableGuid.ToString(), prevSelections[0],
                     prevSelections[1]);
            }
            if (prevSelections.Count == 3)
            {
                rows = _connection.Query<FormDataTableRow>("SELECT Key FROM FormDataTableRow " +
                    " WHERE FormDataTableGuid = ? AND IsHeader = 0 AND Column1 = ? " +
                    " AND Column2 = ? AND Column3 = ?", formDataTableGuid.ToString(),
                    prevSelections[0], prevSelections[1], prevSelections[2]);
            }
            if (prevSelections.Count == 4)
            {
                rows = _connection.Query<FormDataTableRow>("SELECT Key FROM FormDataTableRow " +
                    " WHERE FormDataTableGuid = ? AND IsHeader = 0 AND Column1 = ? " +
                    " AND Column2 = ? AND Column3 = ? AND Column4 = ?", formDataTableGuid.ToString(),
                    prevSelections[0], prevSelections[1], prevSelections[2], prevSelections[3]);
            }
            if (prevSelections.Count == 5)
            {
                rows = _connection.Query<FormDataTableRow>("SELECT Key FROM FormDataTableRow " +
                    " WHERE FormDataTableGuid = ? AND IsHeader = 0 AND Column1 = ? " +
                    " AND Column2 = ? AND Column3 = ? AND Column4 = ? AND Column5 = ?", formDataTableGuid.ToString(),
                    prevSelections[0], prevSelections[1], prevSelections[2], prevSelections[3],
                    prevSelections[4]);
            }
            if (prevSelections.Count == 6)
            {
                rows = _connection.Query<FormDataTableRow>("SELECT Key FROM FormDataTableRow " +
                    " WHERE FormDataTableGuid = ? AND IsHeader = 0 AND Column1 = ? " +
                    " AND Column2 = ? AND Column3 = ? AND Column4 = ? AND Column5 = ? AND Column6 = ?", formDataTableGuid.ToString(),
                    prevSelections[0], prevSelections[1], prevSelections[2], prevSelections[3],
                    prevSelections[4], prevSelections[5]);
            }
            if (prevSelections.Count == 7)
            {
                rows = _connection.Query<FormDataTableRow>("SELECT Key FROM FormDataTableRow " +
                    " WHERE FormDataTableGuid = ? AND IsHeader = 0 AND Column1 = ? " +
                    " AND Column2 = ? AND Column3 = ? AND Column4 = ? AND Column5 = ? AND Column6 = ? AND Column7 = ?", formDataTableGuid.ToString(),
                    prevSelections[0], prevSelections[1], prevSelections[2], prevSelections[3],
                    prevSelections[4], prevSelections[5], prevSelections[6]);
            }
            if (prevSelections.Count == 8)
            {
                rows = _connection.Query<FormDataTableRow>("SELECT Key FROM FormDataTableRow " +
                    " WHERE FormDataTableGuid = ? AND IsHeader = 0 AND Column1 = ? " +
                    " AND Column2 = ? AND Column3 = ? AND Column4 = ? AND Column5 = ? AND Column6 = ? AND Column7 = ? AND Column8 = ?", formDataTableGuid.ToString(),
                    prevSelections[0], prevSelections[1], prevSelections[2], prevSelections[3],
                    prevSelections[4], prevSelections[5], prevSelections[6], prevSelections[7]);
            }
            if (prevSelections.Count == 9)
            {
                rows = _connection.Query<FormDataTableRow>("SELECT Key FROM FormDataTableRow " +
                    " WHERE FormDataTableGuid = ? AND IsHeader = 0 AND Column1 = ? " +
                    " AND Column2 = ? AND Column3 = ? AND Column4 = ? AND Column5 = ? AND Column6 = ? AND Column7 = ? AND Column8 = ? AND Column9 = ?", formDataTableGuid.ToString(),
                    prevSelections[0], prevSelections[1], prevSelections[2], prevSelections[3],
                    prevSelections[4], prevSelections[5], prevSelections[6], prevSelections[7],
                    prevSelections[8]);
            }
            if (prevSelections.Count == 10)
            {
                rows = _connection.Query<FormDataTableRow>("SELECT Key FROM FormDataTableRow " +
                    " WHERE FormDataTableGuid = ? AND IsHeader = 0 AND Column1 = ? " +
                    " AND Column2 = ? AND Column3 = ? AND Column4 = ? AND Column5 = ? AND Column6 = ? AND Column7 = ? AND Column8 = ? AND Column9 = ? AND Column10 = ?", formDataTableGuid.ToString(),
                    prevSelections[0], prevSelections[1], prevSelections[2], prevSelections[3],
                    prevSelections[4], prevSelections[5], prevSelections[6], prevSelections[7],
                    prevSelections[8], prevSelections[9]);
            }
            if (prevSelections.Count == 11)
            {
                rows = _connection.Query<FormDataTableRow>("SELECT Key FROM FormDataTableRow " +
                    " WHERE FormDataTableGuid = ? AND IsHeader = 0 AND Column1 = ? " +
                    " AND Column2 = ? AND Column3 = ? AND Column4 = ? AND Column5 = ? AND Column6 = ? AND Column7 = ? AND Column8 = ? AND Column9 = ? AND Column10 = ? AND Column11 = ?", formDataTableGuid.ToString(),
                    prevSelections[0], prevSelections[1], prevSelections[2], prevSelections[3],
                    prevSelections[4], prevSelections[5], prevSelections[6], prevSelections[7],
                    prevSelections[8], prevSelections[9], prevSelections[10]);
            }
            if (prevSelections.Count == 12)
            {
                rows = _connection.Query<FormDataTableRow>("SELECT Key FROM FormDataTableRow " +
                    " WHERE FormDataTableGuid = ? AND IsHeader = 0 AND Column1 = ? " +
                    " AND Column2 = ? AND Column3 = ? AND Column4 = ? AND Column5 = ? AND Column6 = ? AND Column7 = ? AND Column8 = ? AND Column9 = ? AND Column10 = ? AND Column11 = ? AND Column12 = ?", formDataTableGuid.ToString(),
                    prevSelections[0], prevSelections[1], prevSelections[2], prevSelections[3],
                    prevSelections[4], prevSelections[5], prevSelections[6], prevSelections[7],
                    prevSelections[8], prevSelections[9], prevSelections[10], prevSelections[11]);
            }
            if (prevSelections.Count == 13)
            {
                rows = _connection.Query<FormDataTableRow>("SELECT Key FROM FormDataTableRow " +
                    " WHERE FormDataTableGuid = ? AND IsHeader = 0 AND Column1 = ? " +
                    " AND Column2 = ? AND Column3 = ? AND Column4 = ? AND Column5 = ? AND Column6 = ? AND Column7 = ? AND Column8 = ? AND Column9 = ? AND Column10 = ? AND Column11 = ? AND Column12 = ? AND Column13 = ?", formDataTableGuid.ToString(),
                    prevSelections[0], prevSelections[1], prevSelections[2], prevSelections[3],
                    prevSelections[4], prevSelections[5], prevSelections[6], prevSelections[7],
                    prevSelections[8], prevSelections[9], prevSelections[10], prevSelections[11],
                    prevSelections[12]);
            }
            if (prevSelections.Count == 14)
            {
                rows = _connection.Query<FormDataTableRow>("SELECT Key FROM FormDataTableRow " +
                    " WHERE FormDataTableGuid = ? AND IsHeader = 0 AND Column1 = ? " +
                    " AND Column2 = ? AND Column3 = ? AND Column4 = ? AND Column5 = ? AND Column6 = ? AND Column7 = ? AND Column8 = ? AND Column9 = ? AND Column10 = ? AND Column11 = ? AND Column12 = ? AND Column13 = ? " +
                    " AND Column14 = ?", formDataTableGuid.ToString(),
                    prevSelections[0], prevSelections[1], prevSelections[2], prevSelections[3],
                    prevSelections[4], prevSelections[5], prevSelections[6], prevSelections[7],
                    prevSelections[8], prevSelections[9], prevSelections[10], prevSelections[11],
                    prevSelections[12], prevSelections[13]);
            }
            if (prevSelections.Count == 15)
            {
                rows = _connection.Query<FormDataTableRow>("SELECT Key FROM FormDataTableRow " +
                    " WHERE FormDataTableGuid = ? AND IsHeader = 0 AND Column1 = ? " +
                    " AND Column2 = ? AND Column3 = ? AND Column4 = ? AND Column5 = ? AND Column6 = ? AND Column7 = ? AND Column8 = ? AND Column9 = ? AND Column10 = ? AND Column11 = ? AND Column12 = ? AND Column13 = ? " +
                    " AND Column14 = ? AND Column15 = ?", formDataTableGuid.ToString(),
                    prevSelections[0], prevSelections[1], prevSelections[2], prevSelections[3],
                    prevSelections[4], prevSelections[5], prevSelections[6], prevSelections[7],
                    prevSelections[8], prevSelections[9], prevSelections[10], prevSelections[11],
                    prevSelections[12], prevSelections[13], prevSelections[14]);
            }
            if (prevSelections.Count == 16)
            {
                rows = _connection.Query<FormDataTableRow>("SELECT Key FROM FormDataTableRow " +
                    " WHERE FormDataTableGuid = ? AND IsHeader = 0 AND Column1 = ? " +
                    " AND Column2 = ? AND Column3 = ? AND Column4 = ? AND Column5 = ? AND Column6 = ? AND Column7 = ? AND Column8 = ? AND Column9 = ? AND Column10 = ? AND Column11 = ? AND Column12 = ? AND Column13 = ? " +
                    " AND Column14 = ? AND Column15 = ? AND Column16 = ?", formDataTableGuid.ToString(),
                    prevSelections[0], prevSelections[1], prevSelections[2], prevSelections[3],
                    prevSelections[4], prevSelections[5], prevSelections[6], prevSelections[7],
                    prevSelections[8], prevSelections[9], prevSelections[10], prevSelections[11],
                    prevSelections[12], prevSelections[13], prevSelections[14], prevSelections[15]);
            }
            if (prevSelections.Count == 17)
            {
                rows = _connection.Query<FormDataTableRow>("SELECT Key FROM FormDataTableRow " +
                    " WHERE FormDataTableGuid = ? AND IsHeader = 0 AND Column1 = ? " +
                    " AND Column2 = ? AND Column3 = ? AND Column4 = ? AND Column5 = ? AND Column6 = ? AND Column7 = ? AND Column8 = ? AND Column9 = ? AND Column10 = ? AND Column11 = ? AND Column12 = ? AND Column13 = ? " +
                    " AND Column14 = ? AND Column15 = ? AND Column16 = ? AND Column17 = ?", formDataTableGuid.ToString(),
                    prevSelections[0], prevSelections[1], prevSelections[2], prevSelections[3],
                    prevSelections[4], prevSelections[5], prevSelections[6], prevSelections[7],
                    prevSelections[8], prevSelections[9], prevSelections[10], prevSelections[11],
                    prevSelections[12], prevSelections[13], prevSelections[14], prevSelections[15],
                    prevSelections[16]);
            }
            if (prevSelections.Count == 18)
            {
                rows = _connection.Query<FormDataTableRow>("SELECT Key FROM FormDataTableRow " +
                    " WHERE FormDataTableGuid = ? AND IsHeader = 0 AND Column1 = ? " +
                    " AND Column2 = ? AND Column3 = ? AND Column4 = ? AND Column5 = ? AND Column6 = ? AND Column7 = ? AND Column8 = ? AND Column9 = ? AND Column10 = ? AND Column11 = ? AND Column12 = ? AND Column13 = ? " +
                    " AND Column14 = ? AND Column15 = ? AND Column16 = ? AND Column17 = ? " +
                    " AND Column18 = ?", formDataTableGuid.ToString(),
                    prevSelections[0], prevSelections[1], prevSelections[2], prevSelections[3],
                    prevSelections[4], prevSelections[5], prevSelections[6], prevSelections[7],
                    prevSelections[8], prevSelections[9], prevSelections[10], prevSelections[11],
                    prevSelections[12], prevSelections[13], prevSelections[14], prevSelections[15],
                    prevSelections[16], prevSelections[17]);
            }
            // Nineteen choices is the highest count with a branch; with 20 or more, rows stays
            // null and the empty key is returned.
            if (prevSelections.Count == 19)
            {
                rows = _connection.Query<FormDataTableRow>("SELECT Key FROM FormDataTableRow " +
                    " WHERE FormDataTableGuid = ? AND IsHeader = 0 AND Column1 = ? " +
                    " AND Column2 = ? AND Column3 = ? AND Column4 = ? AND Column5 = ? AND Column6 = ? AND Column7 = ? AND Column8 = ? AND Column9 = ? AND Column10 = ? AND Column11 = ? AND Column12 = ? AND Column13 = ? " +
                    " AND Column14 = ? AND Column15 = ? AND Column16 = ? AND Column17 = ? " +
                    " AND Column18 = ? AND Column19 = ?", formDataTableGuid.ToString(),
                    prevSelections[0], prevSelections[1], prevSelections[2], prevSelections[3],
                    prevSelections[4], prevSelections[5], prevSelections[6], prevSelections[7],
                    prevSelections[8], prevSelections[9], prevSelections[10], prevSelections[11],
                    prevSelections[12], prevSelections[13], prevSelections[14], prevSelections[15],
                    prevSelections[16], prevSelections[17], prevSelections[18]);
            }

            // The null check covers unmatched counts, and Count zero covers choices that match no
            // data row.
            if (rows != null && rows.Count > 0)
            {
                // Takes the Key of the first matching row. Example: two rows with Column1 "Red"
                // and keys "K1" and "K2", with prevSelections ["Red"], return whichever of the two
                // the query yields first.
                key = rows.Select(row => row.Key).ToList()[0];
            }

            return key;
        }

        /// <summary>
        /// Fetches a row of the table by its Key, such as the one GetKey returns, or null when none
        /// matches. The filter does not check IsHeader, so any row with that Key can match; when
        /// several share it, the first one the query yields is returned.
        /// </summary>
        public FormDataTableRow GetRow(Guid formDataTableGuid, string key)
        {
            // Selects all columns so the returned row carries every value that
            // DataTableRowToString and RowColumnValue read.
            List<FormDataTableRow> rows = _connection.Query<FormDataTableRow>("SELECT * FROM FormDataTableRow " +
                                    "WHERE FormDataTableGuid = ? AND Key = ?", formDataTableGuid.ToString(), key);

            // No matching row leads to the null return below, so callers must check for null
            // before using the result.
            if (rows.Count > 0)
            {
                return rows[0];
            }

            return null;
        }

        /// <summary>
        /// Joins the row's leading columns with '-' into one label. Column1 is always taken even
        /// when empty. From Column2 on, joining stops at the first null or empty column, so
        /// anything after a gap is left out. Example: Column1 "Red", Column2 "Large", Column3 "",
        /// Column4 "Cotton" gives "Red-Large".
        /// </summary>
        public string DataTableRowToString(FormDataTableRow row)
        {
            // Twenty entries in fixed order, with Column1 at index 0.
            string[] columns = rowColumns(row);
            var index = 0;
            // The index moves past each value as it is read, so after this line it points at
            // Column2.
            string c = columns[index++];

            StringBuilder sBuilder = new StringBuilder();
            // Appended without a check, so an empty Column1 gives text that begins with '-' when
            // Column2 has a value, or an empty string when it does not.
            sBuilder.Append(c);

            // Reads Column2 as the first candidate for the loop; the array always has twenty
            // entries, so this read is always in range.
            c = columns[index++];
            // The loop ends on the first null or empty column, or after Column20 when every column
            // has a value.
            while (!string.IsNullOrEmpty(c))
            {
                sBuilder.Append('-').Append(c);

                // Once all twenty slots are read, an empty string stops the loop instead of
                // indexing past the end. Example: with all twenty filled, after Column20 is
                // appended the index is 20 and c becomes empty.
                c = index < columns.Length ? columns[index++] : string.Empty;
            }

            // Interpolation calls ToString on the builder, giving the joined text.
            return $"{sBuilder}";
        }

        /// <summary>
        /// Returns one column's value by zero-based position, so columnIndex 0 reads Column1 and 19
        /// reads Column20. Any index of 20 or more returns an empty string, while a column with no
        /// value may come back as null rather than "".
        /// </summary>
        public string RowColumnValue(int columnIndex, FormDataTableRow row)
        {
            string[] columns = rowColumns(row);
            string value = "";
            // The bound matches the twenty entries built by rowColumns; only the upper end is
            // checked.
            if (columnIndex < 20)
            {
                value = columns[columnIndex];
            }
            return value;
        }

        /// <summary>
        /// Puts Column1 through Column20 into an array in order, so position i holds Column(i+1).
        /// DataTableRowToString and RowColumnValue both rely on this order and length, so adding or
        /// reordering entries changes which column each index reads.
        /// </summary>
        private string[] rowColumns(FormDataTableRow row)
        {
            return new string[]
                {
                row.Column1, row.Column2, row.Column3,
                row.Column4, row.Column5, row.Column6, row.Column7, row.Column8,
                row.Column9, row.Column10, row.Column11, row.Column12,
                row.Column13, row.Column14, row.Column15, row.Column16,
                row.Column17, row.Column18, row.Column19, row.Column20
                };
        }

        /// <summary>
        /// Collects the non-empty labels of a header row from Column1 to Column20 in column order.
        /// Empty or null columns are skipped rather than kept as blanks, so list positions need not
        /// equal column positions. Column1 "Colour", Column2 "", Column3 "Size" gives ["Colour",
        /// "Size"], where "Size" sits at index 1 but belongs to Column3.
        /// </summary>
        private List<string> SetHeaders(FormDataTableRow formDataTableRow)
        {
            List<string> header = new List<string>();

            // Each check below applies the same rule to the next column, which keeps the labels in
            // left-to-right order.
            if (!string.IsNullOrEmpty(formDataTableRow.Column1))
            {
                header.Add(formDataTableRow.Column1);
            }
            if (!string.IsNullOrEmpty(formDataTableRow.Column2))
            {
                header.Add(formDataTableRow.Column2);
            }
            if (!string.IsNullOrEmpty(formDataTableRow.Column3))
            {
                header.Add(formDataTableRow.Column3);
            }
            if (!string.IsNullOrEmpty(formDataTableRow.Column4))
            {
                header.Add(formDataTableRow.Column4);
            }
            if (!string.IsNullOrEmpty(formDataTableRow.Column5))
            {
                header.Add(formDataTableRow.Column5);
            }
            if (!string.IsNullOrEmpty(formDataTableRow.Column6))
            {
                header.Add(formDataTableRow.Column6);
            }
            if (!string.IsNullOrEmpty(formDataTableRow.Column7))
            {
                header.Add(formDataTableRow.Column7);
            }
            if (!string.IsNullOrEmpty(formDataTableRow.Column8))
            {
                header.Add(formDataTableRow.Column8);
            }
            if (!string.IsNullOrEmpty(formDataTableRow.Column9))
            {
                header.Add(formDataTableRow.Column9);
            }
            if (!string.IsNullOrEmpty(formDataTableRow.Column10))
            {
                header.Add(formDataTableRow.Column10);
            }
            if (!string.IsNullOrEmpty(formDataTableRow.Column11))
            {
                header.Add(formDataTableRow.Column11);
            }
            if (!string.IsNullOrEmpty(formDataTableRow.Column12))
            {
                header.Add(formDataTableRow.Column12);
            }
            if (!string.IsNullOrEmpty(formDataTableRow.Column13))
            {
                header.Add(formDataTableRow.Column13);
            }
            if (!string.IsNullOrEmpty(formDataTableRow.Column14))
            {
                header.Add(formDataTableRow.Column14);
            }
            if (!string.IsNullOrEmpty(formDataTableRow.Column15))
            {
                header.Add(formDataTableRow.Column15);
            }
            if (!string.IsNullOrEmpty(formDataTableRow.Column16))
            {
                header.Add(formDataTableRow.Column16);
            }
            if (!string.IsNullOrEmpty(formDataTableRow.Column17))
            {
                header.Add(formDataTableRow.Column17);
            }
            if (!string.IsNullOrEmpty(formDataTableRow.Column18))
            {
                header.Add(formDataTableRow.Column18);
            }
            if (!string.IsNullOrEmpty(formDataTableRow.Column19))
            {
                header.Add(formDataTableRow.Column19);
            }
            if (!string.IsNullOrEmpty(formDataTableRow.Column20))
            {
                header.Add(formDataTableRow.Column20);
            }

            // Empty when every column of the header row is empty.
            return header;
        }
    }
}
