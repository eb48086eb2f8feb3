// Stand-in for LumenWorks.Framework.IO.Csv.CsvReader, which is not served for this platform.
// A small CSV reader with only the members the program calls: comma-separated fields, unquoted ones trimmed;
// quoted fields may hold commas, doubled quotes and line breaks.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace LumenWorks.Framework.IO.Csv
{
    public class CsvReader : IDisposable
    {
        private readonly TextReader reader;
        private readonly string[] headers;
        private string[] current;

        /// <summary>
        /// hasHeaders is ignored: the first record is always read as the header row, unlike
        /// LumenWorks, where false makes it the first data record.
        /// </summary>
        public CsvReader(TextReader reader, bool hasHeaders)
        {
            this.reader = reader;
            List<string> record = ReadRecord();
            headers = record == null ? new string[0] : record.ToArray();
        }

        public int FieldCount
        {
            get { return headers.Length; }
        }

        public string[] GetFieldHeaders()
        {
            return (string[])headers.Clone();
        }

        // Moves to the next record; a short record is padded with empty fields.
        public bool ReadNextRecord()
        {
            List<string> record = ReadRecord();
            if (record == null)
            {
                return false;
            }
            // LumenWorks by default raises an error for a record with missing fields; this stub
            // pads them with empty strings instead.
            current = new string[FieldCount];
            for (int i = 0; i < FieldCount; i++)
            {
                current[i] = i < record.Count ? record[i] : "";
            }
            return true;
        }

        public string this[int field]
        {
            get { return current[field]; }
        }

        private List<string> ReadRecord()
        {
            int c = reader.Read();
            if (c == -1)
            {
                return null;
            }
            List<string> fields = new List<string>();
            StringBuilder field = new StringBuilder();
            bool quoted = false;
            bool wasQuoted = false;
            while (true)
            {
                if (quoted)
                {
                    if (c == -1)
                    {
                        throw new InvalidDataException("Unterminated quoted field.");
                    }
                    if (c == '"')
                    {
                        if (reader.Peek() == '"')
                        {
                            field.Append('"');
                            reader.Read();
                        }
                        else
                        {
                            quoted = false;
                        }
                    }
                    else
                    {
                        field.Append((char)c);
                    }
                }
                else if (c == '"')
                {
                    quoted = true;
                    wasQuoted = true;
                }
                else if (c == ',')
                {
                    fields.Add(wasQuoted ? field.ToString() : field.ToString().Trim());
                    field.Clear();
                    wasQuoted = false;
                }
                else if (c == '\r' || c == '\n' || c == -1)
                {
                    if (c == '\r' && reader.Peek() == '\n')
                    {
                        reader.Read();
                    }
                    fields.Add(wasQuoted ? field.ToString() : field.ToString().Trim());
                    return fields;
                }
                else
                {
                    field.Append((char)c);
                }
                c = reader.Read();
            }
        }

        public void Dispose()
        {
            reader.Dispose();
        }
    }
}
