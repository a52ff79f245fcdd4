using System.Collections.Generic;
using System.IO;

namespace TalnoRio.FileIO
{
    /// <summary>
    /// One record: a type line followed by data lines, ended by the EOR line.
    /// </summary>
    class FileRecord
    {
        public const string EOR = "<<<<<>>>>>";

        public string RecordType { get; private set; }
        public List<string> Data { get; private set; }

        public FileRecord(string type, List<string> data)
        {
            RecordType = type;
            Data = data;
        }
    }

    /// <summary>
    /// Wraps an open StreamReader to read records out of an open file. 
    /// </summary>
    class RecordReader
    {
        private StreamReader sr;

        public RecordReader(StreamReader sr)
        {
            this.sr = sr;
        }

        /// <summary>
        /// Tries to read and return the next record from the file. 
        /// </summary>
        /// <returns> A FileRecord containing the read data if successful.
        ///           null, if there are no more records to read. </returns>
        public FileRecord GetRecord()
        {
            // A null first line means a clean end of file between records.
            string typeCode = sr.ReadLine();

            if (typeCode == null)
                return null;

            List<string> data = new List<string>();

            string line;
            // A data line equal to the terminator would end the record early, so data must never
            // contain that text.
            while ((line = sr.ReadLine()) != FileRecord.EOR)
            {
                // A file that ends inside a record is treated as corrupt instead of returning a
                // partial record.
                if (line == null)
                    throw new InvalidDataException("Reached End of File before End of Record");

                data.Add(line);
            }

            return new FileRecord(typeCode, data);
        }
    }

    /// <summary>
    /// Wraps an open StreamWriter to write records to an open file. 
    /// </summary>
    class RecordWriter
    {
        private StreamWriter sw;

        public RecordWriter(StreamWriter sw)
        {
            this.sw = sw;
        }

        /// <summary>
        /// Writes a FileRecord into the open file. 
        /// </summary>
        /// <param name="r"> The record to be written into the file. </param>
        public void WriteRecord(FileRecord r)
        {
            // Writes the same layout that GetRecord reads. Flushing and closing are left to the
            // StreamWriter's owner.
            sw.WriteLine(r.RecordType);

            foreach (string s in r.Data)
                sw.WriteLine(s);

            sw.WriteLine(FileRecord.EOR);
        }
    }
}
